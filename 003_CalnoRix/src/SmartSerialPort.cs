using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace CalnoRix
{
    /// <summary>
    /// 지원 형식
    /// Checksum8(Binary, ASCII, Unicode) -> Form 1
    /// Checksum16(Binary, ASCII, Unicode) -> Form 1
    /// CRC16(Binary, ASCII, Unicode) -> Form 1
    /// CRC32(Binary, ASCII, Unicode) -> Form 1
    /// Frame : STX_Data_ETX
    /// Frame : Data_ETX
    /// Frame : STX_Data
    /// None Frame : Only Data
    /// Read / Write Data : Binary
    /// Read / Write String : ASCII, Unicode
    /// </summary>
    public class SmartSerialPort : System.ComponentModel.Component
    {
        /* 접점 이벤트 핸들러 */
        public delegate void ReceiveDataHandler();
        public event ReceiveDataHandler OnReadQueueEvent;

        public enum BAUDRATE : int
        {
            _110bps = 110, /* 110 bps */
            _300bps = 300, /* 300 bps */
            _600bps = 600, /* 600 bps */
            _1200bps = 1200, /* 1200 bps */
            _2400bps = 2400, /* 2400 bps */
            _4800bps = 4800, /* 4800 bps */
            _9600bps = 9600, /* 9600 bps */
            _14400bps = 14400, /* 14400 bps */
            _19200bps = 19200, /* 19200 bps */
            _38400bps = 38400, /* 38400 bps */
            _56000bps = 56000, /* 56000 bps */
            _57600bps = 57600, /* 57600 bps */
            _115200bps = 115200 /* 115200 bps */
        };
        public enum COMPORTNO : byte
        {
            COM1 = 1, /* Serial Port 1 */
            COM2 = 2, /* Serial Port 2 */
            COM3 = 3, /* Serial Port 3 */
            COM4 = 4, /* Serial Port 4 */
            COM7 = 7 /* Serial Port 7 */
        };

        /* 오류 검출 종류 */
        public enum ERRORCHECK : byte
        {
            NONE = 0, /* 오류 검출 없음 */
            CHECKSUM8 = 1, /* CHECKSUM8 */
            CHECKSUM16 = 2, /* CHECKSUM16 */
            CRC16 = 3, /* CRC16 */
            CRC32 = 4 /* CRC32 */
        }
        /* 오류 검출 코드 타입 */
        public enum ERRORCHECKCODETYPES : byte
        {
            BINARY = 0, /* BINARY */
            ASCIICODE = 1, /* ASCII CODE */
            UNICODE = 2 /* UNICODE */
        }

        /* 오류 코드 위치 */
        public enum ERRORCODELOCATION : byte
        {
            HEADER = 0, /* HEADER */
            TAIL = 1 /* TAIL */
        }

        /* 전송 프레임 분리 */
        public enum FRAMESEPARATIONTYPES : byte
        {
            STXANDETX = 0, /* STX_Data_ETX */
            ETXONLY = 1, /* Data_ETX */
            NONEFRAME_READTIMEOUT = 2 ,/* No Frame / ReadTimeout*/
            STXONLY = 3 /* STX_Data */
        }

        /* CODETYPE */
        public enum CODETYPES : byte
        {
            ASCIICODE = 0, /* ASCII CODE */
            UNICODE = 1 /* UNICODE */
        }

        /* 전송 프레임 읽기 결과 */
        public enum FRAMEDATAREADSTATUS : byte
        {
            EMPTY = 0, /* NO DATA */
            VALIDDATA = 1, /* VALID DATA */ 
            FAILDATA  = 2 /* OVERFLOW OR ERROR CODE FAIL */
        }

        /* 수신 검출 타입 */
        public enum RECEIVEDETECTTYPE : byte
        {
            EVENT_QUEUE = 0, /* Receive Event - Queue Add */
            POLLING_NONEQUEUE = 1 /* 수신 쓰레드 없이 직접 읽기 */
        };

        private System.ComponentModel.IContainer components = null;

        // 시리얼포트 쓰레드
        private System.IO.Ports.SerialPort serialPort1;
        private System.Threading.Thread sPortThread;

        //프레임 분리 STX, ETX CODE
        private byte STX_CODE;
        private byte ETX_CODE;
        /// <summary>
        /// When set, these must hold at least two bytes. Only the first two are used, and they
        /// replace STX_CODE in STXONLY mode.
        /// </summary>
        private byte[] STX_CODES;//2 Bytes
        /// <summary>
        /// When set, these must hold at least two bytes. Only the first two are used, and they
        /// replace ETX_CODE in ETXONLY mode.
        /// </summary>
        private byte[] ETX_CODES;//2 Bytes

        /* serial port buffer size */
        private uint FRAME_BUFFER_SIZE;
        
		private FRAMESEPARATIONTYPES FRAME_SEPARATION_TYPE;
        private bool receiveFrameDebugMode;

        /* 시리얼포트 정보 */
        private COMPORTNO comPortNo;
        private BAUDRATE baudRate;

        // 오류 검출 코드 정보
        private ERRORCHECK errorCheckMode;
        private ERRORCHECKCODETYPES errorCheckCodeType;
        private ERRORCODELOCATION errorCode_Location;
        /* 오류검출 코드 : strHeader.Length */
        private int ErrorCodeHeaderOffset;
        /* 오류검출 코드 : strTail.Length */
        private int ErrorCodeTailOffset;

        Crc16 crc16gen;
        Crc32 crc32gen;

        //데이터 읽기 수신 Queue
        private Queue<byte[]> receivedDataBuffer;
        private bool bStopReadThread;//프레임 읽기 쓰레드 종료 여부 변수
        private bool isReadStart;//프레임 읽기 쓰레드 실행 시작 변수

        private RECEIVEDETECTTYPE receiveDetect = RECEIVEDETECTTYPE.EVENT_QUEUE;

        private System.Windows.Forms.Control invokedControl;

        private bool rs485SoftwareDetection = false;

        /// <summary>
        /// This holds the start code that ended the previous STXONLY frame: one byte, or two when
        /// STX_CODES is set. It is null when no start code is waiting.
        /// </summary>
        private byte[] nline;//다음 프레임의 시작 코드 보관

        /* COM1, 9600bps, STX 0x02, ETX 0x03, 프레임 버퍼 200 */
        public SmartSerialPort()
        {
            serialPort1 = new System.IO.Ports.SerialPort();
            receivedDataBuffer = new Queue<byte[]>();
            crc16gen = new Crc16();
            crc32gen = new Crc32();
            // Invoke needs a window handle, made here on the thread that creates the component.
            invokedControl = new System.Windows.Forms.Control();
            invokedControl.CreateControl();
            InitializeComponent();
            PortNo = COMPORTNO.COM1;
            Baud_Rate = BAUDRATE._9600bps;
            STX_CODE = 0x02;
            ETX_CODE = 0x03;
            FRAME_BUFFER_SIZE = 200;
        }

        #region Component Designer generated code

		/// <summary>
		/// Component 개체를 제거할 때 생성기에서 사용합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Close stops the receive thread in EVENT_QUEUE mode and closes the port.
				if (serialPort1.IsOpen)
					this.Close();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion

        /* 수신 프레임 디버그 모드 */
        public bool ReceiveFrameDebugMode
        {
            get
            {
                return receiveFrameDebugMode;
            }
            set
            {
                receiveFrameDebugMode = value;
            }

        }
        /* 수신 검출 타입 */
        public RECEIVEDETECTTYPE ReceiveDetect
        {
            get
            {
                return this.receiveDetect;
            }
            set
            {
                receiveDetect = value;
            }
        }

        /* Raw Serial Port Instance */
        public System.IO.Ports.SerialPort RawSerialPort
        {
            get { return serialPort1; }
            set { serialPort1 = value; }
        }

        /* 시리얼 포트 번호 */
        public COMPORTNO PortNo
        {
            get
            {
                return comPortNo;
            }
            set
            {
                comPortNo = value;
                // The number is written in decimal after "COM", so COM3 becomes "COM3".
                serialPort1.PortName = string.Format("COM{0:D}", Convert.ToInt16(comPortNo));
            }
        }

        /* 시리얼 포트 통신 속도 */
        public BAUDRATE Baud_Rate
        {
            get
            {
                return baudRate;
            }
            set
            {
                baudRate = value;
                // The enum value is the bit rate itself, so _9600bps sets 9600.
                serialPort1.BaudRate = Convert.ToInt32(baudRate);
            }
        }

        /* 시리얼 포트 상태 */
        public bool IsOpen
        {
            get { return serialPort1.IsOpen; }
        }

        /* 시리얼 포트 버퍼 크기 */
        public uint FrameBufferSize
        {
            get
            {
                return FRAME_BUFFER_SIZE;
            }
            set
            {
                FRAME_BUFFER_SIZE = value;
            }
        }

        /* STX_CODE */
        public byte STXCode
        {
            get
            {
                return STX_CODE;
            }
            set
            {
                STX_CODE = value;
            }
        }
        /* STX_CODES */
        public byte[] STXCodes
        {
            get
            {
                return STX_CODES;
            }
            set
            {
                STX_CODES = value;
            }
        }
        /* ETX_CODE */
        public byte ETXCode
        {
            get
            {
                return ETX_CODE;
            }
            set
            {
                ETX_CODE = value;
            }
        }
        /* ETX_CODES */
        public byte[] ETXCodes
        {
            get
            {
                return ETX_CODES;
            }
            set
            {
                ETX_CODES = value;
            }
        }

        /* 시리얼 포트 읽기 타임아웃  */
        public int ReadTimeout
        {
            get
            {
                return serialPort1.ReadTimeout;
            }
            set
            {
                serialPort1.ReadTimeout = value;
            }
        }
        /* 오류검출 코드 : strHeader.Length */
        public int HeadErrorCodeOffset
        {
            get
            {
                return this.ErrorCodeHeaderOffset;
            }
            set
            {
                ErrorCodeHeaderOffset = value;
            }
        }
        /* 오류검출 코드 : strTail.Length */
        public int TailErrorCodeOffset
        {
            get
            {
                return this.ErrorCodeTailOffset;
            }
            set
            {
                ErrorCodeTailOffset = value;
            }
        }

        /* 오류 검출 종류 */
        public ERRORCHECK ErrorCheckMode
        {
            get
            {
                return this.errorCheckMode;
            }
            set
            {
                this.errorCheckMode = value;
            }
        }

        /* 오류 검출 코드 타입 */
        public ERRORCHECKCODETYPES ErrorCheckCodeType
        {
            get
            {
                return this.errorCheckCodeType;
            }
            set
            {
                this.errorCheckCodeType = value;
            }
        }

        /* 오류 검출 코드위치 */
        public ERRORCODELOCATION ErrorCode_Location
        {
            get
            {
                return this.errorCode_Location;
            }
            set
            {
                this.errorCode_Location = value;
            }
        }

        /* 전송 프레임 분리 */
        public FRAMESEPARATIONTYPES FrameSeparationType
        {
            get
            {
                return this.FRAME_SEPARATION_TYPE;
            }
            set
            {
                this.FRAME_SEPARATION_TYPE = value;
            }
        }
		
        public bool IsReadStart
        {
            get
            {
                return this.isReadStart;
            }
        }
        
        public bool RS485SoftwareDetection
        {
            get
            {
                return this.rs485SoftwareDetection;
            }
            set
            {
                this.rs485SoftwareDetection = value;
                // RTS is turned on whichever value is set. The flag itself only controls whether
                // leading 0x00 bytes are skipped at the start of each read.
                this.serialPort1.RtsEnable = true;
            }
        }

        /// <summary>
        /// 8bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte</returns>
        public byte GetCheckSum8Gen(byte[] rawData, int iStart, int iLength)
        {
            byte CheckSum8Code = 0;

            try
            {
                // iLength is an exclusive end index, not a count, so the loop sums rawData[iStart]
                // up to rawData[iLength-1].
                for (int i = iStart; i < iLength; i++)
                {
                    unchecked
                    {
                        // The sum wraps modulo 256. Adding 0xF0 and 0x20 gives 0x10.
                        CheckSum8Code += rawData[i];//바이트 연산
                    }
                }
            }
            catch (Exception)
            {
                // An index outside the array throws inside the loop, and the whole sum is then
                // reported as 0.
                return 0;
            }

            return CheckSum8Code;

        }

        /// <summary>
        /// 8bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte</returns>
        public byte GetCheckSum8Gen(byte[] rawData)
        {
            return GetCheckSum8Gen(rawData, 0, rawData.Length);
        }
        /// <summary>
        /// 8bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte or CHECK SUM ASCII CODE 2 Byte or CHECK SUM UNICODE CODE 4 Byte </returns>
        public byte[] GetCheckSum8Gen(byte[] rawData, CODETYPES eCode)
        {
            return GetCheckSum8Gen(rawData, 0, rawData.Length, eCode);
        }
        /// <summary>
        /// 8bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte or CHECK SUM ASCII CODE 2 Byte or CHECK SUM UNICODE CODE 4 Byte </returns>
        public byte[] GetCheckSum8Gen(byte[] rawData, int iStart, int iLength,CODETYPES eCode)
        {
            byte[] chksumData;
            byte chkSum;
            String strChkSum;

            chkSum = GetCheckSum8Gen(rawData, iStart, iLength);
            // The text form is two uppercase hex digits. A sum of 0x3C becomes "3C", which is 0x33
            // 0x43 in ASCII, or 0x33 0x00 0x43 0x00 in Unicode (UTF-16 little-endian).
            strChkSum = String.Format("{0:X2}", chkSum);

            if (eCode == CODETYPES.ASCIICODE)
            {   
                chksumData = new byte[2];
                chksumData = System.Text.Encoding.ASCII.GetBytes(strChkSum);
            }
            else
            {
                chksumData = new byte[4];
                chksumData = System.Text.Encoding.Unicode.GetBytes(strChkSum);
            }
            return chksumData;
        }

        /// <summary>
        /// 16bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte</returns>
        public ushort GetCheckSum16Gen(byte[] rawData, int iStart, int iLength)
        {
            ushort CheckSum16Code = 0;

            try
            {
                // As in the 8-bit version, iLength is an exclusive end index.
                for (int i = iStart; i < iLength; i++)
                {
                    unchecked
                    {
                        // Each byte is added as an unsigned value and the total wraps modulo
                        // 65536, so 0xFFFF plus 0x02 gives 0x0001.
                        CheckSum16Code += rawData[i];//바이트 연산
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }

            return CheckSum16Code;

        }
        /// <summary>
        /// 16bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte</returns>
        public ushort GetCheckSum16Gen(byte[] rawData)
        {
            return GetCheckSum16Gen(rawData, 0, rawData.Length);
        }
        /// <summary>
        /// 16bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte or CHECK SUM ASCII CODE 2 Byte or CHECK SUM UNICODE CODE 4 Byte </returns>
        public byte[] GetCheckSum16Gen(byte[] rawData,CODETYPES eCode)
        {
            return GetCheckSum16Gen(rawData, 0, rawData.Length,eCode);
        }
        /// <summary>
        /// 16bit Check Sum Binary, ASCII, Unicode
        /// Check Sum Calculate
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CHECK SUM BINARY CODE 8 Byte or CHECK SUM ASCII CODE 2 Byte or CHECK SUM UNICODE CODE 4 Byte </returns>
        public byte[] GetCheckSum16Gen(byte[] rawData, int iStart, int iLength, CODETYPES eCode)
        {
            byte[] chksumData;
            ushort chkSum;
            String strChkSum;

            chkSum = GetCheckSum16Gen(rawData, iStart, iLength);
            // Four uppercase hex digits: 0x0A1B becomes "0A1B". That is 4 bytes in ASCII and 8 in
            // Unicode.
            strChkSum = String.Format("{0:X4}", chkSum);

            if (eCode == CODETYPES.ASCIICODE)
            {
                chksumData = new byte[4];
                chksumData = System.Text.Encoding.ASCII.GetBytes(strChkSum);
            }
            else
            {
                chksumData = new byte[8];
                chksumData = System.Text.Encoding.Unicode.GetBytes(strChkSum);
            }
            return chksumData;
        }


        /// <summary>
        /// 16bit CRC16 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source data</param>
        /// <returns>CRC16 Binary Code 2 Byte</returns>
        public ushort GetCRC16Gen(byte[] rawData)
        {
            return crc16gen.ComputeChecksum(rawData);
        }

        /// <summary>
        /// 16bit CRC16 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <returns>CRC16 Binary Code 2 Byte</returns>
        public ushort GetCRC16Gen(byte[] rawData, int iStart, int iLength)
        {
            return crc16gen.ComputeChecksum(rawData, iStart, iLength);
        }
        /// <summary>
        /// 16bit CRC16 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CRC16 BINARY CODE 2 Byte or ASCII CODE 4 Byte or UNICODE CODE 8 Byte</returns>
        public byte[] GetCRC16Gen(byte[] rawData, CODETYPES eCode)
        {
            return GetCRC16Gen(rawData, 0, rawData.Length,eCode);
        }
        /// <summary>
        /// 16bit CRC16 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Last of the part of an Array</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CRC16 BINARY CODE 2 Byte or ASCII CODE 4 Byte or UNICODE CODE 8 Byte</returns>
        public byte[] GetCRC16Gen(byte[] rawData, int iStart, int iLength, CODETYPES eCode)
        {
            byte[] chksumData;
            ushort CRC16;
            String strCRC16;

            CRC16 = crc16gen.ComputeChecksum(rawData, iStart, iLength);
            strCRC16 = String.Format("{0:X4}", CRC16);

            if (eCode == CODETYPES.ASCIICODE)
            {
                chksumData = new byte[4];
                chksumData = System.Text.Encoding.ASCII.GetBytes(strCRC16);
            }
            else
            {
                chksumData = new byte[8];
                chksumData = System.Text.Encoding.Unicode.GetBytes(strCRC16);
            }
            return chksumData;

        }


        /// <summary>
        /// 32bit CRC32 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source data</param>
        /// <returns>CRC32 Binary Code 4 Byte</returns>
        public uint GetCRC32Gen(byte[] rawData)
        {
            return crc32gen.CalcCRC32(rawData);
        }

        /// <summary>
        /// 32bit CRC32 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Length of the part of an Array</param>
        /// <returns>CRC32 Binary Code 4 Byte</returns>
        public uint GetCRC32Gen(byte[] rawData, int iStart, int iLength)
        {
            return crc32gen.CalcCRC32(0, rawData, iStart, iLength);
        }

        /// <summary>
        /// 32bit CRC32 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CRC32 BINARY CODE 4 Byte or ASCII CODE 8 Byte or UNICODE CODE 16 Byte</returns>
        public byte[] GetCRC32Gen(byte[] rawData, CODETYPES eCode)
        { 
            return GetCRC32Gen(rawData, 0, rawData.Length,eCode);
        }
        /// <summary>
        /// 32bit CRC32 Binary, ASCII, Unicode
        /// </summary>
        /// <param name="rawData">Source Data</param>
        /// <param name="iStart">Start of the part of an Array</param>
        /// <param name="iLength">Length of the part of an Array</param>
        /// <param name="eCode">Sum Data Code Type</param>
        /// <returns>CRC32 BINARY CODE 4 Byte or ASCII CODE 8 Byte or UNICODE CODE 16 Byte</returns>
        public byte[] GetCRC32Gen(byte[] rawData, int iStart, int iLength, CODETYPES eCode)
        {
            byte[] chksumData;
            uint CRC32;
            String strCRC32;

            CRC32 = crc32gen.CalcCRC32(0, rawData, iStart, iLength);
            // Eight uppercase hex digits, giving 8 bytes in ASCII and 16 in Unicode.
            strCRC32 = String.Format("{0:X8}", CRC32);

            if (eCode == CODETYPES.ASCIICODE)
            {
                chksumData = new byte[8];
                chksumData = System.Text.Encoding.ASCII.GetBytes(strCRC32);
            }
            else
            {
                chksumData = new byte[16];
                chksumData = System.Text.Encoding.Unicode.GetBytes(strCRC32);
            }
            return chksumData;
        }

        /* RS485 : 앞부분의 0x00 바이트를 건너뛰고 1바이트 읽기 */
        private int ReceiveNextPacket()
        {
            // The read timeout is dropped to 10 ms while leading 0x00 bytes are skipped. The
            // caller's timeout is put back on both the timeout path and the normal path.
            int iDataByte = -1;
            int iReadTimeout = serialPort1.ReadTimeout;

            serialPort1.ReadTimeout = 10;

            for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
            {
                try
                {
                    iDataByte = Convert.ToByte(serialPort1.ReadByte());
                }
                catch (Exception e) when (e is TimeoutException || bStopReadThread == true)
                {
                    serialPort1.ReadTimeout = iReadTimeout;
                    return -1;
                }

                // The first non-zero byte is returned. If FRAME_BUFFER_SIZE reads in a row are all
                // 0x00, the result is 0.
                if (iDataByte != 0x00)
                    break;
            }

            serialPort1.ReadTimeout = iReadTimeout;
            return iDataByte;
        }

        /* 시리얼 포트 수신 함수 */
        private int ReceivefromSerial(int iRD)
        {
            byte iDataByte;

            // Only the first byte of a read sequence (iRD 0) goes through the zero-skipping read.
            // The bytes after it are read one by one with the port's own timeout.
            if (rs485SoftwareDetection == true && iRD == 0)
            {
                return ReceiveNextPacket(); //앞부분 0x00 제거 후 읽기
            }

            // Mono's Close does not wake a ReadByte that waits with no timeout, so such a read
            // waits here for a byte while the receive thread is not stopped.
            while (serialPort1.ReadTimeout == SerialPort.InfiniteTimeout && serialPort1.BytesToRead == 0)
            {
                if (bStopReadThread == true)
                    return -1;
                Thread.Sleep(1);
            }

            try
            {
                /* 1 바이트 읽기 */
                iDataByte = Convert.ToByte(serialPort1.ReadByte());
            }
            catch (Exception e) when (e is TimeoutException || bStopReadThread == true) //1바이트 수신 중 Timeout이 발생되거나 Close가 포트를 닫으면
            {
                /*수신 종료 : 예외사항 */
                return -1;
            }

            /* 수신 종료 : 정상적인 */
            return iDataByte;

        }

        /* STX, ETX로 구분 데이터 수신 */
        private byte[] nextLineWithSTXETX(out bool bSuccess)
        {
            int iDataByte;

            List<byte> lStringStream = new List<byte>();

            bSuccess = false;

            // Bytes before STX_CODE are dropped, and each dropped byte uses up one turn of this
            // outer loop. With FRAME_BUFFER_SIZE 0 nothing is read and an empty, failed frame is
            // returned.
            for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
            {
                /* STX */
                iDataByte = this.ReceivefromSerial(iRD);
                // On a timeout the bytes read so far are returned with bSuccess false, so callers
                // must check the flag before using the array.
                if (iDataByte == -1)
                {
                    bSuccess = false; /*Time out*/
                    return lStringStream.ToArray();
                }

                if (iDataByte != this.STX_CODE)
                    continue;

                /* data frame + ETX */
                for (int i = 0; i < this.FRAME_BUFFER_SIZE; i++)
                {
                    // Passing i + 1 keeps every byte after STX, a 0x00 included, out of the
                    // zero-skipping read when RS485SoftwareDetection is on.
                    iDataByte = this.ReceivefromSerial(i + 1);
                    if (iDataByte == -1)
                    {
                        bSuccess = false;
                        return lStringStream.ToArray();
                    }

                    if (iDataByte == this.ETX_CODE)
                    {
                        // STX and ETX are added back only in debug mode. Otherwise only the bytes
                        // between them are returned.
                        if (this.receiveFrameDebugMode == true)
                        {
                            lStringStream.Insert(0, this.STX_CODE);
                            lStringStream.Add((byte)iDataByte);
                        }
                        bSuccess = true;
                        return lStringStream.ToArray();
                    }

                    lStringStream.Add((byte)iDataByte);
                }
            }

            /* buffer overflow */
            bSuccess = false;
            return lStringStream.ToArray();
        }

        /* ETX로만 구분 데이터 수신 */
        private byte[] nextLineWithETX(out bool bSuccess)
        {
            int iDataByte;

            List<byte> lStringStream = new List<byte>();

            bSuccess = false;

            // With ETX_CODES null a single ETX_CODE ends the frame. Otherwise the two-byte code in
            // ETX_CODES ends it.
            if (this.ETX_CODES == null)
            {
                for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
                {
                    /* 수신 설정 */
                    iDataByte = this.ReceivefromSerial(iRD);

                    if (iDataByte == -1)
                    {
                        bSuccess = false;
                        return lStringStream.ToArray();
                    }

                    if (iDataByte == this.ETX_CODE)
                    {
                        if (this.receiveFrameDebugMode == true)
                        {
                            lStringStream.Add((byte)iDataByte);
                        }
                        bSuccess = true;
                        return lStringStream.ToArray();
                    }

                    lStringStream.Add((byte)iDataByte);
                }
                /* buffer overflow */
                bSuccess = false;
                return lStringStream.ToArray();
            }

            /* 2중 ETX CODE Frame 구현 */
            for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
            {
                /* 수신 설정 */
                iDataByte = this.ReceivefromSerial(iRD);

                if (iDataByte == -1)
                {
                    bSuccess = false;
                    return lStringStream.ToArray();
                }

                // Every byte read is stored before the next one is checked, so
                // lStringStream[iRD-1] is always the byte just before iDataByte. The frame ends
                // only when that pair equals ETX_CODES[0] then ETX_CODES[1].
                if (iRD >= 1 && lStringStream[iRD - 1] == this.ETX_CODES[0] && iDataByte == this.ETX_CODES[1])
                {
                    if (this.receiveFrameDebugMode == true)
                    {
                        lStringStream.Add((byte)iDataByte);
                    }
                    else/* 마지막은 자른다. */
                    {
                        // The first end byte is already in the list. It is removed here so the
                        // data returns without either end byte, while debug mode keeps both.
                        lStringStream.RemoveAt(lStringStream.Count - 1);
                    }

                    bSuccess = true;
                    return lStringStream.ToArray();
                }

                lStringStream.Add((byte)iDataByte);
            }
            /* buffer overflow */
            bSuccess = false;
            return lStringStream.ToArray();
        }

        /* Timeout으로만 구분 데이터 수신 */
        private byte[] nextLineReadTimeout()
        {
            int iDataByte;

            List<byte> lStringStream = new List<byte>();

            // Without frame codes a frame ends at the first read timeout, or after
            // FRAME_BUFFER_SIZE bytes. No success flag is given, and nothing received comes back
            // as an empty array.
            for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
            {
                iDataByte = this.ReceivefromSerial(iRD);

                if (iDataByte == -1)
                {
                    return lStringStream.ToArray();
                }

                lStringStream.Add((byte)iDataByte);
            }

            return lStringStream.ToArray();
        }
        
        /* STX로만 구분 데이터 수신 */
        private byte[] nextLineWithSTX(out bool bSuccess)
        {
            int iDataByte;
            int iReadTimeout;

            List<byte> lStringStream = new List<byte>();

            bSuccess = false;
            iReadTimeout = serialPort1.ReadTimeout;

            if (this.STX_CODES == null)
            {
                // nline holds the STX that ended the previous frame. When it is present, the
                // search for a start code is skipped because that byte was already taken off the
                // port.
                if (this.nline != null)
                {
                    /* 이전 프레임에서 수신한 STX */
                    if (this.receiveFrameDebugMode == true)
                        lStringStream.Add(this.nline[0]);

                    this.nline = null;
                }
                else
                {
                    /* STX 검색 */
                    for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
                    {
                        // The search always passes 0, so each byte read while searching goes
                        // through the zero-skipping read when RS485SoftwareDetection is on.
                        iDataByte = this.ReceivefromSerial(0);

                        if (iDataByte == -1)
                        {
                            bSuccess = false;
                            return lStringStream.ToArray();
                        }

                        if (iDataByte == this.STX_CODE)
                        {
                            if (this.receiveFrameDebugMode == true)
                                lStringStream.Add((byte)iDataByte);
                            break;
                        }
                    }
                }

                // The search can run through ReceiveNextPacket, which changes the timeout for a
                // moment. The value saved on entry is set again before data is read.
                serialPort1.ReadTimeout = iReadTimeout;

                /* 다음 STX 까지 데이터 수신 */
                for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
                {
                    // As after STX in STX_ETX framing, data bytes skip no 0x00.
                    iDataByte = this.ReceivefromSerial(iRD + 1);

                    if (iDataByte == -1)
                    {
                        // A timeout before any data byte is a failed read. After at least one byte
                        // it ends the frame normally, since only a start code or silence can end
                        // an STXONLY frame.
                        if (iRD == 0)
                        {
                            bSuccess = false;
                        }
                        else
                        {
                            /* 타임아웃으로 프레임 종료 */
                            bSuccess = true;
                        }
                        return lStringStream.ToArray();
                    }

                    // The next STX ends this frame and is kept in nline as the start of the
                    // following one, so it is not lost.
                    if (iDataByte == this.STX_CODE)
                    {
                        this.nline = new byte[1];
                        this.nline[0] = (byte)iDataByte;
                        bSuccess = true;
                        return lStringStream.ToArray();
                    }

                    lStringStream.Add((byte)iDataByte);
                }
                /* buffer overflow */
                bSuccess = false;
                return lStringStream.ToArray();
            }

            /* 2중 STX CODE Frame 구현, Data Frame 내 strSTX 와 STXCodes의 charSTX 짝을 맞춤 */
            bool STXCodesMode = false;
            if (this.nline != null)
            {
                /* 이전 프레임에서 수신한 STX CODES */
                this.nline = null;
            }
            else
            {
                for (int i = 0; i < this.FRAME_BUFFER_SIZE; i++)
                {
                    iDataByte = this.ReceivefromSerial(0);

                    if (iDataByte == -1)
                    {
                        bSuccess = false;
                        return lStringStream.ToArray();
                    }

                    // The start of a two-byte code is found only when STX_CODES[0] is directly
                    // followed by STX_CODES[1]. Any other byte after the first code byte cancels
                    // the match.
                    if (STXCodesMode == true && iDataByte == this.STX_CODES[1])
                        break;

                    if (iDataByte == this.STX_CODES[0])
                        STXCodesMode = true;
                    else if (STXCodesMode == true && iDataByte != this.STX_CODES[1])
                        STXCodesMode = false;
                }
            }

            if (this.receiveFrameDebugMode == true)
            {
                lStringStream.Add(this.STX_CODES[0]);
                lStringStream.Add(this.STX_CODES[1]);
            }

            serialPort1.ReadTimeout = iReadTimeout;
            STXCodesMode = false;

            /* 다음 STX CODES 까지 데이터 수신 */
            for (int iRD = 0; iRD < this.FRAME_BUFFER_SIZE; iRD++)
            {
                iDataByte = this.ReceivefromSerial(iRD + 1);

                if (iDataByte == -1)
                {
                    if (iRD == 0)
                    {
                        bSuccess = false;
                        return lStringStream.ToArray();
                    }

                    /* 타임아웃으로 프레임 종료 */
                    if (STXCodesMode == true)
                        lStringStream.Add(this.nline[0]);
                    this.nline = null;

                    bSuccess = true;
                    return lStringStream.ToArray();
                }

                // The two-byte start of the next frame ends this one. Its bytes stay in nline so
                // the next call skips the search.
                if (STXCodesMode == true && iDataByte == this.STX_CODES[1])
                {
                    this.nline[1] = (byte)iDataByte;
                    bSuccess = true;
                    return lStringStream.ToArray();
                }

                // A first code byte is held back in nline[0] until the next byte shows whether it
                // starts a real code. A repeated first byte sends the earlier one into the data.
                if (iDataByte == this.STX_CODES[0])
                {
                    if (STXCodesMode == true)
                    {
                        lStringStream.Add(this.nline[0]);
                    }
                    else
                    {
                        STXCodesMode = true;
                        this.nline = new byte[2];
                        this.nline[0] = (byte)iDataByte;
                    }
                    continue;
                }

                // The held first code byte was not followed by the second one, so it belongs to
                // the data and is written out ahead of the current byte.
                if (STXCodesMode == true)
                {
                    STXCodesMode = false;
                    lStringStream.Add(this.nline[0]);
                }

                lStringStream.Add((byte)iDataByte);
                this.nline = null;
            }
            /* buffer overflow */
            bSuccess = false;
            return lStringStream.ToArray();
        }

        /* 프레임 분리 방식에 따라 수신 */
        private byte[] nextLine(out bool bSuccess)
        {
            // NONEFRAME_READTIMEOUT has no case of its own and is read here as STX_ETX. Frames
            // without codes are read through nextLineReadTimeout by ReadNoneFrame and by the
            // no-queue thread.
            switch (this.FRAME_SEPARATION_TYPE)
            {
                case FRAMESEPARATIONTYPES.ETXONLY:
                    return this.nextLineWithETX(out bSuccess);
                case FRAMESEPARATIONTYPES.STXONLY:
                    return this.nextLineWithSTX(out bSuccess);
                default:
                    return this.nextLineWithSTXETX(out bSuccess);
            }
        }

        /* 오류검출 코드 바이트 수 */
        private int GetErrorCodeLength()
        {
            // The sizes match what CheckErrorCode produces. The ASCII form doubles the binary size
            // because each byte becomes two hex digits, and Unicode doubles it again because each
            // digit takes two bytes.
            int ErrorCodeLen = 0; //ErrorCodeLen 오류검출코드 바이트 

            switch (this.ErrorCheckMode)
            {
                case ERRORCHECK.CHECKSUM8:
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            ErrorCodeLen = 1;
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            ErrorCodeLen = 2;
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            ErrorCodeLen = 4;
                            break;
                    }
                    break;
                case ERRORCHECK.CHECKSUM16:
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            ErrorCodeLen = 2;
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            ErrorCodeLen = 4;
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            ErrorCodeLen = 8;
                            break;
                    }
                    break;
                case ERRORCHECK.CRC16:
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            ErrorCodeLen = 2;
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            ErrorCodeLen = 4;
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            ErrorCodeLen = 8;
                            break;
                    }
                    break;
                case ERRORCHECK.CRC32:
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            ErrorCodeLen = 4;
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            ErrorCodeLen = 8;
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            ErrorCodeLen = 16;
                            break;
                    }
                    break;

                // ERRORCHECK.NONE gives 0, which VerifyFrame treats as "no check" and which makes
                // CheckErrorCode return null.
                default:
                    ErrorCodeLen = 0;
                    break;
            }

            return ErrorCodeLen;
        }

        /* 두 바이트열 비교 */
        private bool CompareBytes(byte[] first, byte[] second)
        {
            // A null first array never matches. The length check comes before the byte-by-byte
            // loop, so arrays of different length fail without indexing.
            if (first == null)
                return false;

            if (first.Length != second.Length)
                return false;

            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                    return false;
            }

            return true;
        }

        /* 수신 프레임의 오류검출 코드 확인 */
        private byte[] VerifyFrame(byte[] packet, out FRAMEDATAREADSTATUS status)
        {
            int ErrorCodeLen = GetErrorCodeLength();
            int headerLen = 0, tailLen = 0, dataLen;
            byte[] receivedCode, data;

            if (ErrorCodeLen == 0)
            {
                status = FRAMEDATAREADSTATUS.VALIDDATA;
                return packet;
            }

            /* 디버그 모드 : 프레임 코드 포함 */
            if (this.receiveFrameDebugMode == true)
            {
                switch (this.FRAME_SEPARATION_TYPE)
                {
                    case FRAMESEPARATIONTYPES.STXANDETX:
                        headerLen = 1;
                        tailLen = 1;
                        break;
                    case FRAMESEPARATIONTYPES.STXONLY:
                        headerLen = (this.STX_CODES == null) ? 1 : 2;
                        break;
                    case FRAMESEPARATIONTYPES.ETXONLY:
                        tailLen = (this.ETX_CODES == null) ? 1 : 2;
                        // In debug mode the received packet still holds its frame codes, so they
                        // are counted here and stepped over before the error code and data are cut
                        // out. For example, with STXANDETX, a tail CRC16 in binary form and an
                        // 8-byte packet, headerLen is 1 and tailLen is 1+2=3. That gives dataLen
                        // 4, with the code read from packet[5] and packet[6].
                        break;
                }
            }

            receivedCode = new byte[ErrorCodeLen];
            // A packet shorter than the error code plus the frame codes counted above cannot hold
            // one, so it is reported as FAILDATA and handed back unchanged.
            if (receivedCode.Length > packet.Length - (headerLen + tailLen))
            {
                status = FRAMEDATAREADSTATUS.FAILDATA;
                return packet;
            }

            if (this.errorCode_Location == ERRORCODELOCATION.HEADER)
            {
                for (int i = 0; i < ErrorCodeLen; i++)
                    receivedCode[i] = packet[headerLen + i];

                headerLen += ErrorCodeLen;
                dataLen = packet.Length - (headerLen + tailLen);
            }
            else
            {
                tailLen += ErrorCodeLen;
                dataLen = packet.Length - (headerLen + tailLen);

                for (int i = 0; i < ErrorCodeLen; i++)
                    receivedCode[i] = packet[headerLen + dataLen + i];
            }

            data = new byte[dataLen];
            for (int i = 0; i < data.Length; i++)
                data[i] = packet[i + headerLen];

            // The code is recomputed over the data part only, with frame codes and the received
            // code left out. This matches how WriteToSerial builds the frame.
            if (!CompareBytes(receivedCode, CheckErrorCode(data)))
                status = FRAMEDATAREADSTATUS.FAILDATA;
            else
                status = FRAMEDATAREADSTATUS.VALIDDATA;

            // Debug mode hands back the whole packet, frame codes included, even though only the
            // data part was checked.
            if (this.receiveFrameDebugMode == true)
                return packet;

            return data;
        }

        /* 오류검출 코드 : Data로 계산한 오류검출 코드 바이트열 */
        private byte[] CheckErrorCode(byte[] data)
        {
            byte[] ErrorCodeData = null;
            int ErrorCodeLen = GetErrorCodeLength(), iErrorCheck; //ErrorCodeLen 오류검출코드 바이트 

            if (data == null)
                return null;

            switch (this.ErrorCheckMode)
            {
                case ERRORCHECK.CHECKSUM8:
                    ErrorCodeData = new byte[ErrorCodeLen];
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            // With both offsets at 0 the whole data array is checked. Otherwise
                            // the first ErrorCodeHeaderOffset bytes and the last
                            // ErrorCodeTailOffset bytes are left out of the sum.
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData[0] = GetCheckSum8Gen(data);
                            else
                                ErrorCodeData[0] = GetCheckSum8Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset);
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCheckSum8Gen(data, CODETYPES.ASCIICODE);
                            else
                                ErrorCodeData = GetCheckSum8Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.ASCIICODE);
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCheckSum8Gen(data, CODETYPES.UNICODE);
                            else
                                ErrorCodeData = GetCheckSum8Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.UNICODE);
                            break;
                    }
                    break;
                case ERRORCHECK.CHECKSUM16:
                    ErrorCodeData = new byte[ErrorCodeLen];
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                            {
                                iErrorCheck = GetCheckSum16Gen(data);
                            }
                            else
                            {
                                iErrorCheck = GetCheckSum16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset);
                            }

                            /* Frame 오름차순 처리 */
                            ErrorCodeData[0] = (byte)(iErrorCheck & 0x00ff);
                            ErrorCodeData[1] = (byte)((iErrorCheck & 0xff00) >> 8);
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCheckSum16Gen(data, CODETYPES.ASCIICODE);
                            else
                                ErrorCodeData = GetCheckSum16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.ASCIICODE);
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCheckSum16Gen(data, CODETYPES.UNICODE);
                            else
                                ErrorCodeData = GetCheckSum16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.UNICODE);
                            break;
                    }
                    break;
                case ERRORCHECK.CRC16:
                    ErrorCodeData = new byte[ErrorCodeLen];
                    switch (this.errorCheckCodeType)
                    {
                        case ERRORCHECKCODETYPES.BINARY:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                            {
                                iErrorCheck = GetCRC16Gen(data);
                            }
                            else
                            {
                                iErrorCheck = GetCRC16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset);
                            }

                            /* Frame 오름차순 처리 */
                            ErrorCodeData[0] = (byte)(iErrorCheck & 0x00ff);
                            ErrorCodeData[1] = (byte)((iErrorCheck & 0xff00) >> 8);
                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCRC16Gen(data, CODETYPES.ASCIICODE);
                            else
                                ErrorCodeData = GetCRC16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.ASCIICODE);
                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCRC16Gen(data, CODETYPES.UNICODE);
                            else
                                ErrorCodeData = GetCRC16Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset, CODETYPES.UNICODE);
                            break;
                    }
                    break;
                case ERRORCHECK.CRC32:
                    switch (this.errorCheckCodeType)
                    {

                        case ERRORCHECKCODETYPES.BINARY:
                            ErrorCodeData = new byte[ErrorCodeLen];
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                            {
                                iErrorCheck = (int)GetCRC32Gen(data);
                            }
                            else
                            {
                                // CRC32 takes a count, so the header offset is subtracted as well.
                                // With 10 data bytes, header offset 2 and tail offset 1, the count
                                // is 10-1-2=7, which covers indices 2 to 8. That is the same range
                                // the checksum and CRC16 calls get from the end index 10-1=9.
                                iErrorCheck = (int)GetCRC32Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset - this.ErrorCodeHeaderOffset);
                            }



                            /* Frame 오름차순 처리 */
                            ErrorCodeData[0] = (byte)(iErrorCheck & 0x000000ff);
                            ErrorCodeData[1] = (byte)((iErrorCheck & 0x0000ff00) >> 8);
                            ErrorCodeData[2] = (byte)((iErrorCheck & 0x00ff0000) >> 16);
                            ErrorCodeData[3] = (byte)((iErrorCheck & 0xff000000) >> 24);

                            break;
                        case ERRORCHECKCODETYPES.ASCIICODE:
                            ErrorCodeData = new byte[ErrorCodeLen];

                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCRC32Gen(data, CODETYPES.ASCIICODE);
                            else
                                ErrorCodeData = GetCRC32Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset - this.ErrorCodeHeaderOffset, CODETYPES.ASCIICODE);

                            break;
                        case ERRORCHECKCODETYPES.UNICODE:
                            ErrorCodeData = new byte[ErrorCodeLen];
                            if (this.ErrorCodeHeaderOffset == 0 && this.ErrorCodeTailOffset == 0)
                                ErrorCodeData = GetCRC32Gen(data, CODETYPES.UNICODE);
                            else
                                ErrorCodeData = GetCRC32Gen(data, this.ErrorCodeHeaderOffset, data.Length - this.ErrorCodeTailOffset - this.ErrorCodeHeaderOffset, CODETYPES.UNICODE);
                            break;
                    }
                    break;
            }

            return ErrorCodeData;
        }

        /* 프레임 구성 후 전송 */
        private void WriteToSerial(byte[] data)
        {
            List<byte> frame;
            byte[] errorCode;
            byte[] packet;

            if (data == null)
                return;

            frame = new List<byte>();

            /* STX */
            if (this.FRAME_SEPARATION_TYPE == FRAMESEPARATIONTYPES.STXONLY)
            {
                if (this.STX_CODES == null)
                {
                    frame.Add(this.STX_CODE);
                }
                else
                {
                    frame.Add(this.STX_CODES[0]);
                    frame.Add(this.STX_CODES[1]);
                }
            }

            /* Data + 오류검출 코드 */
            if (this.errorCheckMode == ERRORCHECK.NONE)
            {
                frame.AddRange(data);
            }
            else
            {
                // The error code covers the data only, never the start or end codes.
                errorCode = CheckErrorCode(data);
                if (this.errorCode_Location == ERRORCODELOCATION.HEADER)
                {
                    frame.AddRange(errorCode);
                    frame.AddRange(data);
                }
                else
                {
                    frame.AddRange(data);
                    frame.AddRange(errorCode);
                }
            }

            /* STX, ETX */
            if (this.FRAME_SEPARATION_TYPE == FRAMESEPARATIONTYPES.STXANDETX)
            {
                frame.Add(this.ETX_CODE);
                frame.Insert(0, this.STX_CODE);
            }
            else if (this.FRAME_SEPARATION_TYPE == FRAMESEPARATIONTYPES.ETXONLY)
            {
                if (this.ETX_CODES == null)
                {
                    frame.Add(this.ETX_CODE);
                }
                else
                {
                    frame.Add(this.ETX_CODES[0]);
                    frame.Add(this.ETX_CODES[1]);
                }
            }

            packet = frame.ToArray();
            // The whole frame goes out in a single Write call.
            serialPort1.Write(packet, 0, packet.Length);
        }

        /// <summary>
        /// 데이터 전송
        /// </summary>
        /// <param name="bytesWrite"></param>
        public void WriteNoneFrame(byte[] bytesWrite)
        {
            WriteToSerial(bytesWrite);
        }

        /// <summary>
        /// 문자열 전송
        /// </summary>
        /// <param name="strWrite"></param>
        /// <param name="eCode"></param>
        public void WriteNoneFrame(string strWrite, CODETYPES eCode)
        {
            byte[] bytesWrite;

            if (eCode == CODETYPES.ASCIICODE)
                bytesWrite = System.Text.Encoding.ASCII.GetBytes(strWrite);
            else
                bytesWrite = System.Text.Encoding.Unicode.GetBytes(strWrite);

            WriteToSerial(bytesWrite);
        }

        /// <summary>
        /// 프레임 전송
        /// </summary>
        /// <param name="bytesWrite"></param>
        public void WriteFrame(byte[] bytesWrite)
        {
            WriteToSerial(bytesWrite);
        }

        /// <summary>
        /// 문자열 프레임 전송
        /// </summary>
        /// <param name="strWrite"></param>
        /// <param name="eCode"></param>
        public void WriteFrame(string strWrite, CODETYPES eCode)
        {
            byte[] bytesWrite;

            if (eCode == CODETYPES.ASCIICODE)
                bytesWrite = System.Text.Encoding.ASCII.GetBytes(strWrite);
            else
                bytesWrite = System.Text.Encoding.Unicode.GetBytes(strWrite);

            WriteToSerial(bytesWrite);
        }

        /* 프레임 수신 쓰레드 : 수신 성공 시 Queue에 저장 후 이벤트 발생 */
        private void ThreadReceivefromSerial()
        {
            bool bSatuusTransmit;
            byte[] packet;

            /* STX로만 구분하는 경우 외에는 무한 대기 수신 */
            if (this.FRAME_SEPARATION_TYPE != FRAMESEPARATIONTYPES.STXONLY)
                serialPort1.ReadTimeout = System.IO.Ports.SerialPort.InfiniteTimeout;

            // The queue is shared with ReadQueue, so every use of it takes its lock.
            lock (receivedDataBuffer)
            {
                receivedDataBuffer.Clear();
            }

            do
            {
                packet = this.nextLine(out bSatuusTransmit);//수신 검출

                if (bSatuusTransmit == true)
                {
                    // Packets are queued as read, frame codes included in debug mode. The error
                    // check runs later in ReadQueue.
                    lock (receivedDataBuffer)
                    {
                        receivedDataBuffer.Enqueue(packet);//Queue에 저장
                    }

					if (OnReadQueueEvent != null)
					{
						// Invoke runs the handler on invokedControl's thread and blocks this
						// thread until the handler returns. No further frame is read while the UI
						// thread is busy.
						invokedControl.Invoke(OnReadQueueEvent);
					}
                }
            } while (bStopReadThread == false);
        }
        /* TIMEOUT*/
        private void ThreadReceivefromSerialNoQueue()
        {
            lock (receivedDataBuffer)
            {
                receivedDataBuffer.Clear();
            }

            do
            {
                byte[] packet = nextLineReadTimeout();
                // With no data a read times out with an empty array, which is not queued and
                // raises no event.
                if (packet == null || packet.Length <= 0)
                {
                    continue;
                }

                lock (receivedDataBuffer)
                {
                    receivedDataBuffer.Enqueue(packet);//Queue에 저장
                }
                if (OnReadQueueEvent != null)
                {
                    invokedControl.Invoke(OnReadQueueEvent);
                }
            } while (bStopReadThread == false);
        }


        /// <summary>
        /// 프레임 방식 시리얼포트 통신을 위해 포트를 연다.
        /// </summary>
        public void Open()
        {
            // EVENT_QUEUE opens the port and starts the receive thread. POLLING_NONEQUEUE only
            // opens the port, and frames are then read by calling ReadFrame or ReadNoneFrame.
            if (receiveDetect == RECEIVEDETECTTYPE.EVENT_QUEUE)
                OpenSerialPort();
            else
            {
                this.Open(this.baudRate, this.comPortNo, this.serialPort1.ReadTimeout);
            }
        }


        /// <summary>
        /// 프레임 방식 시리얼포트 통신을 위해 포트를 연다.
        /// Set BaudRate
        /// Set Port No
        /// Set Read Timeout
        /// </summary>
        public void Open(BAUDRATE baudRate, COMPORTNO portNo, int iReadTimeout)
        {
            if (receiveDetect == RECEIVEDETECTTYPE.EVENT_QUEUE)
            {
                OpenSerialPort(baudRate, portNo, iReadTimeout);
            }
            else
            {
                // In polling mode an open port is left as it is, and the new settings are ignored.
                if (!serialPort1.IsOpen)
                {
                    //set Baudrate
                    if (Convert.ToInt32(baudRate) != 0)
                    {
                        this.baudRate = baudRate;
                        serialPort1.BaudRate = Convert.ToInt32(this.baudRate);
                    }

                    //set PORT NUM
                    if (portNo == COMPORTNO.COM1 || portNo == COMPORTNO.COM2 || portNo == COMPORTNO.COM3 || portNo == COMPORTNO.COM4 || portNo == COMPORTNO.COM7)
                    {
                        this.comPortNo = portNo;
                        serialPort1.PortName = string.Format("COM{0:D}", Convert.ToInt16(this.comPortNo));
                    }

                    //set raw ready time out
                    serialPort1.ReadTimeout = iReadTimeout;

                    //open
                    serialPort1.Open(); 
                }
            }
        }

        /// <summary>
        /// 시리얼포트를 닫는다.
        /// </summary>
        public void Close()
        {
            // EVENT_QUEUE must stop the receive thread before the port closes. Polling mode only
            // closes the port.
            if (receiveDetect == RECEIVEDETECTTYPE.EVENT_QUEUE)
            {
                CloseSerialPort();
                return;
            }

            //NoneQueue
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
        }
        /// <summary>
        /// 프레임 방식 시리얼포트 통신을 위해 포트를 연다.
        /// </summary>
        private void OpenSerialPort()
        {
            OpenSerialPort(this.baudRate, this.comPortNo, this.serialPort1.ReadTimeout);
        }

        /// <summary>
        /// 프레임 방식 시리얼포트 통신을 위해 포트를 열고 수신 쓰레드를 시작한다.
        /// Set BaudRate
        /// Set Port No
        /// Set Read Timeout
        /// </summary>
        private void OpenSerialPort(BAUDRATE baudRate, COMPORTNO portNo, int iReadTimeout)
        {
            /* 쓰레드 종료 변수 */
            this.bStopReadThread = false;

            /* 이미 실행 중이면 무시 */
            if (this.isReadStart == true)
                return;

            //set baudrate
            if (Convert.ToInt32(baudRate) != 0)
            {
                this.baudRate = baudRate;
                serialPort1.BaudRate = Convert.ToInt32(this.baudRate);
            }

            /* set PORT NUM */
            if (portNo == COMPORTNO.COM1 || portNo == COMPORTNO.COM2 || portNo == COMPORTNO.COM3 || portNo == COMPORTNO.COM4 || portNo == COMPORTNO.COM7)
            {
                this.comPortNo = portNo;
                serialPort1.PortName = string.Format("COM{0:D}", Convert.ToInt16(this.comPortNo));
            }

            /* set raw ready time out*/
            serialPort1.ReadTimeout = iReadTimeout;

            /* Open port */
            if (!serialPort1.IsOpen)
            {
                serialPort1.Open();
            }
            // The flag is set only once the port is open, so a failed Open leaves later Open
            // calls free to try again.
            this.isReadStart = true;

            /* 수신 쓰레드 설정 */
            if (this.FRAME_SEPARATION_TYPE == FRAMESEPARATIONTYPES.NONEFRAME_READTIMEOUT)
                sPortThread = new System.Threading.Thread(new ThreadStart(ThreadReceivefromSerialNoQueue));
            else
                sPortThread = new System.Threading.Thread(new ThreadStart(ThreadReceivefromSerial));

            sPortThread.Start();
        }

        /// <summary>
        /// 수신 쓰레드를 종료하고 통신포트를 닫는다.
        /// </summary>
        private void CloseSerialPort()
        {
            /* 1. 수신 쓰레드 종료 요청 */
            this.bStopReadThread = true;
            this.isReadStart = false;

            /* 2. 대기 중인 읽기가 빨리 끝나도록 타임아웃 설정 */
            int iReadTimeout = serialPort1.ReadTimeout;
            serialPort1.ReadTimeout = 1;

            for (int i = 0; i < 20; i++)
            {
                /* delay 1ms*/
                Thread.Sleep(1);
                // The UI message loop is run so that an Invoke already waiting from the receive
                // thread can finish. Otherwise that thread would stay blocked and the Join below
                // would wait its full second.
                Application.DoEvents();//Event 대리자 대기
            }

            /* 3. serial port close 후 쓰레드 대기 */
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                // The port is closed first so a read still pending ends with an exception rather
                // than more data. The wait for the thread is capped at 1000 ms.
                sPortThread.Join(1000);
            }

            /* 4. 다음 Open()이 쓰도록 읽기 타임아웃 복원 */
            serialPort1.ReadTimeout = iReadTimeout;
        }

        /// <summary>
        /// 프레임을 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="bytesRead"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadFrame(out byte[] bytesRead)
        {
            FRAMEDATAREADSTATUS regInfo = FRAMEDATAREADSTATUS.EMPTY;
            while (true)
            {
                byte[] packet = nextLine(out bool bSatuusTransmit);
                // A timeout, an overflow or a frame that never completed gives EMPTY and a null
                // array. A checksum mismatch gives FAILDATA instead.
                if (bSatuusTransmit == false)
                {
                    bytesRead = null;
                    regInfo = FRAMEDATAREADSTATUS.EMPTY;
                    break;
                }
                
                bytesRead = VerifyFrame(packet, out regInfo);
                break;
            }


            return regInfo;
        }
        /// <summary>
        /// 프레임을 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="bytesRead"></param>
        /// <param name="iReadTimeout"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadFrame(out byte[] bytesRead, int iReadTimeout)
        {
            // read timeout 설정
            this.serialPort1.ReadTimeout = iReadTimeout;
            return this.ReadFrame(out bytesRead);
        }
        /// <summary>
        /// 프레임을 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="stringRead"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadFrame(out string stringRead)
        {
            FRAMEDATAREADSTATUS resultFDRS;
            byte[] bytesRead;
            while (true)
            {
                resultFDRS = this.ReadFrame(out bytesRead);
                if (resultFDRS == FRAMEDATAREADSTATUS.EMPTY)
                {
                    stringRead = null;
                    break;
                }
                
                // The bytes are always decoded as UTF-16 (Encoding.Unicode), whatever form the
                // sender used.
                stringRead = Encoding.Unicode.GetString(bytesRead, 0, bytesRead.Length);
                break;
            }

            return resultFDRS;
        }
        /// <summary>
        /// 프레임을 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="stringRead"></param>
        /// <param name="iReadTimeout"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadFrame(out string stringRead, int iReadTimeout)
        {
            // read timeout 설정
            this.serialPort1.ReadTimeout = iReadTimeout;
            return this.ReadFrame(out stringRead);
        }

        /// <summary>
        /// 타임아웃으로 구분된 데이터를 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="bytesRead"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadNoneFrame(out byte[] bytesRead)
        {
            FRAMEDATAREADSTATUS regInfo = FRAMEDATAREADSTATUS.EMPTY;

            while (true)
            {
                byte[] packet = nextLineReadTimeout();
                // Only a read that got no bytes at all counts as EMPTY. Any partial data goes on
                // to the error check.
                if (packet.Length == 0)
                {
                    bytesRead = null;
                    regInfo = FRAMEDATAREADSTATUS.EMPTY;
                    break;
                }
                bytesRead = VerifyFrame(packet, out regInfo);

                break;
            }

            return regInfo;
        }
        /// <summary>
        /// 타임아웃으로 구분된 데이터를 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="bytesRead"></param>
        /// <param name="iReadTimeout"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadNoneFrame(out byte[] bytesRead, int iReadTimeout)
        {
            // read timeout 설정
            this.serialPort1.ReadTimeout = iReadTimeout;

            return this.ReadNoneFrame(out bytesRead);
        }
        /// <summary>
        /// 타임아웃으로 구분된 데이터를 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="stringRead"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadNoneFrame(out string stringRead)
        {
            FRAMEDATAREADSTATUS resultFDRS = FRAMEDATAREADSTATUS.EMPTY;
            byte[] bytesRead;
            while (true)
            {
                resultFDRS = this.ReadNoneFrame(out bytesRead);
                if (resultFDRS != FRAMEDATAREADSTATUS.EMPTY)
                {
                    // Decoded as UTF-16, as in ReadFrame.
                    stringRead = Encoding.Unicode.GetString(bytesRead, 0, bytesRead.Length);
                    break;
                }
                
                stringRead = null;
                break;
            }

            return resultFDRS ;
        }
        /// <summary>
        /// 타임아웃으로 구분된 데이터를 읽고 오류검출 코드를 확인한다.
        /// </summary>
        /// <param name="stringRead"></param>
        /// <param name="iReadTimeout"></param>
        /// <returns></returns>
        public FRAMEDATAREADSTATUS ReadNoneFrame(out string stringRead, int iReadTimeout)
        {
            // read timeout 설정
            this.serialPort1.ReadTimeout = iReadTimeout;
            return this.ReadNoneFrame(out stringRead);
        }
        public FRAMEDATAREADSTATUS ReadQueue(out byte[] bytesRead)
        {
            FRAMEDATAREADSTATUS regInfo = FRAMEDATAREADSTATUS.EMPTY;

            while (true)
            {
                // Queue
                byte[] packet;
                lock (this.receivedDataBuffer)
                {
                    if (this.receivedDataBuffer.Count == 0)
                    {
                        bytesRead = null;
                        break;
                    }
                    packet = receivedDataBuffer.Dequeue();
                }
                // The error check runs here, not in the receive thread, so FAILDATA appears only
                // when a frame is taken out of the queue.
                bytesRead = VerifyFrame(packet, out regInfo);
                break;
            }

            return regInfo;
        }

        public FRAMEDATAREADSTATUS ReadQueue(out string stringRead)
        {
            FRAMEDATAREADSTATUS resultFDRS;
            byte[] bytesRead;
            while (true)
            {
                resultFDRS = this.ReadQueue(out bytesRead);
                if(resultFDRS != FRAMEDATAREADSTATUS.EMPTY)
                {
                    // Decoded as UTF-16, as in ReadFrame.
                    stringRead = Encoding.Unicode.GetString(bytesRead, 0, bytesRead.Length);
                    break;
                }
                stringRead = null;
                break;
            }
            return resultFDRS;
        }
        
        /* ASCII, Unicode Convert Hex Double Text */
        public static string ConvertBytesToHexDecString(byte[] byteBinary,string strDelimiter)
        {
            string charText = "";
            // Each byte becomes two uppercase hex digits, with strDelimiter only between bytes.
            // {0x0A, 0xFF} with "-" gives "0A-FF", and an empty array gives "".
            for(int i = 0; i < byteBinary.Length;i++)
            {
                if (i == 0)
                {
                    charText += String.Format("{0:X2}", byteBinary[i]);
                    continue;
                }
                charText = charText +strDelimiter+ String.Format("{0:X2}", byteBinary[i]);
            }
            return charText;
        }

        public static byte[] ConvertHexDecStringToBytes(string strHexadecimal,string strDelimiter)
        {
            List<byte> byteDec = new List<byte>();
            string[] stringHexadecimalsplit;

            // The text is split on every single character of strDelimiter. With ", " both commas
            // and spaces separate values, and the empty pieces this leaves are skipped below.
            stringHexadecimalsplit = strHexadecimal.Split(strDelimiter.ToCharArray());

        
            for (int i = 0; i < stringHexadecimalsplit.Length; i++)
            {
                string splitText = stringHexadecimalsplit[i].Replace(strDelimiter, "");
                if (splitText == "") continue;

                try
                {
                    // Each piece is read as hex. "0A 1B" with " " gives 0x0A 0x1B. A piece that is
                    // not hex, or is above FF, makes the whole result null.
                    byteDec.Add(byte.Parse(splitText, System.Globalization.NumberStyles.HexNumber));
                }
                catch (Exception)
                {
                    return null;
                }
            }

            return byteDec.ToArray();
        }

        public static string ConvertAsciiByteToString(byte[] byteData)
        {
            return System.Text.Encoding.ASCII.GetString(byteData, 0, byteData.Length);
        }

        public static string ConvertUnicodeByteToString(byte[] byteData)
        {
            return System.Text.Encoding.Unicode.GetString(byteData, 0, byteData.Length);
        }

        public static byte[] ConvertUnicodeStringToKSC5601Byte(string strUnicode)
        {
            // This needs the "ksc_5601" code page to be available. GetEncoding throws if the name
            // is not known.
            return Encoding.GetEncoding("ksc_5601").GetBytes(strUnicode);
        }

        public static string ConvertKSC5601ByteToUnicodeString(byte[] byteKSC5601)
        {
            return Encoding.GetEncoding("ksc_5601").GetString(byteKSC5601, 0, byteKSC5601.Length);
        }

        /* 16bit CRC16 Generation Class */
        internal class Crc16
        {
            private readonly byte[] crcTable = new byte[512];

            /* Modbus: crcTable[0..255] 상위, crcTable[256..511] 하위 바이트 테이블 (0xA001) */
            public Crc16()
            {
                for (uint i = 0; i < 256; i++)
                {
                    uint c = Crc32.Reflect(i, 0xA001);
                    crcTable[i] = (byte)c;
                    crcTable[i + 256] = (byte)(c >> 8);
                }
            }

            /// <summary>
            /// CRC 16바이트의 입력 바이트OR문자열에 적용하여 정수를 출력합니다
            /// </summary>
            /// <param name="rawData">계산할 바이트열</param>
            /// <param name="iStart">계산 시작 위치</param>
            /// <param name="iLength">계산 마지막 위치</param>
            /// <returns></returns>
            public ushort ComputeChecksum(byte[] rawData, int iStart, int iLength)
            {
                // The register is split into two bytes, both starting at 0xFF. Each input byte
                // picks an entry from the first 256 table entries for the high byte and from
                // entries 256 and up for the low byte, so crcTable must hold at least 512 entries.
                UInt32 uiCrc = 0xff, uiTemp, uiTemp1 = 0xff, uiIndex;
                // iLength is an exclusive end index here, not a count. Start 2 and iLength 9
                // covers indices 2 to 8; an end below the start, as for a frame shorter than its
                // code, covers nothing.
                for (uint iCnt = (uint)iStart; iCnt < iLength; ++iCnt)
                {
                    uiIndex = uiCrc ^ rawData[iCnt];
                    uiCrc = uiTemp1 ^ crcTable[uiIndex];
                    uiTemp1 = crcTable[uiIndex + 256];
                }
                // The result is the high byte times 256 plus the low byte. With high 0x12 and low
                // 0x34 the result is 0x1234.
                uiTemp = uiCrc * 256 + uiTemp1;
                return (ushort)uiTemp;
            }
            public ushort ComputeChecksum(byte[] rawData)
            {
                return ComputeChecksum(rawData, 0, rawData.Length);
            }
        }


        /* 32bit CRC32 Generation Class*/
        internal class Crc32
        {

            private readonly UInt32[] crcTable = new UInt32[256];

            /* 0xEDB88320 반전 다항식 테이블 */
            public Crc32()
            {
                for (uint i = 0; i < 256; i++)
                    crcTable[i] = Reflect(i, 0xEDB88320);
            }

            /* 한 바이트 값의 반전 CRC 테이블 항목 */
            internal static uint Reflect(uint c, uint poly)
            {
                for (int k = 0; k < 8; k++)
                    c = ((c & 1) != 0) ? (c >> 1) ^ poly : c >> 1;
                return c;
            }

            public UInt32 CalcCRC32(uint uiCRC, byte[] rawData, int iStart, int iLength)
            {
                // The register is complemented on entry and again on exit. A previous result can
                // therefore be passed back as uiCRC to continue over more data, and 0 starts a
                // fresh CRC.
                uiCRC = ~uiCRC;
                // Unlike Crc16 and the checksums, iLength here is a count. The end index is iStart
                // + iLength.
                int iCnt, iMax = iLength + iStart;
                for (iCnt = iStart; iCnt < iMax; iCnt++)
                    uiCRC = (uiCRC >> 8 & 0x00FFFFFF) ^ crcTable[(uiCRC ^ rawData[iCnt]) & 0xFF];
                return ~uiCRC;
            }
            public UInt32 CalcCRC32(byte[] rawData)
            {
                return CalcCRC32(0, rawData, 0, rawData.Length);
            }
        };
    }
}
