/*
 * Wraps the native I2C byte routines of IEC667HWCON.dll: start and stop signals, single-byte reads
 * and writes, an ACK wait time-out and a speed. Every library call is gated on the module mode. In
 * simulation mode nothing reaches the hardware, reads return 0 and writes return false. Settings
 * are cached in fields and pushed to the library when set. Initial calls Init and then pushes its
 * own defaults. Initial and the setters catch and drop exceptions, while the byte and signal
 * methods let exceptions reach the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace CalnoRix
{
    public class SmartIIC : System.ComponentModel.Component
    {
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void Init();

        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void SetACKWaitTimeOut(ulong iWaitTime);
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void SetSpeed(long lSpeed);

        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void StartSignal();
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void StopSignal();

        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern byte ReadByte(bool bACK);
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern bool WriteByte(byte byData);

        //I2C ACK訊號
        public enum ACKSIG : byte
        {
            NOACK = 0, //No ACK
            ACK = 1 //ACK
        }
        //--------------------------------------------------------------------
        // Macro : wxSMART MODULE mode enumuration.
        private enum WXSMARTM : byte
        {
            SMART_REALSTYLE = 0x00,  //*< 現場設備模式 >*
            SMART_SIMULATION_MODE = 0x01,   //*< 模擬模式 >*
        }

        private System.ComponentModel.IContainer components;

        // Smart Module status indicator 
        private WXSMARTM m_WXSMART_ModuleMode;

        private ulong m_ulACK_WaitTimeOut = 0;
        private long m_lSpeed = 0;

        public void Initial()
        {
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                try
                {
                    // Init is called first, so if it throws, the defaults below are neither stored
                    // nor pushed.
                    Init();
                    //--------------------------------------------------
                    m_ulACK_WaitTimeOut = 0xFFFFFFF;
                    m_lSpeed = 0;

                    SetACKWaitTimeOut(m_ulACK_WaitTimeOut);
                    SetSpeed(m_lSpeed);
                }
                catch (System.Exception e)
                {
                    #region $Exception handling 
                    // The exception text is built and then discarded, so Initial returns normally
                    // even when it fails.
                    e.ToString();
                    #endregion
                }
            }
        }

        // 使用者設定為 Smart SPEED MODULE 達到回傳 ACK 等待時間
        public ulong ACKWaitInterval
        {
            get { return m_ulACK_WaitTimeOut; }
            set
            {
                // The value is cached before the native call, so the getter returns it even if
                // pushing it to the library threw.
                m_ulACK_WaitTimeOut = value;
                try
                {
                    if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                    {
                        SetACKWaitTimeOut(m_ulACK_WaitTimeOut);
                    }
                }
                catch (System.Exception e)
                {
                    #region $Exception handling 
                    e.ToString();
                    #endregion
                }
            }
        }
        // 使用者設定為 Smart SPEED MODULE 速度
        public long Speed
        {
            get { return m_lSpeed; }
            set
            {
                m_lSpeed = value;
                try
                {
                    if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                    {
                        SetSpeed(m_lSpeed);
                    }
                }
                catch (System.Exception e)
                {
                    #region $Exception handling 
                    e.ToString();
                    #endregion
                }
            }
        }

        public byte Read_Byte(ACKSIG eACK)
        {
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                // Maps the enum to the bool that the native read takes. Any value other than ACK,
                // including undefined casts, reads with false.
                if (eACK == ACKSIG.ACK)
                {
                    return ReadByte(true);
                }
                return ReadByte(false);
            }
            return 0;
        }

        public bool Write_Byte(byte uchData)
        {
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                // Returns the library's result for this byte, which SmartDAC does not check.
                return WriteByte(uchData);
            }
            return false;
        }

        public void Stop_Signal()
        {
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                StopSignal();
            }
        }

        public void Start_Signal()
        {
            // Callers frame a transfer as Start_Signal, then one or more byte writes or reads,
            // then Stop_Signal, as SmartDAC.DAC_OutPut does.
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                StartSignal();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is created only in InitializeComponent, so Dispose checks for null
                // before disposing it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
