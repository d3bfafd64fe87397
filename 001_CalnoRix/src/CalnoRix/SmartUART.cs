using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CalnoRix
{
    public class SmartUART : System.ComponentModel.Component
    {
        private bool m_bMsgIsNeed;
        private Thread m_readingThread;
        private SerialPort m_serPortRaw;
        private Queue<byte[]> m_QuFramePackets;
        private Queue<byte[]> m_QuErrorCheckBytes;
        private AutoResetEvent m_ThreadEndEvent;
        private bool m_bShutdown;
        private bool m_bIsReadStart;
        private byte m_STXCode;
        private byte m_ETXCode;
        private byte[] m_StrETXCodes;
        private uint m_nFrameBufferSize;
        private COMPORTNO m_ePortNo;
        private BUADRATE m_eBuad_Rate;
        private ERRORCHECK m_eErrorCheck;
        private ERRORCODELOCATION m_eErrorCode_Location;
        private FRAMESEPARATIONTYPES m_eFrameSeparationType;
        private Algorithm.CRC16 m_CRC16Algorithm;
        private Algorithm.CRC32 m_CRC32Algorithm;
        private Control m_ctrlInvoker;
        private int m_nHeadErrorOffset;
        private int m_nETXErrorOffset;
        private System.ComponentModel.IContainer components;

        [DllImport("coredll.dll")]
        private static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String WideCharStr, int numBytes, [MarshalAs(UnmanagedType.LPArray)] byte[] MultiByteStr, int nsize, IntPtr byteStrNull, out bool success);

        [DllImport("coredll.dll")]
        private static extern int MultiByteToWideChar(uint CodePage, int dwFlags, byte[] lpMultiByteStr, int cchMultiByte, StringBuilder lpWideCharStr, int cchWideChar);

        /// <summary>
        /// RS-232C 통신에 사용할 Buad_Rate 리스트 입니다.
        /// </summary>
        public enum BUADRATE
        {
            CBR_110 = 110,
            CBR_300 = 300,
            CBR_600 = 600,
            CBR_1200 = 1200,
            CBR_2400 = 2400,
            CBR_4800 = 4800,
            CBR_9600 = 9600,
            CBR_14400 = 14400,
            CBR_19200 = 19200,
            CBR_38400 = 38400,
            CBR_56000 = 56000,
            CBR_57600 = 57600,
            CBR_115200 = 115200,
            CBR_128000 = 128000,
            CBR_256000 = 256000
        }

        /// <summary>
        /// RS-232C 지원 시리얼 포트 번호 리스트 입니다.
        /// </summary>
        public enum COMPORTNO : byte
        {
            COM1 = 1,
            COM2 = 2,
            COM3 = 3
        }

        /// <summary>
        /// RS-232C 통신 Error Check 방식 리스트 입니다.
        /// </summary>
        public enum ERRORCHECK : byte
        {
            NONE = 0,
            CHECKSUM8,
            CHECKSUM16,
            CRC16,
            CRC32
        }

        /// <summary>
        /// RS-232C 통신 Error Code의 프레임 내 위치 리스트 입니다.
        /// </summary>
        public enum ERRORCODELOCATION : byte
        {
            HEADER = 0,
            TAIL
        }

        /// <summary>
        /// UART 수신값에 대한 결과 리스트 입니다.
        /// </summary>
        public enum FRAMEDATAREADSTATUS : byte
        {
            EMPTY = 0,
            VALIDDATA,
            FAILDATA
        }

        /// <summary>
        /// UART 프레임 구성에 관한 리스트 입니다.
        /// </summary>
        public enum FRAMESEPARATIONTYPES : byte
        {
            STXANDETX = 0,
            ETXONLY
        }

        #region UART 통신 관련 기본 함수들...
        /// <summary>
        /// RS232 통신을 위한 멤버 클래스
        /// </summary>
        public SmartUART()
        {
            m_serPortRaw = new SerialPort();
            m_QuFramePackets = new Queue<byte[]>();
            m_QuErrorCheckBytes = new Queue<byte[]>();
            m_ThreadEndEvent = new AutoResetEvent(false);
            m_ePortNo = COMPORTNO.COM1;
            m_eBuad_Rate = BUADRATE.CBR_9600;
            m_CRC16Algorithm = new Algorithm.CRC16();
            m_CRC32Algorithm = new Algorithm.CRC32();
            m_ctrlInvoker = new Control();
            m_ctrlInvoker.CreateControl();
            this.InitializeComponent();
            try
            {
                // 라이센스 부분!
                m_bMsgIsNeed = SmartLicense.LicenseChecker.CheckUART() != 0;
            }
            catch (Exception ex2)
            {
                ex2.ToString();
            }
            m_bShutdown = false;
            // These defaults are set only by this constructor. The container constructor leaves
            // STX, ETX and FrameBufferSize at 0 until they are set.
            m_STXCode = 0x02;        // STX, Start Of Text ASCII의 0x02와 동일.
            m_ETXCode = 0x03;        // ETX, End Of Text ASCII의 0x03과 동일.
            m_StrETXCodes = null;
            m_bIsReadStart = false;
            m_eFrameSeparationType = FRAMESEPARATIONTYPES.STXANDETX;
            // This is the maximum payload length between markers that the readers accept for one
            // frame.
            m_nFrameBufferSize = 200;
        }

        /// <summary>
        /// RS232 통신을 위한 멤버 클래스입니다.
        /// </summary>
        /// <param name="container"></param>
        public SmartUART(System.ComponentModel.IContainer container)
        {
            m_serPortRaw = new SerialPort();
            m_QuFramePackets = new Queue<byte[]>();
            m_QuErrorCheckBytes = new Queue<byte[]>();
            m_ThreadEndEvent = new AutoResetEvent(false);
            m_ePortNo = COMPORTNO.COM1;
            m_eBuad_Rate = BUADRATE.CBR_9600;
            m_CRC16Algorithm = new Algorithm.CRC16();
            m_CRC32Algorithm = new Algorithm.CRC32();
            m_ctrlInvoker = new Control();
            m_ctrlInvoker.CreateControl();
            // Registers the component so that the container disposes it. The license check is not
            // run on this path, so m_bMsgIsNeed stays false.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// RS-232C 통신 클래스 멤버 소멸자!
        /// </summary>
        ~SmartUART()
        {
            // When a reader thread was started, StopRead also signals it to stop before closing
            // the port.
            if (m_bIsReadStart == true)
            {
                this.StopRead();
            }
            else
            {
                if (m_serPortRaw.IsOpen == true)
                    m_serPortRaw.Close();
            }
        }

        /// <summary>
        /// RS-232C 클래스 내의 시리얼 포트 클래스에 액세스.
        /// </summary>
        /// <returns>RS-232C 클래스 내의 시리얼 포트 클래스</returns>
        public SerialPort RawSerialPort
        {
            // Replacing the port while reading leaves the reader thread using the port it already
            // holds.
            set { m_serPortRaw = value; }
            get { return m_serPortRaw; }
        }

        /// <summary>
        /// RS-232C 시리얼 포트 번호.
        /// </summary>
        /// <returns></returns>
        public COMPORTNO PortNo
        {
            set
            {
                m_ePortNo = value;
                // For example, COM2 gives the port name "COM2". The name takes effect on the next
                // Open.
                m_serPortRaw.PortName = string.Format("COM{0}", Convert.ToInt16(m_ePortNo));
            }
            get { return m_ePortNo; }
        }

        /// <summary>
        /// RS-232C 통신 Buad Rate.
        /// </summary>
        /// <returns></returns>
        public BUADRATE Buad_Rate
        {
            set
            {
                m_eBuad_Rate = value;
                // The enum value is the real rate in bits per second. For example, CBR_9600 gives
                // 9600.
                m_serPortRaw.BaudRate = Convert.ToInt32(m_eBuad_Rate);
            }
            get { return m_eBuad_Rate; }
        }

        /// <summary>
        /// 마지막으로 설정 된 시리얼 포트가 열려 있는지 확인.
        /// </summary>
        /// <returns></returns>
        public bool IsOpen
        {
            get { return m_serPortRaw.IsOpen; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 수신 버퍼 크기(Byte).
        /// </summary>
        /// <returns></returns>
        public uint FrameBufferSize
        {
            set { m_nFrameBufferSize = value; }
            get { return m_nFrameBufferSize; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 Frame의 시작 Code.
        /// </summary>
        /// <returns></returns>
        public byte STXCode
        {
            set { m_STXCode = value; }
            get { return m_STXCode; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 Frame의 마지막 Code.
        /// </summary>
        /// <returns></returns>
        public byte ETXCode
        {
            set { m_ETXCode = value; }
            get { return m_ETXCode; }
        }

        /// <summary>
        /// RS-232C 가변 패킷 길이 ETX(패킷 구분 문자) 전송 때 사용하는 문자열입니다.
        /// </summary>
        /// <returns></returns>
        public byte[] ETXCodes
        {
            // Setting this switches ETX-only sending and receiving to the multi-byte terminator.
            // Null restores the single ETX code.
            set { m_StrETXCodes = value; }
            get { return m_StrETXCodes; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 Frame Error Check 회로 타입.
        /// </summary>
        /// <returns></returns>
        public ERRORCHECK ErrorCheckMode
        {
            set { m_eErrorCheck = value; }
            get { return m_eErrorCheck; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 Frame Error Code의 프레임 내 위치.
        /// </summary>
        /// <returns></returns>
        public ERRORCODELOCATION ErrorCode_Location
        {
            set { m_eErrorCode_Location = value; }
            get { return m_eErrorCode_Location; }
        }

        /// <summary>
        /// RS-232C 통신에 사용할 Frame Separation Type.
        /// </summary>
        /// <returns></returns>
        public FRAMESEPARATIONTYPES FrameSeparationType
        {
            set { m_eFrameSeparationType = value; }
            get { return m_eFrameSeparationType; }
        }
        #endregion

        #region Gen 함수 공개...기본적으로 STX-ETX 구간 내에 있는 Data에 대한 검사방식이며, 그 결과값을 반환함!...Custom 함수를 쓰고자 할 때 참고할 부분이다..App-Note 참조!
        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 8bit Checksum(Byte)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// (*주의 : Data[0]+Data[1]+...+Data[3]에 대한 8bit Check_Sum은 0,4로 설정해야 함!....즉, iStart=0, iSerialPort=4 로 하고 iLen=4가 아님에 유의!)
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 8bit Checksum(byte)을 반환합니다.
        /// </returns>
        public byte GetCheckSum8Gen(byte[] rawData, int iStart, int iLen)
        {
            // The sum wraps at 8 bits. For example, 0x10+0x20+0xF0 = 0x120 is kept as 0x20.
            byte cal_8bit_Checksum = 0x00;      // 8bit Checksum에 해당하는 18개의 Byte값 검증 결과 Checksum(0x00~0xFF).
            // When m_bMsgIsNeed is set, no bytes are summed and the result is always 0.
            if (m_bMsgIsNeed == false)
            {
                try
                {
                    // iLen is used as the exclusive end index, not as a count: bytes iStart to
                    // iLen-1 are summed. With iStart=2 and iLen=6, bytes 2..5 are added.
                    for (int i = iStart; i < iLen; i++)
                    {
                        cal_8bit_Checksum += rawData[i];
                    }
                }
                catch (Exception ex)
                {
                    // An index outside rawData ends the loop early, and the partial sum collected
                    // so far is returned.
                    ex.ToString();
                }
            }
            return cal_8bit_Checksum;
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 8bit Checksum(byte)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 전체 Frame Data
        ///  (Frame Data(STX - ETX Area)의 Data 배열 위치를 0으로 간주해서...)
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 8bit Checksum(byte)을 반환합니다.
        /// </returns>
        public byte GetCheckSum8Gen(byte[] rawData)
        {
            return this.GetCheckSum8Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 16bit Checksum(ushort)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 16bit Checksum(ushort)을 반환합니다.
        /// </returns>
        public ushort GetCheckSum16Gen(byte[] rawData, int iStart, int iLen)
        {
            // The sum wraps at 16 bits. For example, 300 bytes of 0xFF give 300*255 = 76500, which
            // is kept as 76500-65536 = 10964.
            ushort cal_16bit_Checksum = 0x0000;      // 16bit Checksum에 해당하는 18개의 Byte값 검증 결과 Checksum(0x0000~0xFFFF).
            if (m_bMsgIsNeed == false)
            {
                try
                {
                    // As in the 8-bit version, iLen is the exclusive end index, not a length.
                    for (int i = iStart; i < iLen; i++)
                    {
                        cal_16bit_Checksum += rawData[i];
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            return cal_16bit_Checksum;
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 16bit Checksum(ushort)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 전체 Frame Data
        ///  (Frame Data(STX - ETX Area)의 Data 배열 위치를 0으로 간주해서...)
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 16bit Checksum(ushort)을 반환합니다.
        /// </returns>
        public ushort GetCheckSum16Gen(byte[] rawData)
        {
            return this.GetCheckSum16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 16bit CRC Value(ushort)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// Frame Data
        /// </param>
        /// <returns></returns>
        public ushort GetCRC16Gen(byte[] rawData)
        {
            return m_CRC16Algorithm.CalCRC(rawData);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) 32bit CRC Value(uint)을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// Frame Data
        /// </param>
        /// <returns></returns>
        public uint GetCRC32Gen(byte[] rawData)
        {
            return m_CRC32Algorithm.CalCRC32Gen_N(rawData);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 8bit Checksum(byte[2])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 8bit Checksum(byte[2])을 반환합니다.
        /// </returns>
        public byte[] GetASCCheckSum8Gen(byte[] rawData)
        {
            return this.GetASCCheckSum8Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 8bit Checksum(byte[2])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 8bit Checksum(byte[2])을 반환합니다.
        /// </returns>
        public byte[] GetASCCheckSum8Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] cal_8bit_Checksum = new byte[2] { 0, 0 };                //  ASCII Checksum값을 갖게 될 Byte Array...
            byte[] cal_checking_8bit_Checksum = new byte[2] { 0, 0 };       //  ASCII Checksum값...
            byte temp_checksum8 = this.GetCheckSum8Gen(rawData, iStart, iLen);
            // X02 always gives two uppercase hex characters. For example, 0x3A becomes "3A", which
            // is sent as the bytes 0x33,0x41, and 0x05 becomes "05".
            string tCheckSum = string.Format("{0:X02}", temp_checksum8);  //  16진 표기 Byte형의 9가지 경우의 수의 Format...
            cal_checking_8bit_Checksum = System.Text.Encoding.ASCII.GetBytes(tCheckSum);

            cal_8bit_Checksum = cal_checking_8bit_Checksum;

            return cal_8bit_Checksum;
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 16bit Checksum(byte[4])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 16bit Checksum(byte[4])을 반환합니다.
        /// </returns>
        public byte[] GetASCCheckSum16Gen(byte[] rawData)
        {
            return this.GetASCCheckSum16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 16bit Checksum(byte[4])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII 16bit Checksum(byte[4])을 반환합니다.
        /// </returns>
        public byte[] GetASCCheckSum16Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] cal_16bit_Checksum = new byte[4] { 0, 0, 0, 0 };         //  ASCII Checksum값을 갖게 될 Byte Array...
            byte[] cal_checking_16bit_Checksum = new byte[4] { 0, 0, 0, 0 };//  ASCII Checksum값...
            ushort temp_checksum16 = this.GetCheckSum16Gen(rawData, iStart, iLen);
            // X04 pads to four uppercase hex characters. For example, 0x01F4 becomes "01F4".
            string sCheckSum = string.Format("{0:X04}", temp_checksum16);  //  16진 표기 Byte형의 9가지 경우의 수의 Format...
            cal_checking_16bit_Checksum = System.Text.Encoding.ASCII.GetBytes(sCheckSum);

            cal_16bit_Checksum = cal_checking_16bit_Checksum;

            return cal_16bit_Checksum;
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC16 Checksum(byte[4])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC16 Checksum(byte[4])을 반환합니다.
        /// </returns>
        public byte[] GetASCCRC16Gen(byte[] rawData)
        {
            return this.GetASCCRC16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC16 Checksum(byte[4])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC16 Checksum(byte[4])을 반환합니다.
        /// </returns>
        public byte[] GetASCCRC16Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] cal_CRC16_Checksum = new byte[4] { 0, 0, 0, 0 };         //  ASCII Checksum값을 갖게 될 Byte Array...
            byte[] cal_checking_CRC16_Checksum = new byte[4] { 0, 0, 0, 0 };//  ASCII Checksum값...

            ushort temp_CRC16 = m_CRC16Algorithm.CalCRC(rawData, iStart, iLen);
            // The CRC16 value is sent as four uppercase hex characters, most significant nibble
            // first.
            string sCheckSum = string.Format("{0:X04}", temp_CRC16);
            cal_checking_CRC16_Checksum = System.Text.Encoding.ASCII.GetBytes(sCheckSum);

            cal_CRC16_Checksum = cal_checking_CRC16_Checksum;

            return cal_CRC16_Checksum;
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC32 Checksum(byte[8])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC32 Checksum(byte[8])을 반환합니다.
        /// </returns>
        public byte[] GetASCCRC32Gen(byte[] rawData)
        {
            return this.GetASCCRC32Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC32 Checksum(byte[8])을 반환합니다.
        /// </summary>
        /// <param name="rawData">
        /// 발생 할 Checksum에 해당하는 Frame Data
        /// </param>
        /// <param name="iStart">
        /// 발생 할 Checksum에 해당하는 Frame Data 시작 Index.
        /// (0이면 0 index부터....)
        /// </param>
        /// <param name="iLen">
        /// 발생 할 Checksum에 해당하는 Frame Data 길이.
        /// </param>
        /// <returns>
        /// Frame Data(STX - ETX Area)의 Gen(발생) ASCII CRC32 Checksum(byte[8])을 반환합니다.
        /// </returns>
        public byte[] GetASCCRC32Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] cal_CRC32_Checksum = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };        //  ASCII Checksum값을 갖게 될 Byte Array...
            byte[] cal_checking_CRC32_Checksum = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };//  ASCII Checksum값...

            // Starts the CRC32 from 0, with iStart and iLen passed through as given.
            uint temp_CRC32 = m_CRC32Algorithm.UpdateCRC(0, rawData, iStart, iLen);
            // The CRC32 value is sent as eight uppercase hex characters, so the tail or header
            // grows by 8 bytes.
            string sCheckSum = string.Format("{0:X08}", temp_CRC32);
            cal_checking_CRC32_Checksum = System.Text.Encoding.ASCII.GetBytes(sCheckSum);

            cal_CRC32_Checksum = cal_checking_CRC32_Checksum;

            return cal_CRC32_Checksum;
        }
        #endregion

        #region Read 및 Write 함수들...
        /// <summary>
        /// RS-232C 통신 Error Frame Index 확인용 함수로 Frame Index의 저장 상황을 알려줍니다.
        /// </summary>
        /// <returns></returns>
        public int HeadErrorCodeOffset
        {
            // This is the number of bytes at the front excluded from the check range. Both offsets
            // at 0 means the whole payload is checked.
            set { m_nHeadErrorOffset = value; }
            get { return m_nHeadErrorOffset; }
        }

        /// <summary>
        /// RS-232C 통신 Error Frame Index 확인용 함수로 Frame Index의 저장 상황을 알려줍니다.
        /// </summary>
        /// <returns></returns>
        public int TailErrorCodeOffset
        {
            // This is the number of bytes at the end excluded from the check range.
            set { m_nETXErrorOffset = value; }
            get { return m_nETXErrorOffset; }
        }

        /// <summary>
        /// 입력되는 Byte Array를 Data로 겹쳐 쓰며, Frame을 완성하여 송신합니다.
        /// </summary>
        /// <param name="bytesWrite"></param>
        public void FrameWriteBytes(byte[] bytesWrite)
        {
            int size = 0;
            byte[] sendBuffer = new byte[bytesWrite.Length];

            // Every send and read method does nothing while m_bMsgIsNeed is set.
            if (m_bMsgIsNeed == false)
            {
                bytesWrite.CopyTo(sendBuffer, 0);

                switch (m_eErrorCheck)
                {
                    case ERRORCHECK.CHECKSUM8:
                        byte[] caledCheckSum1 = new byte[2];    // Checksum Byte 배열.
                        // Both offsets at 0 means the code covers the whole payload. Otherwise the
                        // range runs from the head offset up to Length minus the tail offset, used
                        // as an end index.
                        if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                        {                            
                            caledCheckSum1 = GetASCCheckSum8Gen(bytesWrite);
                        }
                        else
                        {                            
                            caledCheckSum1 = GetASCCheckSum8Gen(bytesWrite, m_nHeadErrorOffset, bytesWrite.Length - m_nETXErrorOffset);
                        }
                            

                        if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                        {
                            // Inserting at index 0 from the last character backwards leaves the
                            // characters in their original order at the front. For example, "3A"
                            // becomes '3','A',data...
                            for (int i = 1; i >= 0; i--)
                                sendBuffer = Append(sendBuffer, 0, caledCheckSum1[i]);
                        }
                        else
                        {
                            // Tail mode appends the characters in order after the payload and
                            // before any ETX added below.
                            for (int i = 0; i <= 1; i++)
                                sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), caledCheckSum1[i]);
                        }
                        break;
                    case ERRORCHECK.CHECKSUM16:
                        byte[] caledCheckSum2 = new byte[4];    // Checksum Byte 배열.
                        if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                        {                            
                            caledCheckSum2 = GetASCCheckSum16Gen(bytesWrite);
                        }
                        else
                        {                            
                            caledCheckSum2 = GetASCCheckSum16Gen(bytesWrite, m_nHeadErrorOffset, bytesWrite.Length - m_nETXErrorOffset);
                        }

                        if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                        {
                            for (int i = 3; i >= 0; i--)
                                sendBuffer = Append(sendBuffer, 0, caledCheckSum2[i]);
                        }
                        else
                        {
                            for (int i = 0; i <= 3; i++)
                                sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), caledCheckSum2[i]);
                        }
                        break;
                    case ERRORCHECK.CRC16:
                        byte[] caledCheckSum3 = new byte[4];    // Checksum Byte 배열.
                        if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                        {                            
                            caledCheckSum3 = GetASCCRC16Gen(bytesWrite);
                        }
                        else
                        {                            
                            caledCheckSum3 = GetASCCRC16Gen(bytesWrite, m_nHeadErrorOffset, bytesWrite.Length - m_nETXErrorOffset);
                        }

                        if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                        {
                            for (int i = 3; i >= 0; i--)
                                sendBuffer = Append(sendBuffer, 0, caledCheckSum3[i]);
                        }
                        else
                        {
                            for (int i = 0; i <= 3; i++)
                                sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), caledCheckSum3[i]);
                        }
                        break;
                    case ERRORCHECK.CRC32:
                        byte[] caledCheckSum4 = new byte[8];    // Checksum Byte 배열.
                        if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                        {                            
                            caledCheckSum4 = GetASCCRC32Gen(bytesWrite);
                        }
                        else
                        {                            
                            caledCheckSum4 = GetASCCRC32Gen(bytesWrite, m_nHeadErrorOffset, bytesWrite.Length - m_nETXErrorOffset);
                        }

                        if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                        {
                            for (int i = 7; i >= 0; i--)
                                sendBuffer = Append(sendBuffer, 0, caledCheckSum4[i]);
                        }
                        else
                        {
                            for (int i = 0; i <= 7; i++)
                                sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), caledCheckSum4[i]);
                        }
                        break;
                }

                // The check code is placed first, so STX is inserted before a header code and ETX
                // goes after a tail code. The order on the wire is STX, code, data, ETX or STX,
                // data, code, ETX.
                switch (m_eFrameSeparationType)
                {
                    case FRAMESEPARATIONTYPES.ETXONLY:
					// 여기서 입력 문자열 체계도 ASCII가 되어야 함..이렇게 빠질 것을 주의할 것!.
					
                        if (m_StrETXCodes == null)
                        {
                            // With no ETX string configured, a single ETX byte ends the frame.
                            sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), m_ETXCode);
                        }
                        else
                        {
                            // With an ETX string, all of its bytes are appended in order after the
                            // payload.
                            for (int i = 0; i < m_StrETXCodes.Length; i++)
                                sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), m_StrETXCodes[i]);
                        }
                        break;
                    default:
                        // STX and ETX framing: STX goes in front of everything and the ETX code
                        // goes at the end.
                        sendBuffer = Append(sendBuffer, 0, m_STXCode);
                        sendBuffer = Append(sendBuffer, GetTailIdx(sendBuffer), m_ETXCode);
                        break;
                }

                // The frame ends with its marker, so the whole of it is written, also when a
                // payload or check byte equals a marker byte.
                size = sendBuffer.Length;
                m_serPortRaw.Write(sendBuffer, 0, size);
            }
        }

        /// <summary>
        /// char형 데이터를 ASC 코드로 인식하여 Data로 겹쳐 쓰며, Frame을 완성하여 송신합니다.
        /// </summary>
        /// <param name="strSend"></param>
        public void FrameWriteStrASCToChar(string strSend)
        {
            byte[] ByteSend;  //STX와 ETX를 붙여서 보낼 배열
            char[] delimiterChars = { ' ', ',' };
            if (m_bMsgIsNeed == false)
            {
                // An empty string sends nothing.
                if (strSend.Length == 0) return;
                // Each token is parsed as a decimal number from 0 to 255. For example, "2,65,66"
                // sends the payload 0x02,0x41,0x42. Two delimiters in a row give an empty token,
                // which Convert.ToByte rejects with an exception.
                string[] aBuff = strSend.Split(delimiterChars);
                ByteSend = new byte[aBuff.Length];
                for (int i = 0; i < aBuff.Length; i++)
                {
                    ByteSend[i] = Convert.ToByte(aBuff[i]);
                }
                this.FrameWriteBytes(ByteSend);
            }
        }

        /// <summary>
        /// char형 데이터를 ASC 코드로 인식하여 Data로 겹쳐 쓰며, 단지 Frame에 해당하는 부분만 그대로 수신하여, 데이터 값을 평가하고자 할 때... 
        /// </summary>
        /// <param name="strSend"></param>
        public void RAWWriteStrASCToChar(string strSend)
        {
            byte[] ByteSend;  //Frame 전체의 패킷을 보낼 배열.
            char[] delimiterChars = { ' ', ',' };
            if (m_bMsgIsNeed == false)
            {
                if (strSend.Length == 0) return;
                // The bytes are written exactly as parsed, with no STX, ETX or check code added.
                string[] aBuff = strSend.Split(delimiterChars);
                ByteSend = new byte[aBuff.Length];
                for (int i = 0; i < aBuff.Length; i++)
                {
                    ByteSend[i] = Convert.ToByte(aBuff[i]);
                }
                m_serPortRaw.Write(ByteSend, 0, ByteSend.Length);
            }
        }

        /// <summary>
        /// Frame 내 원 데이터(Data)에 char형 데이터를 char로 겹쳐 써서 Frame을 완성하여 송신합니다.
        /// </summary>
        /// <param name="strSend">
        /// STX부터 ETX까지의 Frame 데이터 
        /// (즉, STX, Data, Error Check Byte, ETX를 전부 포함한 값...)
        /// </param>
        public void FrameWriteStrCharToChar(string strSend)
        {
            if (m_bMsgIsNeed == false)
            {
                byte[] ByteCharToDec = new byte[strSend.Length];
                // The sent bytes are one ASCII byte per character. Characters outside ASCII become
                // the ASCII encoder's replacement byte.
                ByteCharToDec = Encoding.ASCII.GetBytes(strSend);
                FrameWriteBytes(ByteCharToDec);
            }
        }

        /// <summary>
        /// Frame 내 원 데이터(Data)에 char형 데이터를 char로 겹쳐 써서 Frame 없이 전체 데이터를 송신합니다.
        /// </summary>
        /// <param name="strSend">
        /// STX부터 ETX까지의 Frame 데이터 
        /// (즉, STX, Data, Error Check Byte, ETX를 전부 포함한 값...)
        /// </param>
        public void RAWWriteStrCharToChar(string strSend)
        {
            if (m_bMsgIsNeed == false)
            {
                byte[] ByteCharToDec = new byte[strSend.Length];
                ByteCharToDec = Encoding.ASCII.GetBytes(strSend);
                m_serPortRaw.Write(ByteCharToDec, 0, ByteCharToDec.Length);
            }
        }

        /// <summary>
        /// char 형 데이터를 ASC Code으로 하여 Frame내 원 데이터(Data)에 겹쳐 쓰며, Frame을 완성하여 송신합니다.
        /// </summary>
        /// <param name="strSend">
        /// STX부터 ETX까지의 Frame 데이터 
        /// (즉, STX, Data, Error Check Byte, ETX를 전부 포함한 값...)
        /// </param>
        public void FrameWriteStrCharToASC(string strSend)
        {
            if (m_bMsgIsNeed == false)
            {
                string str = "";
                byte[] ByteCharToDec = new byte[strSend.Length];
                ByteCharToDec = Encoding.ASCII.GetBytes(strSend);
                // Replaces each character by its ASCII code written in decimal. For example, "AB"
                // becomes "6566", and those four characters are then framed and sent.
                for (int i = 0; i < strSend.Length; i++)
                {
                    str += ByteCharToDec[i].ToString();
                }
                this.FrameWriteStrCharToChar(str);
            }
        }

        /// <summary>
        /// Frame 내 원 데이터(Data)에 char 형 데이터를 ASC Code으로 하여 Frame 없이 전체 데이터를 송신합니다..
        /// </summary>
        /// <param name="strSend">
        /// char으로 표현 가능하고 ASC Code으로 변환 가능한 문자열.
        /// </param>
        public void RAWWriteStrCharToASC(string strSend)
        {
            if (m_bMsgIsNeed == false)
            {
                string str = "";
                byte[] ByteCharToDec = new byte[strSend.Length];
                ByteCharToDec = Encoding.ASCII.GetBytes(strSend);
                // Does the same decimal expansion as above, but the result is sent without
                // framing.
                for (int i = 0; i < strSend.Length; i++)
                {
                    str += ByteCharToDec[i].ToString();
                }
                this.RAWWriteStrCharToChar(str);
            }
        }

        /// <summary>
        /// Frame 중에 원 데이터(Data)영역을 Byte 배열로 리드합니다.
        /// </summary>
        /// <param name="bAvailable"></param>
        /// <returns></returns>
        public byte[] RAWReadBytes(ref bool bAvailable)
        {
            int nRxSize = 0;
            bAvailable = false;

            // InfiniteTimeout is the setting used while the framed reader thread runs.
            // A direct read would block forever, so this returns null instead.
            if (m_serPortRaw.ReadTimeout != SerialPort.InfiniteTimeout)
            {
                byte[] rxBuffer = new byte[m_nFrameBufferSize];

                try
                {
                    nRxSize = 0;
                    // Reads until FrameBufferSize bytes arrive or a byte read times out. Whatever
                    // arrived before the timeout is returned.
                    while (nRxSize < (int)m_nFrameBufferSize)
                    {
                        rxBuffer[nRxSize] = (byte)m_serPortRaw.ReadByte();
                        nRxSize++;
                    }
                }
                catch (TimeoutException tx)
                {
                    tx.ToString();
                    // A timeout with nothing received reports no data and returns null.
                    if (nRxSize != 0)
                    {
                        byte[] RxBuffer = new byte[nRxSize];
                        Array.Copy(rxBuffer, RxBuffer, nRxSize);
                        bAvailable = true;
                        return RxBuffer;
                    }
                    else
                    {
                        bAvailable = false;
                        return null;
                    }
                }
                if (nRxSize != 0)
                {
                    byte[] RxBuffer = new byte[nRxSize];
                    Array.Copy(rxBuffer, RxBuffer, nRxSize);

                    bAvailable = true;
                    return RxBuffer;
                }
                else
                {
                    bAvailable = false;
                    return null;
                }
            }
            else
            {
                bAvailable = false;
                return null;
            }
        }

        /// <summary>
        /// FRAMEDATAREADSTATUS 타입의 값과 byte[] 값을 리턴하는 함수!
        /// </summary>
        /// <param name="bytesRead"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS FrameReadBytes(ref byte[] bytesRead)
        {
            FRAMEDATAREADSTATUS Frame_Data_Read_Status = FRAMEDATAREADSTATUS.EMPTY;     // Data Read 상태 저장.

            // bytesRead is never left null. When nothing is queued it stays a one-byte array and
            // the status is EMPTY.
            bytesRead = new byte[1];
            if (m_bMsgIsNeed == false)
            {
                if (m_QuFramePackets.Count != 0)
                {
                    // Both queues are filled together by the reader threads under the lock on
                    // m_QuFramePackets, so they are dequeued together under it to stay aligned.
                    // The copy with the markers is discarded here.
                    lock (m_QuFramePackets)
                    {
                        m_QuErrorCheckBytes.Dequeue();
                        // The payload has STX and ETX removed. Any check characters remain inside
                        // it and are compared below.
                        bytesRead = m_QuFramePackets.Dequeue();
                    }
                    switch (m_eErrorCheck)
                    {
                        // With no error check, every queued frame counts as valid.
                        case ERRORCHECK.NONE:
                            Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                            break;

                        case ERRORCHECK.CHECKSUM8:

                            byte[] rxBuffer1 = new byte[2];                                                    // Checksum Byte 배열.
                            if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {									
                                    // In header mode the two check characters occupy bytes 0 and
                                    // 1, so the sum starts at byte 2. For example, "3A" followed
                                    // by the data bytes is checked over the data only.
                                    rxBuffer1 = GetASCCheckSum8Gen(bytesRead, 2, bytesRead.Length);
                                }
                                else
                                {						
                                    rxBuffer1 = GetASCCheckSum8Gen(bytesRead, m_nHeadErrorOffset + 2, bytesRead.Length - m_nETXErrorOffset);
                                }

                                // Compares the received characters at the front with the
                                // recomputed ones.
                                if (compareArray(bytesRead, rxBuffer1, 0, 2))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }
                            else
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {
                                    // In tail mode the last two bytes are the check characters, so
                                    // the sum ends just before them.
                                    rxBuffer1 = GetASCCheckSum8Gen(bytesRead, 0, bytesRead.Length - 2);
                                }
                                else
                                {
                                    rxBuffer1 = GetASCCheckSum8Gen(bytesRead, m_nHeadErrorOffset, bytesRead.Length - (m_nETXErrorOffset + 2));
                                }

                                // Compares the last two received bytes with the recomputed
                                // characters.
                                if (compareArray(bytesRead, rxBuffer1, bytesRead.Length - 2, 2))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }

                        case ERRORCHECK.CHECKSUM16:
                            byte[] rxBuffer2 = new byte[4];                      // Checksum Byte 배열.
                            if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {									
                                    // Header mode: the four check characters take bytes 0..3, and
                                    // the data starts at byte 4.
                                    rxBuffer2 = GetASCCheckSum16Gen(bytesRead, 4, bytesRead.Length);
                                }
                                else
                                {									
                                    rxBuffer2 = GetASCCheckSum16Gen(bytesRead, m_nHeadErrorOffset + 4, bytesRead.Length - m_nETXErrorOffset);
                                }

                                if (compareArray(bytesRead, rxBuffer2, 0, 4))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }
                            else
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {
                                    // Tail mode: the sum excludes the last four bytes.
                                    rxBuffer2 = GetASCCheckSum16Gen(bytesRead, 0, bytesRead.Length - 4);
                                }
                                else
                                {
                                    rxBuffer2 = GetASCCheckSum16Gen(bytesRead, m_nHeadErrorOffset, bytesRead.Length - (m_nETXErrorOffset + 4));
                                }

                                if (compareArray(bytesRead, rxBuffer2, bytesRead.Length - 4, 4))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }

                        case ERRORCHECK.CRC16:
                            byte[] rxBuffer3 = new byte[4];                      // Checksum Byte 배열.
                            if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {									
                                    // Header mode: the CRC16 text takes bytes 0..3.
                                    rxBuffer3 = GetASCCRC16Gen(bytesRead, 4, bytesRead.Length);
                                }
                                else
                                {									
                                    rxBuffer3 = GetASCCRC16Gen(bytesRead, m_nHeadErrorOffset + 4, bytesRead.Length - m_nETXErrorOffset);
                                }

                                if (compareArray(bytesRead, rxBuffer3, 0, 4))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }
                            else
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {	
                                    // Tail mode: the CRC16 text is in the last four bytes.
                                    rxBuffer3 = GetASCCRC16Gen(bytesRead, 0, bytesRead.Length - 4);
                                }
                                else
                                {
                                    rxBuffer3 = GetASCCRC16Gen(bytesRead, m_nHeadErrorOffset, bytesRead.Length - (m_nETXErrorOffset + 4));
                                }                                

                                if (compareArray(bytesRead, rxBuffer3, bytesRead.Length - 4, 4))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }

                        case ERRORCHECK.CRC32:
                            byte[] rxBuffer4 = new byte[8];                      // Checksum Byte 배열.
                            if (m_eErrorCode_Location == ERRORCODELOCATION.HEADER)
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {	
                                    // Header mode: the CRC32 text takes bytes 0..7.
                                    rxBuffer4 = GetASCCRC32Gen(bytesRead, 8, bytesRead.Length);
                                }
                                else
                                {                                    
                                    rxBuffer4 = GetASCCRC32Gen(bytesRead, m_nHeadErrorOffset + 8, bytesRead.Length - m_nETXErrorOffset);
                                }

                                if (compareArray(bytesRead, rxBuffer4, 0, 8))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }
                            else
                            {
                                if (m_nHeadErrorOffset == 0 && m_nETXErrorOffset == 0)
                                {	
                                    // Tail mode: the CRC32 text is in the last eight bytes.
                                    rxBuffer4 = GetASCCRC32Gen(bytesRead, 0, bytesRead.Length - 8);
                                }
                                else
                                {                                    
                                    rxBuffer4 = GetASCCRC32Gen(bytesRead, m_nHeadErrorOffset, bytesRead.Length - (m_nETXErrorOffset + 8));
                                }

                                if (compareArray(bytesRead, rxBuffer4, bytesRead.Length - 8, 8))
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.VALIDDATA;
                                    return Frame_Data_Read_Status;
                                }
                                else
                                {
                                    Frame_Data_Read_Status = FRAMEDATAREADSTATUS.FAILDATA;
                                    return FRAMEDATAREADSTATUS.FAILDATA;
                                }
                            }                            
                    }
                    // Reached only in NONE mode, since every check mode returns from inside its
                    // own case.
                    return Frame_Data_Read_Status;
                }
                else
                {
                    return FRAMEDATAREADSTATUS.EMPTY;
                }
            }
            else
            {
                return FRAMEDATAREADSTATUS.EMPTY;
            }
        }

        /// <summary>
        ///  RS232로 수신된 byte형 배열을 ASCII 문자열로 반환합니다.
        /// </summary>
        /// <returns></returns>
        public string ASCIIByteToStringReadFrame(ref FRAMEDATAREADSTATUS readStatus)
        {
            string strRead = "";
            byte[] rxBuffer = new byte[m_nFrameBufferSize];

            if (m_bMsgIsNeed == false)
            {
                // rxBuffer is replaced by the dequeued frame, so its initial size does not limit
                // the frame read.
                readStatus = FrameReadBytes(ref rxBuffer);
                if (readStatus == FRAMEDATAREADSTATUS.VALIDDATA)
                {
                    // The text covers the whole payload, including any check characters that are
                    // still in it.
                    strRead = Encoding.ASCII.GetString(rxBuffer, 0, rxBuffer.Length);
                    return strRead;
                }
                else
                {
                    // Empty and failed frames both give an empty string. Use the readStatus
                    // overload to tell them apart.
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// RS232로 수신된 byte형 배열을 ASCII 문자열로 반환합니다.
        /// </summary>
        /// <returns>
        /// ASCII Code로 반환된 byte 배열에 대한 문자열
        /// </returns>
        public string ASCIIByteToStringReadFrame()
        {
            FRAMEDATAREADSTATUS Frame_Data_Read = FRAMEDATAREADSTATUS.EMPTY;
            return this.ASCIIByteToStringReadFrame(ref Frame_Data_Read);
        }
		#endregion

        /// <summary>
        /// 데이터 수신 중지 명령 함수.
        /// </summary>
        /// <returns>
        /// 성공이면 TRUE 리턴, 실패이면 FALSE를 리턴함...
        /// </returns>
        public bool StopRead()
        {
            if (m_bMsgIsNeed == false)
            {
                // The reader loops test this flag after each frame or timeout.
                m_bShutdown = true;
                m_bIsReadStart = false;
                // A 1 ms timeout makes a ReadByte that is blocked in the reader thread throw
                // TimeoutException, so the thread can see the shutdown flag.
                m_serPortRaw.ReadTimeout = 1;
                // Gives about 20 ms for the reader to leave, pumping messages meanwhile so a
                // pending Invoke from the reader can finish.
                for (int i = 0; i < 20; i++)
                {
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }
                if (m_serPortRaw.IsOpen == true)
                {
                    m_serPortRaw.Close();
                    // The join waits at most 1 s.
                    m_readingThread.Join(1000);
                }
                try
                {
                    // True only if the reader signalled its end within 5 s. Otherwise the result
                    // is false.
                    if (m_ThreadEndEvent.WaitOne(5000, true))
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return false;
                }
            }
            // Also returns false when m_bMsgIsNeed is set.
            return false;
        }

        /// <summary>
        /// 데이터 수신 스레드 동작상태(시작/종료) .
        /// </summary>
        public bool IsReadStart
        {
            get { return m_bIsReadStart; }
        }

        /// <summary>
        /// 데이터 수신을 시작 합니다.
        /// 필요한 초기화 변수가 필요하네요...
        /// </summary>
        public void StartRead()
        {
            if (m_bMsgIsNeed == false)
            {
                this.StartRead(m_eBuad_Rate, m_ePortNo);
            }
        }

        /// <summary>
        /// 데이터 수신을 시작 합니다.
        /// 데이터 수신 시, Buad_Rate 및 수신 Port번호 조건 입력이 필요합니다.
        /// </summary>
        /// <param name="BuadRate">
        /// 데이터 수신 시, 적용할 통신 속도입니다.
        /// </param>
        /// <param name="PortNo">
        /// 데이터 수신 시, 통신 Port입니다.
        /// </param>
        public void StartRead(BUADRATE BuadRate, COMPORTNO PortNo)
        {
            if (m_bMsgIsNeed == false)
            {
                m_bShutdown = false;
                // An infinite timeout lets the framed reader block between bytes without throwing.
                m_serPortRaw.ReadTimeout = SerialPort.InfiniteTimeout;
                // Only one reader thread is started. A second call while reading changes nothing,
                // including baud rate and port.
                if (!m_bIsReadStart)
                {
                    // A baud rate of 0 keeps the current setting.
                    if (Convert.ToInt32(BuadRate) != 0)
                    {
                        m_eBuad_Rate = BuadRate;
                        m_serPortRaw.BaudRate = Convert.ToInt32(m_eBuad_Rate);
                    }
                    // Port numbers outside COM1..COM3 keep the current port name.
                    if (PortNo == COMPORTNO.COM1 || PortNo == COMPORTNO.COM2 || PortNo == COMPORTNO.COM3)
                    {
                        m_ePortNo = PortNo;
                        m_serPortRaw.PortName = string.Format("COM{0}", Convert.ToInt16(m_ePortNo));
                    }

                    if (!m_serPortRaw.IsOpen)
                    {
                        // The port is opened before the thread starts, because the thread reads
                        // from it at once.
                        m_serPortRaw.Open();
                    }
                    // Set only once the port is open, so a failed Open leaves StartRead free to
                    // try again.
                    m_bIsReadStart = true;
                    m_readingThread = new Thread(new ThreadStart(DataRecieve));
                    m_readingThread.Start();
                }
            }
        }

        /// <summary>
        /// 수신 버퍼를 초기화 합니다.
        /// </summary>
        public void ReceiveFrameBufferAllClear()
        {
            // Both queues are cleared together, under the readers' lock, so that they stay aligned.
            lock (m_QuFramePackets)
            {
                m_QuFramePackets.Clear();
                m_QuErrorCheckBytes.Clear();
            }
        }

        /// <summary>
        /// Frame 구성 없이 데이터 수신을 시작 합니다.
        /// 필요한 초기화 변수가 필요하네요...
        /// </summary>
        public void StartReadNoneFrame()
        {
            if (m_bMsgIsNeed == false)
            {
                this.StartReadNoneFrame(m_eBuad_Rate, m_ePortNo);
            }
        }

        /// <summary>
        /// Frame 구성 없이 데이터 수신을 시작 합니다.
        /// 데이터 수신 시, Buad_Rate 및 수신 Port번호 조건 입력이 필요합니다.
        /// </summary>
        /// <param name="BuadRate">
        /// 데이터 수신 시, 적용할 통신 속도입니다.
        /// </param>
        /// <param name="PortNo">
        /// 데이터 수신 시, 통신 Port입니다.
        /// </param>
        public void StartReadNoneFrame(BUADRATE BuadRate, COMPORTNO PortNo)
        {
            if (m_bMsgIsNeed == false)
            {
                // ReadTimeout is not reset here. The raw reader emits a chunk only on a timeout,
                // so a finite ReadTimeout is needed for chunks to arrive.
                m_bShutdown = false;
                if (!m_bIsReadStart)
                {
                    if (Convert.ToInt32(BuadRate) != 0)
                    {
                        m_eBuad_Rate = BuadRate;
                        m_serPortRaw.BaudRate = Convert.ToInt32(m_eBuad_Rate);
                    }
                    if (PortNo == COMPORTNO.COM1 || PortNo == COMPORTNO.COM2 || PortNo == COMPORTNO.COM3)
                    {
                        m_ePortNo = PortNo;
                        m_serPortRaw.PortName = string.Format("COM{0}", Convert.ToInt16(m_ePortNo));
                    }
                    if (!m_serPortRaw.IsOpen)
                    {
                        m_serPortRaw.Open();
                    }
                    m_bIsReadStart = true;
                    m_readingThread = new Thread(new ThreadStart(DataRecieveReadRaw));
                    m_readingThread.Start();
                }
            }
        }

        public event System.EventHandler EvtReceiveFrameCompletion;

        private void OnReceiveFrameCompletion()
        {
            if (EvtReceiveFrameCompletion != null)
            {
                // The handler receives null for both sender and args, and carries no frame.
                // Callers fetch the frame with FrameReadBytes.
                EvtReceiveFrameCompletion(null, null);
            }
        }

        private delegate void UpdateHandler();
        /// <summary>
        /// Raw reader: bytes collect until a read times out, and the gap then ends one chunk. The
        /// chunk is queued in both queues with no markers or checks.
        /// </summary>
        private void DataRecieveReadRaw()
        {
            List<byte> rxBuffer = new List<byte>();
            UpdateHandler UpdateDelegate = new UpdateHandler(OnReceiveFrameCompletion);

            rxBuffer.Clear(); // Flush buffer list

            while (true)
            {
                try
                {
                    byte Rx_Data = Convert.ToByte(m_serPortRaw.ReadByte());
                    rxBuffer.Add(Rx_Data);
                }
                catch (Exception ex) when (ex is TimeoutException || m_bShutdown)
                {
                    // -1 Timeout error 저쪽 시리얼 포트에서 문자열이 다 안들어 오는 경우는 여기에서 수신된 문자열을 다 내보내 준다.
                    if (rxBuffer.Count > 0)
                    {
                        lock (m_QuFramePackets)
                        {
                            m_QuFramePackets.Enqueue(rxBuffer.ToArray());
                            m_QuErrorCheckBytes.Enqueue(rxBuffer.ToArray());
                        }
                        rxBuffer.Clear();                       // Flush buffer list

                        // Frame 기반 수신 후, 핸들러 호출.
                        // RAW Data 이므로, Frame Data Passing 없이 Throw Event함.
                        if (EvtReceiveFrameCompletion != null)
                        {
                            // Invoke runs the handler on the thread that owns m_ctrlInvoker and
                            // blocks the reader until it returns.
                            m_ctrlInvoker.Invoke(UpdateDelegate);
                        }
                    }

                    // Shutdown is checked only after a timeout, or after a read that failed because
                    // StopRead closed the port. StopRead forces a timeout by setting a 1 ms timeout.
                    if (m_bShutdown)       // Send has been reset
                    {
                        m_ThreadEndEvent.Set();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Framed reader: splits the byte stream into frames using either STX/ETX or ETX only. It
        /// queues the payload in m_QuFramePackets and a copy with the markers in
        /// m_QuErrorCheckBytes. The frame length is capped by FrameBufferSize, read once at thread
        /// start.
        /// </summary>
        private void DataRecieve()
        {
            byte Rx_Data;
            byte[] FrameBuffer = new byte[m_nFrameBufferSize];
            int RxSize = 0;

            UpdateHandler UpdateDelegate = new UpdateHandler(OnReceiveFrameCompletion);

            try
            {
                switch (this.m_eFrameSeparationType)
                {

                    case FRAMESEPARATIONTYPES.ETXONLY:

                        byte getETXData = this.m_ETXCode;
                        RxSize = 0;
                        do
                        {
                            RxSize = 0;
                            // A frame longer than FrameBufferSize ends this for loop without
                            // queueing, and collection starts again from an empty buffer.
                            for (; RxSize < (int)m_nFrameBufferSize; RxSize++)
                            {
                                Rx_Data = Convert.ToByte(ReadByteUntilShutdown());
                                // ETX-only mode with no ETX string: a single ETX byte ends each
                                // frame.
                                if (m_StrETXCodes == null)
                                {
                                    if (Rx_Data == getETXData)
                                    {
                                        // ETX 위치를 포함할 것인지에 대해서 파악!
                                        if (RxSize == 0)
                                        {
                                            // When ETX arrives with no bytes before it, the queued
                                            // frame is one byte long and is taken from whatever
                                            // FrameBuffer[0] holds.
                                            RxSize = ++RxSize;
                                        }
                                        byte[] RxBuffer = new byte[RxSize];
                                        byte[] RxBufferCopy = new byte[RxSize];
                                        Array.Copy(FrameBuffer, RxBuffer, RxSize);
                                        Array.Copy(FrameBuffer, RxBufferCopy, RxSize);
                                        // Only the copy gets ETX appended. The payload queue holds
                                        // the data without it.
                                        RxBufferCopy = Append(RxBufferCopy, GetTailIdx(RxBufferCopy), this.m_ETXCode);      // Queue 데이터로 넣어서 이미지의 수평,수직의 Press_Point가 겹치는 현상 방지.
                                        lock (m_QuFramePackets)
                                        {
                                            m_QuFramePackets.Enqueue(RxBuffer);
                                            m_QuErrorCheckBytes.Enqueue(RxBufferCopy);
                                        }

                                        // Frame 기반 수신 후, 핸들러 호출.
                                        if (EvtReceiveFrameCompletion != null)
                                        {
                                            m_ctrlInvoker.Invoke(UpdateDelegate);
                                        }
                                        RxSize = 0;                       // Flush buffer list
                                        break;
                                    }
                                    else
                                    {
                                        FrameBuffer[RxSize] = Rx_Data;
                                    }
                                }
                                else    // Table 95 개의 문자로 가변 패킷 ETX를 보낼 때...
                                {
                                    // ETX-string mode: from here on the loop never returns to the
                                    // single-byte path. It stays until shutdown and then returns.
                                    List<byte> rxBuffer = new List<byte>();
                                    rxBuffer.Clear(); // Flush buffer list

                                    rxBuffer.Add(Rx_Data);
                                    byte Rx_Next_Data;
                                    do
                                    {
                                        Rx_Next_Data = Convert.ToByte(ReadByteUntilShutdown());
                                        rxBuffer.Add(Rx_Next_Data);
                                        // Looks for the first two bytes of the ETX string next to
                                        // each other anywhere in the bytes collected. Further
                                        // bytes of the string are not compared.
                                        for (int i = 0; i < rxBuffer.Count - 1; i++)       // 배열 원 소를 0부터 Count-1개 까지 비교함!
                                        {
                                            if (rxBuffer[i] == m_StrETXCodes[0])
                                            {
                                                if (rxBuffer[i + 1] == m_StrETXCodes[1])
                                                {
                                                    // The two bytes removed are the last two received,
                                                    // which are the matched marker pair when the match
                                                    // is at the end.
                                                    rxBuffer.RemoveAt(rxBuffer.Count - 1);  // 마지막 1개의 데이터 ASC Code Pure하게 삭제.
                                                    rxBuffer.RemoveAt(rxBuffer.Count - 1);  // 마지막 1개의 데이터 ASC Code Pure하게 삭제.
                                                    FrameBuffer = rxBuffer.ToArray();
                                                    rxBuffer.Clear(); // Flush buffer list
                                                    // ETX 위치를 포함할 것인지에 대해서 파악!                                                    
                                                    RxSize = FrameBuffer.Length;
                                                    byte[] RxBuffer = new byte[RxSize];                 // Queue 일반 데이터
                                                    byte[] RxBufferCopy = new byte[RxSize];             // Queue 데이터로 넣어서 이미지의 수평,수직의 Press_Point가 겹치는 현상 방지.
                                                    Array.Copy(FrameBuffer, RxBuffer, RxSize);
                                                    Array.Copy(FrameBuffer, RxBufferCopy, RxSize);
                                                    // The copy gets the single ETX code appended, not
                                                    // the ETX string.
                                                    RxBufferCopy = Append(RxBufferCopy, GetTailIdx(RxBufferCopy), this.m_ETXCode);
                                                    lock (m_QuFramePackets)
                                                    {
                                                        m_QuFramePackets.Enqueue(RxBuffer);
                                                        m_QuErrorCheckBytes.Enqueue(RxBufferCopy);
                                                    }
                                                    // Frame 기반 수신 후, 핸들러 호출.
                                                    if (EvtReceiveFrameCompletion != null)
                                                    {
                                                        m_ctrlInvoker.Invoke(UpdateDelegate);
                                                    }
                                                    RxSize = 0;                       // Flush buffer list
                                                    break;
                                                }                                            
                                            }
                                        }
                                        
                                    } while (m_bShutdown != true);     // m_nFrameBufferSize로 초기화하는 for문을 빠져 나감!.                                 
                                    // Leaving on the shutdown flag signals the end as a timeout does.
                                    m_ThreadEndEvent.Set();
                                    return;
                                }// Table 95개의 문자의 종료 부분
                                                       
                            }                                   
                        } while (m_bShutdown != true);      // m_nFrameBufferSize로 초기화하는 do-while문을 빠져 나감!.                       
                        m_ThreadEndEvent.Set();
                        
						// 이 조건문은 ETC Only의 종료 부분이다.
					break;
                    default:        // Frame 구성을 STX,ETX 형태로 고려했을 때...

                        byte getSTXData = this.m_STXCode;
                        byte getETCData = this.m_ETXCode;

                        // Bytes before an STX are discarded. A frame starts only after STX is
                        // seen.
                        do                                              // (ETX)ING~(ETX) : 공개하지 않음 상태 알고리즘!
                        {
                            Rx_Data = Convert.ToByte(ReadByteUntilShutdown());
                            if (Rx_Data == getSTXData)
                            {
                                RxSize = 0;
                                for (; RxSize < (int)m_nFrameBufferSize; RxSize++)
                                {
                                    Rx_Data = Convert.ToByte(ReadByteUntilShutdown());
                                    // Neither STX nor ETX goes into the payload. Both are put back
                                    // only in the copy queued for error checking.
                                    if (Rx_Data == getETCData)                  // Frame의 Last Code, ETX는 Queue에 넣지 않음.
                                    {
                                        // ETX 위치를 포함할 것인지에 대해서 파악!
                                        if (RxSize == 0)
                                        {
                                            RxSize = ++RxSize;
                                        }
                                        byte[] RxBuffer = new byte[RxSize];
                                        byte[] RxBufferCopy = new byte[RxSize];
                                        Array.Copy(FrameBuffer, RxBuffer, RxSize);
                                        Array.Copy(FrameBuffer, RxBufferCopy, RxSize);
                                        // The copy is rebuilt as STX, payload, ETX.
                                        RxBufferCopy = Append(RxBufferCopy, 0, this.m_STXCode);
                                        RxBufferCopy = Append(RxBufferCopy, GetTailIdx(RxBufferCopy), this.m_ETXCode);      // Queue 데이터로 넣어서 이미지의 수평,수직의 Press_Point가 겹치는 현상 방지.
                                        lock (m_QuFramePackets)
                                        {
                                            m_QuFramePackets.Enqueue(RxBuffer);                                                 // Frame 일반 데이터
                                            m_QuErrorCheckBytes.Enqueue(RxBufferCopy);                                          // STX, ETX를 포함한 Frame 데이터
                                        }
                                        // Frame 기반 수신 후, 핸들러 호출.
                                        if (EvtReceiveFrameCompletion != null)
                                        {
                                            m_ctrlInvoker.Invoke(UpdateDelegate);
                                        }
                                        RxSize = 0;                                                                             // 초기에 Byte FrameBuffer는 Flush 프로세스가 필요없음.
                                        break;
                                    }
                                    else if (Rx_Data == getSTXData)
                                    {
                                        // STX 위치를 포함할 것인지에 따라 파악!
                                        RxSize = -1;
                                    }
                                    else
                                    {
                                        FrameBuffer[RxSize] = Rx_Data;
                                    }
                                }
                            }
                        } while (m_bShutdown != true);      // m_nFrameBufferSize로 초기화하는 do-while문을 빠져 나감!.                        
                        m_ThreadEndEvent.Set();

                        break;                              // 이 조건문은 Default의 종료 부분이다.
                }
            }
            catch (Exception readEx) when (readEx is TimeoutException || m_bShutdown)
            {
                readEx.ToString();
                // A read that fails because StopRead closed the port ends the thread as the
                // shutdown timeout does. A timeout without shutdown also ends the thread, without
                // setting the end event.
                if (m_bShutdown)       // Send has been reset
                {
                    m_ThreadEndEvent.Set();
                    return;
                }
            }
        }

        /// <summary>
        /// Waits for the next byte of the framed reader. Under Mono a read with the infinite
        /// ReadTimeout is woken neither by a new timeout nor by Close, so the reader waits here
        /// and StopRead's shutdown ends the wait as the timeout would.
        /// </summary>
        private int ReadByteUntilShutdown()
        {
            while (m_serPortRaw.BytesToRead == 0)
            {
                if (m_bShutdown)
                    throw new TimeoutException();
                Thread.Sleep(5);
            }
            return m_serPortRaw.ReadByte();
        }

        /// <summary>
        /// STX Code를 scope(byte[] 끝에서 몇 바이트 떨어져 있는지의 수)으로 수신 Frame에 상대적 위치를 파악하여, Data영역을 확정지은 후, 제어신호를 삽입함.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="index"></param>
        /// <param name="input2"></param>
        /// <returns></returns>
        private byte[] Append(byte[] input, int index, byte input2)     // 사실 이함수에 대한 해석은 쉽지 않다!...주의 요망이다!.-------------> 기존 Buffer를 수신된 기준으로 새롭게 배열한다!.
        {
            int nNewLength = input.Length + 1;                                  // Array의 현재 Size에 1바이트 더함.
            byte[] NewInput = new byte[nNewLength];                             // 코드 발생기에서 HardCoding 상태에서 ETX를 버퍼의 맨 마지막에서 String 배열의 개수만큼 떨어져서 들어감.
            int nGetIndex;
            if (input.Length < index)
            {
                return null;
            }

            // Copies the bytes before the insertion point unchanged.
            for (nGetIndex = 0; nGetIndex < index; nGetIndex++)      // 만약, 수신된  STX가 2바이트 이면서 배열의 맨 위에 들어가 있을 경우!...
            {
                NewInput[nGetIndex] = input[nGetIndex];
            }
            NewInput[nGetIndex] = input2;
            // Bytes from index onward are read one position back, so nothing in the input is
            // dropped.
            nGetIndex = index + 1;
            for (; nGetIndex < nNewLength; nGetIndex++)
            {
                NewInput[nGetIndex] = input[nGetIndex - 1];
            }
            return NewInput;
        }

        /// <summary>
        /// 길이 byte[]길이는 확인할 필요가 없음!
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private int GetTailIdx(byte[] input)
        {
            return input.Length ;
        }

        // Checksum Error Frame 완성 할 때 쓰이는 문자열 배열의 원소들 각자 비교하는 FUNCTION -- 공개 주의!
        private bool compareArray(byte[] a, byte[] b, int BaseIdx, int size)
        {
            int index = 0;
            // A frame too short to hold the check code does not match it.
            if (BaseIdx < 0 || a.Length < BaseIdx + size)
                return false;
            for (int i = BaseIdx; i < BaseIdx + size; i++)
            {
                if (a[i] != b[index++])  // STX 이후의 Data Array Vales와 Gen Function Array Data Values의 대소 비교!
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// C#을 위한 유니코드를 아스키로 컨버팅할 때 사용하였습니다.
        /// </summary>
        /// <param name="strUnicode"></param>
        /// <returns></returns>
        public static byte[] UnicodeToAscii(String strUnicode)
        {
            int length = 0;

            byte[] stringChars = null;

            bool dummy = false;

            // The first call with a null buffer only returns the byte count needed. Code page 0 is
            // the system ANSI code page.
            length = WideCharToMultiByte(0, 0, strUnicode, strUnicode.Length, null, 0, IntPtr.Zero, out dummy);
            // The extra byte keeps a trailing zero after the converted text. For example, "AB"
            // gives {0x41,0x42,0x00}.
            stringChars = new byte[length + 1];

            length = WideCharToMultiByte(0, 0, strUnicode, strUnicode.Length, stringChars, length, IntPtr.Zero, out dummy);

            return stringChars;
        }

        /// <summary>
        /// C#을 위한 유니코드를 아스키로 컨버팅할 때 사용하였습니다.
        /// </summary>
        /// <param name="byAsciiCode"></param>
        /// <returns></returns>
        public static string AsciiToUnicode(byte[] byAsciiCode)
        {
            string straAsciiToUnicode = null;

            int nLength = byAsciiCode.Length;

            // The capacity of two characters per input byte is also the count passed as the output
            // limit.
            StringBuilder objString = new StringBuilder(nLength * 2);

            // Code page 0 is the system ANSI code page. Flag 1 is MB_PRECOMPOSED.
            MultiByteToWideChar(0, 1, byAsciiCode, byAsciiCode.Length, objString, objString.Capacity);

            straAsciiToUnicode = objString.ToString();

            return straAsciiToUnicode;
        }

        /// <summary>
        /// Dispose() Mathod..
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // As in the finalizer: a running reader is stopped, which also closes the port.
                if (m_bIsReadStart == true)
                    this.StopRead();
                else if (m_serPortRaw.IsOpen == true)
                    m_serPortRaw.Close();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
