using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Text;
using System.Runtime.InteropServices;

namespace CalnoRix
{
    /// <summary>
    /// 간편 UART 컴포넌트
    /// </summary>
    public class SmartUART : System.ComponentModel.Component
    {
        /// <summary>
        /// coredll.dll is the Windows CE core system library, so these imports bind only on Windows
        /// CE.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern private Int32 MultiByteToWideChar(
            uint CodePage,
            Int32 dwFlags,
            byte[] lpMultiByteStr,
            Int32 cchMultiByte,
            StringBuilder lpWideCharStr,
            Int32 cchWideChar
            );

        [DllImport("coredll.dll")]
        static extern private Int32 WideCharToMultiByte(
            uint CodePage,
            uint dwFlags,
            [MarshalAs(UnmanagedType.LPWStr)]string lpWideCharStr,
            Int32 cchWideChar,
            [MarshalAs(UnmanagedType.LPArray)]byte[] lpMultiByteStr,
            Int32 cchMultiByte,
            System.IntPtr lpDefaultChar,
            out bool lpUsedDefaultChar
            );

        /// <summary>
        /// 시스템에 내장된 컴포넌트나 사용자 컨트롤에 대한 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region CalnoRix Private Field....

        // SmartUART Private Design Field....
        #region [DesignUse]

        /// <summary>
        /// Serial Port 통신용 스레드 처리
        /// </summary>
        private System.Threading.Thread threadUARTHandle;
        /// <summary>
        /// Serial Port
        /// </summary>
        private System.IO.Ports.SerialPort m_spUART;

        /// <summary>
        /// 수신받은 데이터의 Buffer Queue(공용)
        /// </summary>
        private Queue<byte[]> m_reciveBuffers;
        /// <summary>
        /// Holds each received frame with its delimiters put back. It is enqueued and dequeued in
        /// step with m_reciveBuffers, so both queues must keep the same count.
        /// </summary>
        private Queue<byte[]> m_reciveBuffers_full;

        /// <summary>
        /// 수신 버퍼 컨트롤
        /// </summary>
        private AutoResetEvent m_areReadStopped;

        /// <summary>
        /// Smart UART 통신 Stop Flag
        /// </summary>
        private bool m_bIsStopFlag;
        /// <summary>
        /// Keeps the start methods from launching a second reader thread; StopRead clears it.
        /// </summary>
        private bool m_bReadStartFlag;

        private byte m_byEXT_STXCode;
        private byte m_byEXT_ETXCode;

        /// <summary>
        /// When set, FrameWriteBytes appends every byte of it in ETXONLY mode, while the reader
        /// matches only its first two bytes.
        /// </summary>
        private byte[] m_byEXT_ETXCodes;

        /// <summary>
        /// Bounds one frame in the framed reader and one chunk in RAWReadBytes.
        /// </summary>
        private UInt32 m_uMAXFrameSize;

        private COMPORTNO m_nComPortNo;
        private BUADRATE m_nComBuadRate;
        private ERRORCHECK m_error_check_mode;
        private ERRORCODELOCATION m_error_check_location;
        private FRAMESEPARATIONTYPES m_frame_separation_type;
        private SmartSerialPort.Crc16 m_pCRC16;

        /// <summary>
        /// CRC32 연산 처리
        /// </summary>
        private SmartSerialPort.Crc32 m_pCRC32;

        /// <summary>
        /// 수신 완료 이벤트를 호출할 컨트롤
        /// </summary>
        private System.Windows.Forms.Control m_ctrlInvoke;

        /// <summary>
        /// 오류 코드 검색 시작 위치 오프셋
        /// 프레임 데이터에 오류 검출 코드가 위치한 곳에 관계없이 오류 검출 시작 위치를 지정한다. =(컨텐츠 데이터의 시작위치 참조)
        /// </summary>
        private int m_iErrorHeadCodeOffset;
        /// <summary>
        /// 오류 코드 검색 마지막 위치 오프셋(값은 - 로 하여 끝의 문자 부터 카운트를 한다.)
        /// 프레임 데이터에 오류 검출 코드가 위치한 곳에 관계없이 오류 검출 마지막 위치를 지정한다. =(컨텐츠 데이터의 시작위치 참조)
        /// </summary>
        private int m_iErrorTailCodeOffset;

        #endregion...

        #endregion... end of field

        #region CalnoRix Public  Property....

        #region [DesignUse]

        /// <summary>
        /// [DesignUse] SmartUART 의 SerialPort 속성을 변경 가능하도록 한다.
        /// </summary>
        public System.IO.Ports.SerialPort RawSerialPort
        {
            get
            {
                return m_spUART;
            }
            set
            {
                m_spUART = value;
            }
        }

        /// <summary>
        /// COM Port NO, (COM# : COM1, COM2, COM3) enum 타입을 이용
        /// </summary>
        public COMPORTNO PortNo
        {
            get
            {
                return m_nComPortNo;
            }
            set
            {
                m_nComPortNo = value;
                // The enum value is the port number, so COM7 gives "COM7". The setter writes
                // straight into the SerialPort, so RawSerialPort must already hold an instance.
                m_spUART.PortName = string.Format("COM{0:D}", Convert.ToInt16(m_nComPortNo));
            }
        }

        /// <summary>
        /// Buad Rate, 사용할 Buas Rate의 Enum 타입을 이용 ex) BuadRate.CBR_57600
        /// </summary>
        public BUADRATE Buad_Rate
        {
            get
            {
                return m_nComBuadRate;
            }
            set
            {
                m_nComBuadRate = value;
                // BUADRATE values are the bit rates themselves, so CBR_57600 sets 57600.
                m_spUART.BaudRate = Convert.ToInt32(m_nComBuadRate);
            }
        }

        /// <summary>
        /// UART 포트 Open 여부에 대해 확인이 가능하다. (참 : Open, 거짓: Close)
        /// </summary>
        public bool IsOpen
        {
            get
            {
               return m_spUART.IsOpen;
            }
        }

        /// <summary>
        /// UART 수신 프레임 버퍼 크기 (한 프레임의 최대 수신 바이트 수)
        /// </summary>
        public uint FrameBufferSize
        {
            get
            {
                return m_uMAXFrameSize;
            }
            set
            {
                // The framed reader sizes its buffer from this once when its thread starts.
                // RAWReadBytes reads it on every call.
                m_uMAXFrameSize = value;
            }
        }

        /// <summary>
        /// 프레임 형태로 사용할 Start Flag
        /// </summary>
        public byte STXCode
        {
            get
            {
                return m_byEXT_STXCode;
            }

            set
            {
                m_byEXT_STXCode = value;
            }
        }

        /// <summary>
        /// 프레임 형태로 사용할 End Flag
        /// </summary>
        public byte ETXCode
        {
            get
            {
                return m_byEXT_ETXCode;
            }

            set
            {
                m_byEXT_ETXCode = value;
            }
        }

        /// <summary>
        /// 프레임 형태로 사용할 End Flag 문자열
        /// 설정 된 경우 End Flag 는 무시 된다.
        /// [0x07,0x14]의 경우 0x07이 수신될때 이것이 독립적인 하나의 File 요소인지 확인하여야함으로 모든 byte[] 가 0x07 1개의 바이트 이어야 한다.
        /// </summary>
        public byte[] ETXCodes
        {
            get
            {
                return m_byEXT_ETXCodes;
            }

            set
            {
                m_byEXT_ETXCodes = value;
            }
        }

        /// <summary>
        /// 오류 검사 모드 설정 STX,EXTTF, 체크섬 과 같을 구분된 위치의 frame 방식이 있을때 사용
        /// .NONE               : 기본
        /// .CHECKSUM8          : 8비트 체크섬 모드
        /// .CHECKSUM16         : 16비트 체크섬 모드
        /// .CRC16              : CRC16 모드
        /// .CRC32              : CRC32 모드
        /// </summary>
        public ERRORCHECK ErrorCheckMode
        {
            get
            {
                return m_error_check_mode;
            }

            set
            {
                m_error_check_mode = value;
            }
        }

        /// <summary>
        /// 오류 검사 코드 삽입 방법
        /// .HEADER 전문에서 검출 코드 위치 자료 앞
        /// .TAIL   전문에서 검출 코드 위치 자료 뒤
        /// </summary>
        public ERRORCODELOCATION ErrorCode_Location
        {
            get
            {
                return m_error_check_location;
            }

            set
            {
                m_error_check_location = value;
            }
        }

        /// <summary>
        /// Frame 단위의 분리방식
        /// </summary>
        public FRAMESEPARATIONTYPES FrameSeparationType
        {
            get
            {
                return m_frame_separation_type;
            }

            set
            {
                m_frame_separation_type = value;
            }
        }

        /// <summary>
        /// 오류 검출 시작 위치 오프셋
        /// </summary>
        public int HeadErrorCodeOffset
        {
            get
            {
                return m_iErrorHeadCodeOffset;
            }

            set
            {
                m_iErrorHeadCodeOffset = value;
            }
        }

        /// <summary>
        /// 오류 검출 마지막 위치 오프셋
        /// </summary>
        public int TailErrorCodeOffset
        {
            get
            {
                return m_iErrorTailCodeOffset;
            }

            set
            {
                m_iErrorTailCodeOffset = value;
            }
        }

        #endregion [DesignUse end]

        #endregion... end of property

        #region CalnoRix public event...

        /// <summary>
        /// 프레임이 완전한 상태로 수신될 때 호출되는 이벤트
        /// </summary>
        public event System.EventHandler EvtReceiveFrameCompletion;

        #endregion... public event

        #region CalnoRix Private Event....

        private void _EvtReceiveFrameCompletion()
        {
            if (EvtReceiveFrameCompletion != null)
            {
                // Raised with a null sender and null EventArgs, so handlers must fetch the frame
                // through FrameReadBytes or ASCIIByteToStringReadFrame. When raised by a reader
                // thread, it runs on m_ctrlInvoke's thread.
                EvtReceiveFrameCompletion(null, null);
            }
        }

        /// <summary>
        /// 간편 UART 컴포넌트 생성 (COM1, 9600, STX 0x02, ETX 0x03, 프레임 버퍼 200)
        /// </summary>
        public SmartUART()
        {
            m_spUART = new System.IO.Ports.SerialPort();
            m_reciveBuffers = new Queue<byte[]>();
            m_reciveBuffers_full = new Queue<byte[]>();
            m_areReadStopped = new AutoResetEvent(false);
            m_pCRC16 = new SmartSerialPort.Crc16();
            m_pCRC32 = new SmartSerialPort.Crc32();
            // Invoke needs a window handle, made here on the thread that creates the component.
            m_ctrlInvoke = new System.Windows.Forms.Control();
            m_ctrlInvoke.CreateControl();
            this.InitializeComponent();
            this.PortNo = COMPORTNO.COM1;
            this.Buad_Rate = BUADRATE.CBR_9600;
            m_byEXT_STXCode = 0x02;
            m_byEXT_ETXCode = 0x03;
            m_uMAXFrameSize = 200;
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Object 명시적 해제

        /// <summary>
        /// 사용된 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // As in the destructor: a running reader is stopped, which also closes the port.
                if (m_bReadStartFlag == true)
                    this.StopRead();
                else if (m_spUART.IsOpen == true)
                    m_spUART.Close();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 소멸자
        /// </summary>
        ~SmartUART()
        {
            // With a reader running, StopRead also closes the port. Otherwise an open port is
            // simply closed.
            if (m_bReadStartFlag == true)
            {
                this.StopRead();
            }
            else if (m_spUART.IsOpen == true)
            {
                m_spUART.Close();
            }
        }

        #endregion

        #region Bypass

        #region Get Check Sum

        /// <summary>
        /// CheckSum Check Remainder of 8 value Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CheckSum 을 구할 시작 위치</param>
        /// <param name="iLen">CheckSum을 구할 대상의 길이</param>
        /// <returns>Check Sum 결과 Byte Value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte GetCheckSum8Gen(byte[] rawData, int iStart, int iLen)
        {
            byte i_Check_Sum = 0;

            try
            {
                // iLen acts as the exclusive end index, not a count: (data, 2, 10) sums bytes 2 to
                // 9. The sum wraps at 256, so 0x80 + 0x90 gives 0x10. An index outside the array
                // is caught and the sum so far is returned.
                for (int i = iStart; i < iLen; i++)
                {
                    i_Check_Sum += rawData[i];
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }

            return i_Check_Sum;
        }

        /// <summary>
        /// CheckSum Check Remainder of 8 value Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <returns>Check Sum 결과 Byte Value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte GetCheckSum8Gen(byte[] rawData)
        {
            return this.GetCheckSum8Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CheckSum Check Remainder of 16 value Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CheckSum 을 구할 시작 위치</param>
        /// <param name="iLen">CheckSum을 구할 대상의 길이</param>
        /// <returns>Check Sum 결과 short Value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public ushort GetCheckSum16Gen(byte[] rawData, int iStart, int iLen)
        {
            ushort i_Check_Sum = 0;
            try
            {
                for (int i = iStart; i < iLen; i++)
                {
                    // Single bytes are added into a ushort that wraps at 65536, so this is a plain
                    // byte sum: 0xFF, 0xFF, 0x02 gives 0x0200.
                    i_Check_Sum += rawData[i];
                }

            }
            catch (Exception e)
            {
                e.ToString();
            }

            return i_Check_Sum;
        }

        /// <summary>
        /// CheckSum Check Remainder of 16 value Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <returns>Check Sum 결과 ushort Value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public ushort GetCheckSum16Gen(byte[] rawData)
        {
            return this.GetCheckSum16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CRC16 Check Remainder of 16 value Get Method
        /// </summary>
        /// <param name="rawData">CRC16 Check Sum을 구할 대상 Data</param>
        /// <returns>CRC16 operation The remainder value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public ushort GetCRC16Gen(byte[] rawData)
        {
            return m_pCRC16.ComputeChecksum(rawData);
        }

        /// <summary>
        /// CRC32 Check Remainder of 32 value Get Method
        /// </summary>
        /// <param name="rawData">CRC32 Check Sum을 구할 대상 Data</param>
        /// <returns>CRC32 operation The remainder value</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public UInt32 GetCRC32Gen(byte[] rawData)
        {
            return m_pCRC32.CalcCRC32(rawData);
        }

        /// <summary>
        /// CheckSum Check Remainder of 8 String Convert Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCheckSum8Gen(byte[] rawData)
        {
            return this.GetASCCheckSum8Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CheckSum Check Remainder of 8 String Convert Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CheckSum 을 구할 시작 위치</param>
        /// <param name="iLen">CheckSum을 구할 대상의 길이</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCheckSum8Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] b_result;
            byte b_value;

            string st_value;

            b_value = this.GetCheckSum8Gen(rawData, iStart, iLen);

            // The code goes on the wire as uppercase hex text, so 0x0A becomes "0A", bytes 0x30
            // 0x41. 8-bit sums take 2 chars, 16-bit sums and CRC16 take 4, and CRC32 takes 8.
            // FrameReadBytes relies on these widths.
            st_value = String.Format("{0:X2}", b_value);
            b_result = Encoding.ASCII.GetBytes(st_value);

            return b_result;
        }

        /// <summary>
        /// CheckSum Check Remainder of 16 String Convert Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCheckSum16Gen(byte[] rawData)
        {
            return this.GetASCCheckSum16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CheckSum Check Remainder of 16 String Convert Get Method
        /// </summary>
        /// <param name="rawData">Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CheckSum 을 구할 시작 위치</param>
        /// <param name="iLen">CheckSum을 구할 대상의 길이</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCheckSum16Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] b_result;
            ushort i_value;

            string st_value;

            i_value = this.GetCheckSum16Gen(rawData, iStart, iLen);

            st_value = String.Format("{0:X4}", i_value);
            b_result = Encoding.ASCII.GetBytes(st_value);

            return b_result;
        }

        /// <summary>
        /// CRC16 Check Remainder of 16 String Convert Get Method
        /// </summary>
        /// <param name="rawData">CRC16 Check Sum을 구할 대상 Data</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCRC16Gen(byte[] rawData)
        {
            return this.GetASCCRC16Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CRC16 Check Remainder of 16 String Convert Get Method
        /// </summary>
        /// <param name="rawData">CRC16 Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CRC16 Check Sum 을 구할 시작 위치</param>
        /// <param name="iLen">CRC16 Check Sum을 구할 대상의 길이</param>
        /// <returns>CRC16 CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCRC16Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] b_result;
            ushort i_value = m_pCRC16.ComputeChecksum(rawData, iStart, iLen);

            string st_value = String.Format("{0:X4}", i_value);
            b_result = Encoding.ASCII.GetBytes(st_value);

            return b_result;
        }

        /// <summary>
        /// CRC32 Check Remainder of 32 String Convert Get Method
        /// </summary>
        /// <param name="rawData">CRC32 Check Sum을 구할 대상 Data</param>
        /// <returns>CRC CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCRC32Gen(byte[] rawData)
        {
            return this.GetASCCRC32Gen(rawData, 0, rawData.Length);
        }

        /// <summary>
        /// CRC32 Check Remainder of 32 String Convert Get Method
        /// </summary>
        /// <param name="rawData">CRC32 Check Sum을 구할 대상 Data</param>
        /// <param name="iStart">CheckSum 을 구할 시작 위치</param>
        /// <param name="iLen">CRC32 Check Sum을 구할 대상의 길이</param>
        /// <returns>CRC32 CheckSum Nomber String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] GetASCCRC32Gen(byte[] rawData, int iStart, int iLen)
        {
            byte[] b_result;
            uint i_value = m_pCRC32.CalcCRC32(0x00, rawData, iStart, iLen - iStart);

            string st_value = String.Format("{0:X8}", i_value);
            b_result = Encoding.ASCII.GetBytes(st_value);

            return b_result;
        }

        #endregion... end of 체크섬 구하기

        #region Byte Write & Read & Frame

        #region Frame Write

        /// <summary>
        /// 프레임 단위로 바이트 배열을 작성한다.
        /// 프레임 정의 구문 - 지정된 변수로 규칙 설정
        /// </summary>
        /// <param name="bytesWrite">프레임 정의 변수를 이용한 Byte Raw Data Write</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void FrameWriteBytes(byte[] bytesWrite)
        {
            byte[] b_send_data;

            byte[] b_check_remainder_ASC = null;   // Byte 로 리턴되는 CRC는 Char를 강제 변환 시키므로 의미가 없기 때문에 String이 섞일 수 있도록 한다.
            int iWriteLength;

            // The frame is built on a copy, so the caller's array is not changed. The code is
            // computed on bytesWrite before any marker is added, so STX, ETX and the code itself
            // are never part of it.
            b_send_data = new byte[bytesWrite.Length];
            bytesWrite.CopyTo(b_send_data, 0);

            // 오류 검출 코드 생성
            switch (m_error_check_mode)
            {
                case ERRORCHECK.CHECKSUM8:
                    if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                    {
                        b_check_remainder_ASC = this.GetASCCheckSum8Gen(bytesWrite);
                    }
                    else
                    {
                        // With nonzero offsets the range runs from the head offset up to Length -
                        // tail, exclusive. A 10-byte payload with head 2 and tail 1 sums bytes 2
                        // to 8. Both offsets at 0 means the whole payload.
                        b_check_remainder_ASC = this.GetASCCheckSum8Gen(bytesWrite, m_iErrorHeadCodeOffset, (bytesWrite.Length - m_iErrorTailCodeOffset));
                    }
                    break;
                case ERRORCHECK.CHECKSUM16:
                    if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                    {
                        b_check_remainder_ASC = this.GetASCCheckSum16Gen(bytesWrite);
                    }
                    else
                    {
                        b_check_remainder_ASC = this.GetASCCheckSum16Gen(bytesWrite, m_iErrorHeadCodeOffset, (bytesWrite.Length - m_iErrorTailCodeOffset));
                    }
                    break;
                case ERRORCHECK.CRC16:
                    if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                    {
                        // STX - DATA - ETX
                        // STX - DATA - Check Data - ETX
                        b_check_remainder_ASC = this.GetASCCRC16Gen(bytesWrite);
                    }
                    else
                    {
                        // STX - ? - DATA - ? - ETX
                        // STX - ? - DATA - Check Data - ? - ETX
                        b_check_remainder_ASC = this.GetASCCRC16Gen(bytesWrite, m_iErrorHeadCodeOffset, (bytesWrite.Length - m_iErrorTailCodeOffset));
                    }
                    break;
                case ERRORCHECK.CRC32:
                    if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                    {
                        b_check_remainder_ASC = this.GetASCCRC32Gen(bytesWrite);
                    }
                    else
                    {
                        b_check_remainder_ASC = this.GetASCCRC32Gen(bytesWrite, m_iErrorHeadCodeOffset, (bytesWrite.Length - m_iErrorTailCodeOffset));
                    }
                    break;
            }

            // 오류 검출 코드 삽입
            if (b_check_remainder_ASC != null)
            {
                // Any value other than HEADER puts the code after the data.
                if (m_error_check_location == ERRORCODELOCATION.HEADER)
                {
                    // Header
                    for (int i = b_check_remainder_ASC.Length - 1; i >= 0; i--)
                    {
                        // Inserting at index 0 from the last char backwards keeps the chars in
                        // their original order: "0A" gives "0A" followed by the data.
                        b_send_data = ArrayInsertByte(b_send_data, 0, b_check_remainder_ASC[i]);
                    }
                }
                else
                {
                    // Tail
                    for (int i = 0; i < b_check_remainder_ASC.Length; i++)
                    {
                        b_send_data = ArrayInsertByte(b_send_data, GetArrayLength(b_send_data), b_check_remainder_ASC[i]);
                    }
                }
            }

            switch (m_frame_separation_type)
            {
                case FRAMESEPARATIONTYPES.ETXONLY:
                    // End of Frame 검출 방식을 사용한 경우
                    if (m_byEXT_ETXCodes == null)
                    {
                        // 단일 바이트 Frame 처리
                        b_send_data = ArrayInsertByte(b_send_data, GetArrayLength(b_send_data), m_byEXT_ETXCode);
                    }
                    else
                    {
                        // Multi Byte Frame 처리
                        for (int i = 0; i < m_byEXT_ETXCodes.Length; i++)
                        {
                            b_send_data = ArrayInsertByte(b_send_data, GetArrayLength(b_send_data), m_byEXT_ETXCodes[i]);
                        }
                    }
                    break;
                case FRAMESEPARATIONTYPES.STXANDETX:
                default:
                    // Start of Frame End Of Frame 검출 방식을 사용하는 경우
                    b_send_data = ArrayInsertByte(b_send_data, 0, m_byEXT_STXCode);
                    b_send_data = ArrayInsertByte(b_send_data, GetArrayLength(b_send_data), m_byEXT_ETXCode);
                    break;
            }

            // 종료 코드 위치까지 전송
            // The frame ends with its end code, so all of it is sent, also when a data or
            // checksum byte equals an end code byte.
            iWriteLength = GetArrayLength(b_send_data);

            m_spUART.Write(b_send_data, 0, iWriteLength);
        }

        /// <summary>
        /// 프레임 단위로 바이트 배열을 작성한다.
        /// 프레임 정의 구문 - 지정된 변수로 규칙 설정
        /// </summary>
        /// <param name="strSend">프레임 정의 변수를 이용한 Byte Raw Data Write</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void FrameWriteStrASCToChar(String strSend)
        {
            byte[] sendData;
            char[] del;

            // An empty string sends nothing. Tokens split on space or comma are decimal byte
            // values, so "2,48 3" sends 0x02 0x30 0x03. Two separators in a row, as in ", ", leave
            // an empty token, which Convert.ToByte rejects with FormatException. Values over 255
            // raise OverflowException.
            if (strSend.Length == 0)
                return;

            del = new char[2];
            del[0] = ' ';
            del[1] = ',';

            String[] stringsSend = strSend.Split(del);
            sendData = new byte[stringsSend.Length];

            for (int iCut = 0; iCut < stringsSend.Length; iCut++)
            {
                sendData[iCut] = System.Convert.ToByte(stringsSend[iCut]);
            }

            FrameWriteBytes(sendData);
        }

        /// <summary>
        /// 프레임없이 Raw Byte Data를 보낸다.
        /// </summary>
        /// <param name="strSend">Byte Write Data</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void RAWWriteStrASCToChar(String strSend)
        {
            byte[] sendData;
            char[] del;

            del = new char[2];
            del[0] = ' ';
            del[1] = ',';

            // Parses like FrameWriteStrASCToChar, but the bytes go out without markers or code.
            if (strSend.Length == 0) 
                return;

            String[] stringsSend = strSend.Split(del);
            sendData = new byte[stringsSend.Length];

            for (int iCut = 0; iCut < stringsSend.Length; iCut++)
            {
                sendData[iCut] = System.Convert.ToByte(stringsSend[iCut]);
            }

            m_spUART.Write(sendData, 0, sendData.Length);
        }

        /// <summary>
        /// Char to Char Byte Raw Data String Write
        /// </summary>
        /// <param name="strSend">Write Byte String</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void FrameWriteStrCharToChar(String strSend)
        {
            byte[] sendData;

            sendData = new byte[strSend.Length];

            // Encoding.ASCII gives one byte per char and turns any char above 0x7F into '?'
            // (0x3F).
            sendData = Encoding.ASCII.GetBytes(strSend);

            FrameWriteBytes(sendData);
        }

        /// <summary>
        /// 프레임없이  Char to Char Byte Raw Data String Write
        /// </summary>
        /// <param name="strSend">Write Byte String</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void RAWWriteStrCharToChar(String strSend)
        {
            byte[] sendData = Encoding.ASCII.GetBytes(strSend);
            m_spUART.Write(sendData, 0, sendData.Length);
        }

        /// <summary>
        /// String Data에 대하여 ACS 코드 Byte Convert Write (예 - 123:0x31 0x32 0x33)
        /// byte Data를 보낼 경우 수신시 원래 내가 보낸 값이 아닌 아스키화 된 경우
        /// Parsing 방식으로 사용가능
        /// 또는 단순히 단순 데이터가 아닌 특정한 코드 값 "#DSPLAPPLF" 과 같은 Raw Data의
        /// 경우 Byte 코드가 아닌 구분 통신의 경우 사용 가능
        /// </summary>
        /// <param name="strSend">Send String</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void FrameWriteStrCharToASC(String strSend)
        {
            String str;
            byte[] sendData;

            str = "";

            sendData = new byte[strSend.Length];
            sendData = Encoding.ASCII.GetBytes(strSend);

            for (int iCut = 0; iCut < strSend.Length; iCut++)
            {
                // Each byte is appended as its decimal code with no separator. "12" becomes "4950"
                // and goes out as the four chars '4', '9', '5', '0'.
                str += sendData[iCut].ToString();
            }

            FrameWriteStrCharToChar(str);
        }

        /// <summary>
        /// String Data에 대하여 ACS 코드 Byte Convert Write (예 - 123:0x31 0x32 0x33)
        /// byte Data를 보낼 경우 수신시 원래 내가 보낸 값이 아닌 아스키화 된 경우
        /// Parsing 방식으로 사용가능
        /// 또는 단순히 단순 데이터가 아닌 특정한 코드 값 "#DSPLAPPLF" 과 같은 Raw Data의
        /// 경우 Byte 코드가 아닌 구분 통신의 경우 사용 가능
        /// </summary>
        /// <param name="strSend">Send String</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void RAWWriteStrCharToASC(String strSend)
        {
            String strCode = "";

            byte[] sendData = new byte[strSend.Length];
            sendData = Encoding.ASCII.GetBytes(strSend);

            for (int iCut = 0; iCut < strSend.Length; iCut++)
            {
                strCode += sendData[iCut].ToString();
            }

            RAWWriteStrCharToChar(strCode);
        }

        #endregion... 데이터 쓰기

        #region Frame REad Write

        /// <summary>
        /// 프레임없는 Raw Data Data Read
        /// </summary>
        /// <param name="bAvailable">사용할 수 있는 포트인지 확인</param>
        /// <returns>Buffer에 대기 형태로 있는 Data Array 를 가져 옴</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public byte[] RAWReadBytes(ref Boolean bAvailable)
        {
            Int64 i = 0;
            byte[] readbyte;
            // Under InfiniteTimeout (-1) a read would never time out to end the chunk, so null is
            // returned without reading. A finite ReadTimeout must be in place, for example set
            // through RawSerialPort.
            if (m_spUART.ReadTimeout != SerialPort.InfiniteTimeout)
            {
                bAvailable = false;
                readbyte = new byte[m_uMAXFrameSize];
                try
                {
                    i = 0;
                    // Reads until FrameBufferSize bytes arrive or a read times out. With 64 and 10
                    // bytes followed by silence, a 10-byte array comes back with bAvailable true.
                    // A full buffer is returned without waiting for a timeout.
                    while (i < m_uMAXFrameSize)
                    {
                        readbyte[i] = (byte)m_spUART.ReadByte();

                        i++;
                    }
                }
                catch (TimeoutException et)
                {
                    et.ToString();
                    if (i != 0)
                    {
                        byte[] retbyte = new byte[i];
                        System.Array.Copy(readbyte, retbyte, i);
                        bAvailable = true;

                        return retbyte;
                    }
                    else
                    {
                        bAvailable = false;
                        return null;
                    }
                }
            }
            else
            {
                bAvailable = false;
                return null;
            }

            if (i > 0)
            {
                byte[] retbyte = new byte[i];
                System.Array.Copy(readbyte, retbyte, i);
                bAvailable = true;
                return retbyte;
            }
            else
            {
                bAvailable = false;
            }

            return null;
        }

        /// <summary>
        /// Byte 코드로 저장된 Data를 읽는다.
        /// </summary>
        /// <param name="bytesRead">File Array 형태로 받고자 하는 변수</param>
        /// <returns>결과에 대한 read 상태를 리턴한다. (EMPTY, VALIDDATA, FAILDATA)</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public FRAMEDATAREADSTATUS FrameReadBytes(ref byte[] bytesRead)
        {
            FRAMEDATAREADSTATUS return_status;

            byte[] b_checkSum_asc;          // 프레임내에서 들어 올 체크섬
            byte[] b_check_remainder_ASC;   // 프레임내에서 들어 올 검증코드
            Boolean isCheck_OK;

            // bytesRead is replaced before the empty check. On EMPTY the caller gets a one-byte
            // zero array, not its own buffer back.
            bytesRead = new byte[1];

            #region Buffer가 존재하는 경우에만 수행
            // The reader threads fill both queues under the same lock, so a frame is taken off
            // both at once.
            lock (m_reciveBuffers)
            {
                if (m_reciveBuffers.Count == 0)
                {
                    return FRAMEDATAREADSTATUS.EMPTY;
                }

                // The full copy is dropped only to keep the two queues in step. The frame handed
                // back is the one without delimiters.
                m_reciveBuffers_full.Dequeue();
                bytesRead = m_reciveBuffers.Dequeue();
            }
            #endregion...

            switch (m_error_check_mode)
            {
                #region Error Check None Case
                case ERRORCHECK.NONE:
                    return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                    break;
                #endregion

                #region Error Check Checksum 8 Case
                case ERRORCHECK.CHECKSUM8:
                    // In header mode the stored frame, with STX and ETX already stripped, begins
                    // with the checksum as 2 ASCII hex chars. The sum covers index 2 to the end,
                    // the third argument being an exclusive end. Example: "3C" followed by data
                    // bytes summing to 0x3C gives VALIDDATA.
                    b_checkSum_asc = new byte[2];
                    if (m_error_check_location == ERRORCODELOCATION.HEADER)
                    {
                        // Make Frame - Only IF Header Check Contents Check!
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            // STX - CheckSum - DATA - ETX
                            b_checkSum_asc = this.GetASCCheckSum8Gen(bytesRead, 2, bytesRead.Length);
                        }
                        else
                        {
                            // STX - ? - CheckSum - DATA - ? - ETX
                            b_checkSum_asc = this.GetASCCheckSum8Gen(bytesRead, (m_iErrorHeadCodeOffset + 2), (bytesRead.Length - m_iErrorTailCodeOffset));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_checkSum_asc, 0, 2);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                    else
                    {
                        // Only IF Tail Check Contents Check!
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            // STX - DATA - CheckSum - ETX
                            b_checkSum_asc = this.GetASCCheckSum8Gen(bytesRead, 0, (bytesRead.Length - 2));
                        }
                        else
                        {
                            // STX - ? - DATA - CheckSum - ? - ETX
                            b_checkSum_asc = this.GetASCCheckSum8Gen(bytesRead, m_iErrorHeadCodeOffset, (bytesRead.Length - (m_iErrorTailCodeOffset + 2)));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_checkSum_asc, (bytesRead.Length - 2), 2);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                #endregion

                #region Error Check Checksum 16 Case
                case ERRORCHECK.CHECKSUM16:
                    // 16-bit sums travel as 4 ASCII hex chars, so the code occupies 4 bytes at the
                    // head or tail.
                    b_checkSum_asc = new byte[4];
                    if (m_error_check_location == ERRORCODELOCATION.HEADER)
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            b_checkSum_asc = this.GetASCCheckSum16Gen(bytesRead, 4, bytesRead.Length);
                        }
                        else
                        {
                            b_checkSum_asc = this.GetASCCheckSum16Gen(bytesRead, (m_iErrorHeadCodeOffset + 4), (bytesRead.Length - m_iErrorTailCodeOffset));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_checkSum_asc, 0, 4);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                    else
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            b_checkSum_asc = this.GetASCCheckSum16Gen(bytesRead, 0, (bytesRead.Length - 4));
                        }
                        else
                        {
                            b_checkSum_asc = this.GetASCCheckSum16Gen(bytesRead, m_iErrorHeadCodeOffset, (bytesRead.Length - (m_iErrorTailCodeOffset + 4)));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_checkSum_asc, (bytesRead.Length - 4), 4);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                #endregion

                #region Error Check CRC32 Case
                case ERRORCHECK.CRC32:
                    // CRC32 codes travel as 8 ASCII hex chars.
                    byte[] x_check_remainder_ASC = new byte[8];

                    if (m_error_check_location == ERRORCODELOCATION.HEADER)
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            x_check_remainder_ASC = this.GetASCCRC32Gen(bytesRead, 8, bytesRead.Length);
                        }
                        else
                        {
                            x_check_remainder_ASC = this.GetASCCRC32Gen(bytesRead, (m_iErrorHeadCodeOffset + 8), (bytesRead.Length - m_iErrorTailCodeOffset));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, x_check_remainder_ASC, 0, 8);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                    else
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            x_check_remainder_ASC = this.GetASCCRC32Gen(bytesRead, 0, (bytesRead.Length - 8));
                        }
                        else
                        {
                            x_check_remainder_ASC = this.GetASCCRC32Gen(bytesRead, m_iErrorHeadCodeOffset, (bytesRead.Length - (m_iErrorTailCodeOffset + 8)));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, x_check_remainder_ASC, (bytesRead.Length - 8), 8);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                #endregion

                #region Error Check CRC16 Case
                case ERRORCHECK.CRC16:
                    // CRC16 codes travel as 4 ASCII hex chars.
                    b_check_remainder_ASC = new byte[4];

                    if (m_error_check_location == ERRORCODELOCATION.HEADER)
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            b_check_remainder_ASC = this.GetASCCRC16Gen(bytesRead, 4, bytesRead.Length);
                        }
                        else
                        {
                            b_check_remainder_ASC = this.GetASCCRC16Gen(bytesRead, (m_iErrorHeadCodeOffset + 4), (bytesRead.Length - m_iErrorTailCodeOffset));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_check_remainder_ASC, 0, 4);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                    else
                    {
                        if (m_iErrorHeadCodeOffset == 0 && m_iErrorTailCodeOffset == 0)
                        {
                            b_check_remainder_ASC = this.GetASCCRC16Gen(bytesRead, 0, (bytesRead.Length - 4));
                        }
                        else
                        {
                            b_check_remainder_ASC = this.GetASCCRC16Gen(bytesRead, m_iErrorHeadCodeOffset, (bytesRead.Length - (m_iErrorTailCodeOffset + 4)));
                        }

                        isCheck_OK = this.CompareByteArr(bytesRead, b_check_remainder_ASC, (bytesRead.Length - 4), 4);

                        if (isCheck_OK == true)
                        {
                            return_status = FRAMEDATAREADSTATUS.VALIDDATA;
                        }
                        else
                        {
                            return_status = FRAMEDATAREADSTATUS.FAILDATA;
                        }

                        break;
                    }
                #endregion

                // A mode value outside ERRORCHECK reports EMPTY even though a frame was taken off
                // both queues.
                default:
                    return_status = FRAMEDATAREADSTATUS.EMPTY;
                    break;
            }

            return return_status;
        }
        #endregion... 데이터 읽기

        /// <summary>
        /// 프레임을 포함하여 ASCII Code로 변경된 Byte 코드로 저장된 Data를 읽는다.
        /// </summary>
        /// <param name="readStatus">리턴문자열의 상태 여부</param>
        /// <returns>결과에 대한 read 상태를 리턴한다. (EMPTY, VALIDDATA, FAILDATA)</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public String ASCIIByteToStringReadFrame(ref FRAMEDATAREADSTATUS readStatus)
        {
            String return_frame_data;
            byte[] return_byte_data;

            return_frame_data = "";
            // FrameReadBytes replaces this array, so its size has no effect. Only VALIDDATA yields
            // text; a FAILDATA frame is still consumed and "" is returned.
            return_byte_data = new byte[m_uMAXFrameSize];

            readStatus = this.FrameReadBytes(ref return_byte_data);

            if (readStatus == FRAMEDATAREADSTATUS.VALIDDATA)
            {
                return_frame_data = Encoding.ASCII.GetString(return_byte_data, 0, return_byte_data.Length);
            }
            else
            {
                return_frame_data = "";
            }

            return return_frame_data;
        }

        /// <summary>
        /// 프레임을 포함하여 ASCII Code로 변경된 Byte 코드로 저장된 Data를 읽는다.
        /// </summary>
        /// <returns>결과에 대한 ASCII 문자열 리턴한다.</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public String ASCIIByteToStringReadFrame()
        {
            CalnoRix.SmartUART.FRAMEDATAREADSTATUS status_value = CalnoRix.SmartUART.FRAMEDATAREADSTATUS.EMPTY;
            return this.ASCIIByteToStringReadFrame(ref status_value);
        }

        #endregion... Byte Write & Read & Frame

        #region UART 지속통신 컨트롤 함수

        /// <summary>
        /// 수신을 정지하고 포트를 닫는다.
        /// </summary>
        /// <returns>수신 스레드가 정상 종료 된 경우 참</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        public bool StopRead()
        {
            m_bIsStopFlag = true;
            m_bReadStartFlag = false;
            // A 1 ms timeout makes the reader's next ReadByte end in TimeoutException, and that is
            // where both read loops look at m_bIsStopFlag. The flags are set first so the loop
            // sees the stop as soon as that exception arrives.
            m_spUART.ReadTimeout = 1;

            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(1);
                // Pumps window messages for about 20 ms. A reader thread may be blocked in
                // m_ctrlInvoke.Invoke, and this lets its event run so the thread can get back to
                // its loop. When StopRead runs on the control's UI thread, that Invoke would
                // otherwise wait on a message loop that is stuck in this method.
                Application.DoEvents();
            }

            if (m_spUART.IsOpen == true)
            {
                m_spUART.Close();
                threadUARTHandle.Join(1000);
            }

            try
            {
                // m_areReadStopped is set by a reader thread leaving on the stop flag: through its
                // timeout path, a read failing on the closed port, or the flag check after a byte.
                // True therefore means that thread signalled within the 5 s; any other ending
                // returns false.
                if (m_areReadStopped.WaitOne(5000, true))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }

            return false;
        }

        /// <summary>
        /// 수신 시작 여부를 확인한다.
        /// </summary>
        public bool IsReadStart
        {
            get
            {
                return this.m_bReadStartFlag;
            }
        }

        /// <summary>
        /// 수신되는 바이트 Stream 받기
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public void StartRead()
        {
            StartRead(this.m_nComBuadRate, this.m_nComPortNo);
        }

        /// <summary>
        /// 수신되는 바이트 Stream 받기
        /// </summary>
        /// <param name="BuadRate">전송 Buad Rate</param>
        /// <param name="PortNo">전송 COM Port</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void StartRead(BUADRATE BuadRate, COMPORTNO PortNo)
        {
            m_bIsStopFlag = false;

            // 시리얼 포트 구성
            m_spUART.ReadTimeout = SerialPort.InfiniteTimeout;

            // A call made while reading is already running only clears the stop flag and resets
            // the timeout. No second thread is started and the port settings stay as they are.
            if (this.m_bReadStartFlag == false)
            {
                // A baud value of 0 keeps the port's current rate.
                if (Convert.ToInt32(BuadRate) != 0)
                {
                    m_nComBuadRate = BuadRate;
                    m_spUART.BaudRate = Convert.ToInt32(m_nComBuadRate);
                }

                switch (PortNo)
                {
                    case COMPORTNO.COM1:
                    case COMPORTNO.COM2:
                    case COMPORTNO.COM3:
                    case COMPORTNO.COM4:
                    case COMPORTNO.COM7:
                        m_nComPortNo = PortNo;
                        // PortName is assigned before Open because SerialPort does not accept a
                        // name change on an open port. A port value not listed keeps the current
                        // PortName.
                        m_spUART.PortName = string.Format("COM{0:D}", Convert.ToInt16(m_nComPortNo));
                        break;
                }

                if (m_spUART.IsOpen != true)
                {
                    m_spUART.Open();
                }
                // Set only once the port is open, so a failed Open leaves StartRead free to try
                // again.
                m_bReadStartFlag = true;

                // The handle is overwritten on each start, so StopRead joins the thread started
                // last.
                threadUARTHandle = new Thread(new ThreadStart(FrameDataReadThread));
                threadUARTHandle.Start();
            }
        }

        /// <summary>
        /// 수신 버퍼 데이터 전부 지운다.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public void ReceiveFrameBufferAllClear()
        {
            // Both queues are cleared together, under the readers' lock, so their counts stay
            // equal.
            lock (m_reciveBuffers)
            {
                m_reciveBuffers.Clear();
                m_reciveBuffers_full.Clear();
            }
        }

        #region StartReadNoneFrame

        /// <summary>
        /// 수신 받기 시작
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public void StartReadNoneFrame()
        {
            this.StartReadNoneFrame(this.m_nComBuadRate, this.m_nComPortNo);
        }

        /// <summary>
        /// 수신 받기 시작
        /// </summary>
        /// <param name="BuadRate">전송 Buad Rate</param>
        /// <param name="PortNo">전송 COM Port</param>
        [System.Diagnostics.DebuggerStepThrough()]
        public void StartReadNoneFrame(BUADRATE BuadRate, COMPORTNO PortNo)
        {
            // 통신 시작시
            // m_bReadStartFlag == false 경우만 기존에
            // 수신을 하고 있지 않은 것이므로
            // 이것에 대한 처리만 한다.
            // 정지 방식은 쓰레드를 강제로 끝내는 방식이 아니라
            // 다시 시작하도록 flag 값에 대하여 이벤트 정지 또는 무한루프를 벗어나는 형태로
            // 한다.
            m_bIsStopFlag = false;

            if (this.m_bReadStartFlag == false)
            {
                if (Convert.ToInt32(BuadRate) != 0)
                {
                    m_nComBuadRate = BuadRate;
                    m_spUART.BaudRate = Convert.ToInt32(m_nComBuadRate);
                }

                switch (PortNo)
                {
                    case COMPORTNO.COM1:
                    case COMPORTNO.COM2:
                    case COMPORTNO.COM3:
                    case COMPORTNO.COM4:
                    case COMPORTNO.COM7:
                        m_nComPortNo = PortNo;
                        m_spUART.PortName = string.Format("COM{0:D}", Convert.ToInt16(m_nComPortNo));
                        break;
                }

                if (m_spUART.IsOpen != true)
                {
                    m_spUART.Open();
                }
                m_bReadStartFlag = true;

                // Unlike StartRead, this leaves ReadTimeout as it is. NoneFrameDataReadThread
                // delivers a chunk only when a read times out, so the timeout must be finite (not
                // -1) before this is called.
                threadUARTHandle = new Thread(new ThreadStart(NoneFrameDataReadThread));
                threadUARTHandle.Start();
            }
        }

        #endregion... StartReadNoneFrame

        /// <summary>
        /// 프레임 구분 없이 수신 대기 시간 초과 단위로 수신 데이터를 구분하는 방식
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        void NoneFrameDataReadThread()
        {
            // A chunk is every byte received up to a gap longer than ReadTimeout. With a 50 ms
            // timeout, two bursts 200 ms apart become two queue entries. The stop flag is looked
            // at only on a timeout or a failed read, so the thread leaves after the first quiet
            // period following StopRead, or when StopRead closes the port under it.
            List<byte> chunkBytes = new List<byte>();

            EventInvokeDelegate threadEventF = new EventInvokeDelegate(this._EvtReceiveFrameCompletion);

            // 첫 합수 진입시 리스트 변수 초기화
            chunkBytes.Clear();

            // Frame Data 읽기
            while (true)
            {
                try
                {
                    byte byRead;
                    byRead = System.Convert.ToByte(m_spUART.ReadByte());
                    chunkBytes.Add(byRead);
                }
                catch (Exception e) when (e is TimeoutException || m_bIsStopFlag == true)
                {
                    // 수신 대기 시간 동안 수신 값이 없는 경우, 또는 StopRead가 닫은 포트에서 읽기가 실패한 경우
                    if (chunkBytes.Count > 0)
                    {
                        // Both queues get the same bytes here because there are no delimiters to
                        // restore. ToArray is called twice so each queue holds its own array.
                        lock (m_reciveBuffers)
                        {
                            m_reciveBuffers.Enqueue(chunkBytes.ToArray());
                            m_reciveBuffers_full.Enqueue(chunkBytes.ToArray());
                        }
                        chunkBytes.Clear();

                        // 수신 데이터 완료에 대한 이벤트 발생
                        if (EvtReceiveFrameCompletion != null)
                        {
                            // Invoke runs the handler on m_ctrlInvoke's thread and blocks this
                            // reader until the handler returns. m_ctrlInvoke is needed only when a
                            // handler is attached.
                            m_ctrlInvoke.Invoke(threadEventF);
                        }
                    }
                    if (m_bIsStopFlag == true)
                    {
                        m_areReadStopped.Set();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Serial Port 통신용 Callback Thread (프레임 단위 수신)
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void FrameDataReadThread()
        {
            byte byRead;
            byte byCheckSTX;
            byte byCheckETX;
            int i = 0;

            // Sized once when the thread starts, so FrameBufferSize must be set before StartRead.
            byte[] readsFrame = new byte[m_uMAXFrameSize];

            EventInvokeDelegate threadDeleg = new EventInvokeDelegate(this._EvtReceiveFrameCompletion);

            switch (m_frame_separation_type)
            {
                case FRAMESEPARATIONTYPES.ETXONLY:
                    // End of Frame 검출 방식을 사용한 경우
                    byCheckETX = m_byEXT_ETXCode;

                    try
                    {
                        while (true)
                        {
                            i = 0;
                            // If FrameBufferSize bytes arrive without an ETX, this pass ends and
                            // the next pass resets i to 0. Those bytes are overwritten and never
                            // enqueued.
                            while (i < m_uMAXFrameSize)
                            {
                                byRead = System.Convert.ToByte(ReadFrameByte());

                                // ETX Multi 바이트 Frame 처리
                                if (m_byEXT_ETXCodes != null)
                                {
                                    List<byte> frameBytes = new List<byte>();
                                    frameBytes.Add(byRead);

                                    // Once ETXCodes is set, the thread stays in this loop. The
                                    // break below leaves only the for scan, and the loop ends only
                                    // through the stop flag. FrameBufferSize does not bound this
                                    // list.
                                    while (true)
                                    {
                                        byRead = System.Convert.ToByte(ReadFrameByte());
                                        frameBytes.Add(byRead);

                                        for (int chkCount = 0; chkCount < frameBytes.Count - 1; chkCount++)
                                        {
                                            if (frameBytes[chkCount] == m_byEXT_ETXCodes[0] && frameBytes[chkCount + 1] == m_byEXT_ETXCodes[1])
                                            {
                                                // Remove ETX
                                                frameBytes.RemoveAt(frameBytes.Count - 1);
                                                frameBytes.RemoveAt(frameBytes.Count - 1);

                                                // Frame Data
                                                readsFrame = frameBytes.ToArray();

                                                frameBytes.Clear();

                                                i = readsFrame.Length;

                                                byte[] readsData = new byte[i];
                                                byte[] readsDataFull = new byte[i];

                                                System.Array.Copy(readsFrame, readsData, i);
                                                System.Array.Copy(readsFrame, readsDataFull, i);

                                                readsDataFull = ArrayInsertByte(readsDataFull, GetArrayLength(readsDataFull), m_byEXT_ETXCode);

                                                lock (m_reciveBuffers)
                                                {
                                                    m_reciveBuffers.Enqueue(readsData);
                                                    m_reciveBuffers_full.Enqueue(readsDataFull);
                                                }
                                                // About of Receive Frame Data
                                                if (EvtReceiveFrameCompletion != null)
                                                {
                                                    m_ctrlInvoke.Invoke(threadDeleg);
                                                }

                                                i = 0;
                                                break;
                                            }
                                        }

                                        if (m_bIsStopFlag == true)
                                        {
                                            m_areReadStopped.Set();
                                            return;
                                        }
                                    }
                                }

                                // ETX 단일바이트 Frame 처리
                                if (byRead == byCheckETX)
                                {
                                    int iFrameLength;
                                    if (i == 0)
                                    {
                                        iFrameLength = i + 1;
                                    }
                                    else
                                    {
                                        iFrameLength = i;
                                    }
                                    i = iFrameLength;

                                    byte[] readsData = new byte[i];
                                    byte[] readsDataFull = new byte[i];

                                    System.Array.Copy(readsFrame, readsData, i);
                                    System.Array.Copy(readsFrame, readsDataFull, i);

                                    readsDataFull = ArrayInsertByte(readsDataFull, GetArrayLength(readsDataFull), m_byEXT_ETXCode);

                                    lock (m_reciveBuffers)
                                    {
                                        m_reciveBuffers.Enqueue(readsData);
                                        m_reciveBuffers_full.Enqueue(readsDataFull);
                                    }
                                    // About of Receive Frame Data
                                    if (EvtReceiveFrameCompletion != null)
                                    {
                                        m_ctrlInvoke.Invoke(threadDeleg);
                                    }

                                    i = 0;
                                    break;
                                }

                                // The ETX is never stored, so readsFrame holds only the bytes
                                // before it.
                                readsFrame[i] = byRead;
                                i++;
                            }

                            if (m_bIsStopFlag == true)
                            {
                                m_areReadStopped.Set();
                                break;
                            }
                        }
                    }
                    catch (Exception et) when (et is TimeoutException || m_bIsStopFlag == true)
                    {
                        et.ToString();
                        if (m_bIsStopFlag == true)
                        {
                            m_areReadStopped.Set();
                        }
                    }
                    break;
                case FRAMESEPARATIONTYPES.STXANDETX:
                default:
                    // Start of Frame End Of Frame 검출 방식을 사용하는 경우
                    byCheckSTX = m_byEXT_STXCode;
                    byCheckETX = m_byEXT_ETXCode;

                    try
                    {
                        do
                        {
                            byRead = System.Convert.ToByte(ReadFrameByte());
                            if (byRead != byCheckSTX)
                            {
                                // continue in a do-while jumps to the while test. So the stop flag
                                // is checked after every byte dropped while hunting for STX, and
                                // after each finished or overflowed frame.
                                continue;
                            }

                            i = 0;
                            // A frame that reaches FrameBufferSize bytes without an ETX leaves
                            // this loop without being stored. The outer loop then hunts for the
                            // next STX.
                            while (i < m_uMAXFrameSize)
                            {
                                byRead = System.Convert.ToByte(ReadFrameByte());
                                if (byRead == byCheckETX)
                                {
                                    int iFrameLength;
                                    if (i == 0)
                                    {
                                        iFrameLength = i + 1;
                                    }
                                    else
                                    {
                                        iFrameLength = i;
                                    }
                                    i = iFrameLength;

                                    byte[] readsData = new byte[i];
                                    byte[] readsDataFull = new byte[i];

                                    System.Array.Copy(readsFrame, readsData, i);
                                    System.Array.Copy(readsFrame, readsDataFull, i);

                                    // The full copy gets STX and ETX put back around the data. The
                                    // copy without them is what FrameReadBytes checks.
                                    readsDataFull = ArrayInsertByte(readsDataFull, 0, m_byEXT_STXCode);
                                    readsDataFull = ArrayInsertByte(readsDataFull, GetArrayLength(readsDataFull), m_byEXT_ETXCode);

                                    lock (m_reciveBuffers)
                                    {
                                        m_reciveBuffers.Enqueue(readsData);
                                        m_reciveBuffers_full.Enqueue(readsDataFull);
                                    }
                                    // About of Receive Frame Data
                                    if (EvtReceiveFrameCompletion != null)
                                    {
                                        m_ctrlInvoke.Invoke(threadDeleg);
                                    }

                                    i = 0;
                                    break;
                                }
                                else if (byRead == byCheckSTX)
                                {
                                    // 프레임 수신 중 시작 문자가 다시 수신된 경우 처음부터 다시 처리
                                    i = -1;
                                }
                                else
                                {
                                    readsFrame[i] = byRead;
                                }
                                i++;
                            }
                        }
                        while (m_bIsStopFlag == false);
                        m_areReadStopped.Set();
                    }
                    catch (Exception et) when (et is TimeoutException || m_bIsStopFlag == true)
                    {
                        et.ToString();
                        if (m_bIsStopFlag == true)
                        {
                            m_areReadStopped.Set();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Mono's Close does not wake a ReadByte that waits with no timeout (-1), so the framed
        /// reader waits here for a byte while not stopped; a stop ends the wait as a timeout.
        /// </summary>
        private int ReadFrameByte()
        {
            while (m_spUART.ReadTimeout == SerialPort.InfiniteTimeout && m_spUART.BytesToRead == 0)
            {
                if (m_bIsStopFlag == true)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(1);
            }
            return m_spUART.ReadByte();
        }

        #region private Bypass Function...

        #region byte 행렬 입력이하 오퍼레이터... 가급적 사용을 자제 하도록...

        /// <summary>
        /// 특정 byte 배열에 0~n 까지 배열 연장하도록 처리 (가급적이면 사용을 자제 하도록함)
        /// </summary>
        /// <param name="byArr">byte 배열</param>
        /// <param name="ExtArrayIndex">ByArr 에 byVal 값 입력전 확장할 배열의 길이</param>
        /// <param name="byVal">ByArr 배열번 ExtArrayIndex 번째 입력값</param>
        /// <returns>확장 된 배열</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        private byte[] ArrayInsertByte(byte[] byArr, int ExtArrayIndex, byte byVal)
        {
            int i;
            byte[] newbyte;

            // Returns a new array one byte longer. ExtArrayIndex may equal the length, which
            // appends; a larger index returns null. {1,2,3} with index 1 and value 9 gives
            // {1,9,2,3}. Each call copies the whole array.
            if (byArr.Length < ExtArrayIndex)
            {
                return null;
            }

            newbyte = new byte[byArr.Length + 1];

            for (i = 0; i < ExtArrayIndex; i++)
            {
                newbyte[i] = byArr[i];
            }

            newbyte[i] = byVal;

            for (i = ExtArrayIndex + 1; i < (byArr.Length + 1); i++)
            {
                newbyte[i] = byArr[i - 1];
            }

            return newbyte;
        }

        /// <summary>
        /// 프레임 커트코드 추출 코드
        /// </summary>
        /// <param name="arr">Frame Array</param>
        /// <returns>종료 코드가 있는 위치, 없으면 배열 길이</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        private int GetFrameCutIndex(byte[] arr)
        {
            int i = 0;

            // Returns the first position of the end byte, or the array length if none is found.
            // With ETXCodes set, the last byte of ETXCodes is the one searched.
            if (this.m_byEXT_ETXCodes == null)
            {
                // 단일 종료 프레임 코드가 종료인 경우
                for (i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == m_byEXT_ETXCode)
                    {
                        return i;
                    }
                }

                // 실제 프레임에 ETX가 없는 상태인 경우
                return arr.Length;
            }
            else
            {
                // Multi Frame 종료 프레임 코드가 종료인 경우
                for (i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == m_byEXT_ETXCodes[m_byEXT_ETXCodes.Length - 1])
                    {
                        return i;
                    }
                }

                // 실제 프레임에 ETX가 없는 상태인 경우
                return arr.Length;
            }
        }

        /// <summary>
        /// 행렬의 전체 길이 추출
        /// 행렬이 짧거나 길어도 정확한 배열길이 리턴
        /// </summary>
        /// <param name="arr">Frame Array</param>
        /// <returns>Frame Array의 배열 길이 값</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        private int GetArrayLength(byte[] arr)
        {
            return arr.Length;
        }

        /// <summary>
        /// 지정된 위치의 프레임 검증코드가 같은 경우 
        /// </summary>
        /// <param name="arr1">비교 할 Frame No.1</param>
        /// <param name="arr2">비교 할 Frame No.2</param>
        /// <param name="iStart">비교 Start Position</param>
        /// <param name="iLen">비교 대상 바이트 길이</param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerStepThrough()]
        private Boolean CompareByteArr(byte[] arr1, byte[] arr2, int iStart, int iLen)
        {
            int i = 0;
            // Compares arr1 from iStart for iLen bytes against arr2 from index 0. A received frame
            // shorter than the code width has no code there, so it does not match.
            if (iStart < 0 || arr1.Length < iStart + iLen)
            {
                return false;
            }
            for (int j = iStart; j < (iStart + iLen); j++)
            {
                if (arr1[j] != arr2[i++])
                {
                    return false;
                }
            }

            return true;
        }

        #endregion


        #endregion...

        #region UART 처리 Bypass(프레임과 통신 처리 함수)...

        #region [Bypass] String to Unicode & Ascii Convert Function

        /// <summary>
        /// String to Ascii Convert Function 유니코드 문자열을 아스키문자로 변경
        /// </summary>
        /// <param name="strUnicode">Unicode String</param>
        /// <returns>Ascii String</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        static public byte[] UnicodeToAscii(string strUnicode)
        {
            Int32 nSize;
            byte[] akey = null;
            Boolean b;

            // The first call, with no buffer and size 0, only returns the byte count needed; the
            // second fills akey. Code page 0 is CP_ACP, the system ANSI code page. The string
            // length is passed rather than -1, so the count excludes a terminator. akey is one
            // byte longer, and that last byte stays 0.
            nSize = WideCharToMultiByte(0, 0, strUnicode, strUnicode.Length, null, 0, System.IntPtr.Zero, out b);

            akey = new byte[nSize + 1];

            nSize = WideCharToMultiByte(0, 0, strUnicode, strUnicode.Length, akey, nSize, System.IntPtr.Zero, out b);

            return akey;
        }

        /// <summary>
        /// ASCII to Unicode Convert UNICODE 문자열을 ASCII 문자열로 변경
        /// </summary>
        /// <param name="byAsciiCode">ASCII String</param>
        /// <returns>ASCII String -> UNICODE String 값</returns>
        [System.Diagnostics.DebuggerStepThrough()]
        static public string AsciiToUnicode(byte[] byAsciiCode)
        {
            string strUnicode = null;
            StringBuilder sb;

            int iSize = byAsciiCode.Length;
            sb = new StringBuilder(iSize * 2);

            // Code page 0 is CP_ACP and flag 1 is MB_PRECOMPOSED. The builder's capacity is twice
            // the byte count.
            MultiByteToWideChar(0, 1, byAsciiCode, byAsciiCode.Length, sb, sb.Capacity);
            strUnicode = sb.ToString();

            return strUnicode;
        }

        #endregion... 유니코드 변경 함수 및 기타 변경 함수
        #endregion...

        #endregion... UART 지속통신 컨트롤 함수

        #endregion... Bypass

        #endregion... Private Event

        #region Enum & Delegate

        /// <summary>
        /// 통신 속도
        /// </summary>
        public enum BUADRATE : int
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
            CBR_256000 = 256000,
        }

        /// <summary>
        /// COM Port 번호
        /// </summary>
        public enum COMPORTNO : byte
        {
            /// <summary>
            /// The values are the port numbers used to build "COMn". The start methods apply only
            /// these five values.
            /// </summary>
            COM1 = 1,
            COM2 = 2,
            COM3 = 3,
            COM4 = 4,
            COM7 = 7,
        }

        /// <summary>
        /// 오류 검사 방식
        /// </summary>
        public enum ERRORCHECK : byte
        {
            NONE = 0,
            CHECKSUM8 = 1,
            CHECKSUM16 = 2,
            CRC16 = 3,
            CRC32 = 4,
        }

        /// <summary>
        /// 오류 검사 코드 위치
        /// </summary>
        public enum ERRORCODELOCATION : byte
        {
            HEADER = 0,
            TAIL = 1,
        }

        /// <summary>
        /// 프레임 읽기 결과 상태
        /// </summary>
        public enum FRAMEDATAREADSTATUS : byte
        {
            EMPTY = 0,
            VALIDDATA = 1,
            FAILDATA = 2,
        }

        /// <summary>
        /// 프레임 분리 방식
        /// </summary>
        public enum FRAMESEPARATIONTYPES : byte
        {
            /// <summary>
            /// Any value other than ETXONLY is framed and read as STXANDETX.
            /// </summary>
            STXANDETX = 0,
            ETXONLY = 1,
        }

        /// <summary>
        /// 수신 완료 이벤트 호출용 델리게이트
        /// </summary>
        private delegate void EventInvokeDelegate();

        #endregion
    }
}
