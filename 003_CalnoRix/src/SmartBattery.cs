using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalnoRix
{
    public class SmartBattery : System.ComponentModel.Component
    {
        /// <summary>
        /// Data to set the voltage of the battery
        /// </summary>
        private double m_dbMaxVoltage = 8.3;
        /// <summary>
        /// These defaults are kept only in this component and are not sent to the hardware until a
        /// property setter runs.
        /// </summary>
        private double m_dbMinVoltage = 6.3;
        private double m_dbOffset = 0.35;

      
        /// <summary>
        /// Class members.
        /// </summary>
        private ERRORCODES m_ErrorCode = (ERRORCODES)2;


        [DllImport(@"\Windows\IEC667HWCON.dll")]
        private static extern void SetBatteryVoltageLimit(double dbMaxVoltage, double dbMinVoltage);

        [DllImport(@"\Windows\IEC667HWCON.dll")]
        private static extern void SetExtDCPowerInOffsetVoltage(double dbOffset);

        [DllImport(@"\Windows\IEC667HWCON.dll", EntryPoint = "IsExtDCPowerIN")]
        private static extern bool NativeIsExtDCPowerIN();

        [DllImport(@"\Windows\IEC667HWCON.dll")]
        private static extern void GetBatteryVoltage1(ref double dbVoltage);

        [DllImport(@"\Windows\IEC667HWCON.dll", EntryPoint = "GetBatteryPercent")]
        private static extern int NativeGetBatteryPercent();

        [DllImport(@"\Windows\IEC667HWCON.dll", EntryPoint = "PowerOFF")]
        private static extern void NativePowerOFF();


        #region .NET Component Designer generated code

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// "전원입력제어" Class의 생성자 함수
        /// </summary>
        /// <param name="container"></param>
        public SmartBattery(IContainer container)
        {
            try
            {
                // The error code is read once here. If reading it throws, the field keeps its
                // initial value and the voltage and percent getters return 0.
                m_ErrorCode = SmartDynmcs.GetErrorCode();
            }
            catch (Exception ex)
            {
                String strEx = ex.ToString();
            }


            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The constructor has no parameterless form, so a container must be passed; a null
            // container throws here.
            InitializeComponent();
        }


        #endregion



        /// <summary>
        /// Dispose(사용된 리소스를 정리합니다.)
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region .NET Component Designer generated code

        /// <summary>
        /// Designer를 지원하는 데 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion


        /// <summary>
        /// Battery의 전압을 설정
        /// </summary>
        public double MaxVoltage
        {
            get
            {
                return m_dbMaxVoltage;
            }
            set
            {
                m_dbMaxVoltage = value;
                try
                {
                    // Always sends both limits together, so this call pairs the new maximum with
                    // the current stored minimum. Setting Min and then Max passes through a mixed
                    // pair in between.
                    SetBatteryVoltageLimit(m_dbMaxVoltage, m_dbMinVoltage);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }

        /// <summary>
        /// Battery의 전압을 설정
        /// </summary>
        public double MinVoltage
        {
            get
            {
                return m_dbMinVoltage;
            }
            set
            {
                m_dbMinVoltage = value;
                try
                {
                    // Sends the stored maximum with the new minimum. Exceptions are swallowed, so
                    // the stored value can differ from what the hardware holds.
                    SetBatteryVoltageLimit(m_dbMaxVoltage, m_dbMinVoltage);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }

        /// <summary>
        /// 외부전원 인가유무 감지를 위한 Offset Voltage 설정
        /// </summary>
        public double OffsetVoltage
        {
            get
            {
                return m_dbOffset;
            }
            set
            {
                m_dbOffset = value;
                try
                {
                    // Sent immediately, with no error-code check; exceptions are swallowed.
                    SetExtDCPowerInOffsetVoltage(m_dbOffset);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// 외부 DC전원 인가유무 반환
        /// </summary>
        /// <returns></returns>
        public bool IsExtDCPowerIN()
        {
            return NativeIsExtDCPowerIN();
        }


        /// <summary>
        /// 전원 OFF
        /// </summary>
        public void PowerOFF()
        {
            // Not gated by the error code; the native call runs whenever this is invoked.
            NativePowerOFF();
        }


        /// <summary>
        /// Battery의 전압 값 반환
        /// </summary>
        /// <returns></returns>
        public double GetBatteryVoltage()
        {
            if (m_ErrorCode == ERRORCODES.NONE)
            {
                double dbVoltage = 0.0;
                GetBatteryVoltage1(ref dbVoltage);
                return dbVoltage;
            }

            // A result of 0 here means the read was refused, not that the battery measured 0 V; it
            // cannot be told apart from a real zero reading.
            return 0.0f;
        }

       
        /// <summary>
        /// Battery의 용량(%) 반환
        /// </summary>
        /// <returns></returns>
        public int GetBatteryPercent()
        {
            // Returns 0 when the error code is not NONE, the same value as a fully empty battery.
            return (m_ErrorCode == ERRORCODES.NONE) ? NativeGetBatteryPercent() : 0;          
        }
    }
}
