/*
 * Drives a bit-level IIC bus through native routines. The constructor opens the port and stores
 * the result in _ePE. Initial resets the bus and pushes a default ACK timeout and speed. The
 * Start_Signal, Write_Byte, Read_Byte and Stop_Signal wrappers let a caller build a transfer byte
 * by byte. Each wrapper checks _ePE first and does nothing, or returns 0 or false, when the port
 * did not open. Nothing here makes Initial run first or makes a transfer be framed by start and
 * stop.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace CalnoRix
{
    public class SmartIIC : System.ComponentModel.Component
    {
        /// <summary>
        /// Backed by a byte. Read_Byte turns it into the bool that the native ReadByte takes.
        /// </summary>
        public enum ACKSIG : byte
        {
            NOACK = 0x00,
            ACK = 0x01,
        };

        //ACK Time Out
        ulong _ulACKWaitInterval;

        //Set IIC Speed
        long _lSpeed = 0;

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void Init();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetACKWaitTimeOut(ulong ulACKWaitTimeOut);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetSpeed(long lSpeed);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void StartSignal();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void StopSignal();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static byte ReadByte(bool eACK);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static bool WriteByte(byte byteData);


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialised to NOERROR, so if icOPENPORT throws, the component acts as though the port
        /// were open.
        /// </summary>
        IIC266HWCON.enuPORT_ERROR _ePE = IIC266HWCON.enuPORT_ERROR.NOERROR;

        public SmartIIC()
        {
            InitializeComponent();

            try
            {
                _ePE = IIC266HWCON.icOPENPORT();
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        public void Initial()
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                try
                {
                    Init();
                    // Fixed defaults. These overwrite any value set through ACKWaitInterval or
                    // Speed before Initial was called.
                    _ulACKWaitInterval = 0x0FFFFFFF;
                    _lSpeed = 0;
                    SetACKWaitTimeOut(_ulACKWaitInterval);
                    SetSpeed(_lSpeed);
                }
                catch (Exception e)
                {
                    // A failure in any of the native calls is caught and not reported, so some of
                    // these settings may not have reached the hardware.
                    e.ToString();
                }
            }
        }

        public ulong ACKWaitInterval
        {
            get
            {
                return _ulACKWaitInterval;
            }
            set
            {
                // Unlike the ADC component, the cached value is stored first. The getter therefore
                // reports it even when the port is closed and nothing is sent.
                _ulACKWaitInterval = value;

                try
                {
                    if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                    {
                        SetACKWaitTimeOut(_ulACKWaitInterval);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        public long Speed
        {
            get
            {
                return _lSpeed;
            }
            set
            {
                // Stored before the port check, the same as ACKWaitInterval.
                _lSpeed = value;

                try
                {
                    if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                    {
                        SetSpeed(_lSpeed);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        //read byte
        public byte Read_Byte(ACKSIG eACK)
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                // ACK maps to true and NOACK to false.
                if (eACK == ACKSIG.ACK)
                {
                    return ReadByte(true);
                }
                else
                {
                    return ReadByte(false);
                }
            }
            else
            {
                return 0;
            }
        }

        //write byte
        public bool Write_Byte(byte uchData)
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                // Returns whatever the native call reports. A closed port gives false without
                // touching the bus.
                return WriteByte(uchData);
            }
            else
            {
                return false;
            }
        }

        //IIC STOP signal
        public void Stop_Signal()
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                StopSignal();
            }
        }

        //IIC START signal
        public void Start_Signal()
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                StartSignal();
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
