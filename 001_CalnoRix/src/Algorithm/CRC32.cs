namespace Algorithm
{
    /// <summary>
    /// Reflected CRC-32, polynomial 0xEDB88320 ("123456789" gives 0xCBF43926).
    /// </summary>
    internal class CRC32
    {
        private readonly uint[] crcTable = new uint[256];

        public CRC32()
        {
            for (uint i = 0; i < 256; i++)
                crcTable[i] = Reflect(i, 0xEDB88320);
        }

        /// <summary>
        /// One table entry of a reflected CRC: the byte value i shifted through 8 rounds of poly.
        /// </summary>
        internal static uint Reflect(uint i, uint poly)
        {
            for (int bit = 0; bit < 8; bit++)
                i = (i & 1) != 0 ? (i >> 1) ^ poly : i >> 1;
            return i;
        }

        /// <summary>
        /// Continues crc (0 starts afresh) over bytes start..end-1; end is an exclusive end index.
        /// </summary>
        public uint UpdateCRC(uint crc, byte[] data, int start, int end)
        {
            crc = ~crc;
            for (int i = start; i < end; i++)
                crc = (crc >> 8) ^ crcTable[(crc ^ data[i]) & 0xFF];
            return ~crc;
        }

        public uint CalCRC32Gen_N(byte[] data)
        {
            return UpdateCRC(0, data, 0, data.Length);
        }
    }
}
