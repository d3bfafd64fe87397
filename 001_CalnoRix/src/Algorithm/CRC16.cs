namespace Algorithm
{
    /// <summary>
    /// Modbus CRC16 in the split-table form: two 256-byte tables, both register bytes start at
    /// 0xFF, and the result is high*256+low ("123456789" gives 0x374B).
    /// </summary>
    internal class CRC16
    {
        private readonly byte[] crcTable = new byte[512];

        public CRC16()
        {
            // Entries 0..255 feed the high byte, 256..511 the low byte, from the reflected
            // polynomial 0xA001.
            for (uint i = 0; i < 256; i++)
            {
                uint crc = CRC32.Reflect(i, 0xA001);
                crcTable[i] = (byte)crc;
                crcTable[i + 256] = (byte)(crc >> 8);
            }
        }

        /// <summary>
        /// end is an exclusive end index: bytes start..end-1 are covered.
        /// </summary>
        public ushort CalCRC(byte[] data, int start, int end)
        {
            int high = 0xFF, low = 0xFF, index;
            for (int i = start; i < end; i++)
            {
                index = high ^ data[i];
                high = low ^ crcTable[index];
                low = crcTable[index + 256];
            }
            return (ushort)(high * 256 + low);
        }

        public ushort CalCRC(byte[] data)
        {
            return CalCRC(data, 0, data.Length);
        }
    }
}
