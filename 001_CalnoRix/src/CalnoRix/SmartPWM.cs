/*
 * Wraps the two PWM outputs of the IEC-266 hardware library. Each setter keeps its value in a
 * private field and passes it straight to the matching native setter, but only when the module was
 * detected as installed at construction. Start, stop and release go through the same check.
 * Nothing is read back from the hardware, so a getter returns the last value assigned here, even
 * when the module is absent or the native call threw. One prescaler field is shared by PreScaler
 * and both SetCarryFrequency methods. Nothing in the class orders configuration against StartPWM1
 * or StartPWM2; a value set after a start is passed to the library at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Hardware;


namespace CalnoRix
{
    #region "ENUMERATIONS"

    /// <summary>SmartIEC-266 PWM脉宽调制信号输出控制类。</summary>
    /// <remarks>
    /// SmartIEC-266 提供两路脉宽调制信号输出.
    /// </remarks>
    public class SmartPWM : System.ComponentModel.Component
    {
        /// <summary>
        /// Active level of a channel's pulse; the Polarity setters turn it into a bool for the
        /// native call instead of sending this byte value.
        /// </summary>
        public enum POLARITY : byte
        {
            HIGHACTIVE = 0x0,//'正脉宽
            LOWACTIVE = 0x1//'负脉宽
        }


        /// <summary>
        /// Holds the raw codes 0 to 3 that Convert.ToByte hands to SetPWMClkDivider1/2 and
        /// SetPWMCarryFreq1/2; the member names state the divisor each code selects.
        /// </summary>
        public enum CLOCKDIVIDER : byte
        {
            DIVIDE2 = 0x0,//' 除二
            DIVIDE4 = 0x1,//' 除四
            DIVIDE8 = 0x2,//' 除八
            DIVIDE16 = 0x3//' 除十六
        }
        #endregion

        #region "PRIVATE VARIABLES"

        //'* _hDeviceCALNORIX = 0 是PC模組可使用. 
        //'* 否則PC模組未安裝, 
        //'* 會直接跳過一切相關變量
        private DeviceDetector.DeviceState _hDeviceCALNORIX;

        /// <summary>
        /// 私有变量，设置预分频
        /// </summary>
        private Byte _PreScaler;

        /// <summary>
        /// 私有变量，设置时钟计数器的分频系数，共有2个，这是第一个。
        /// </summary>
        CLOCKDIVIDER _ClockDivider1;

        /// <summary>
        /// 私有变量，设置时钟计数器的分频系数，共有2个，这是第二个。
        /// </summary>
        CLOCKDIVIDER _ClockDivider2;

        /// <summary>
        /// Per-channel counters; the constructor sets both to 100, and they reach the library only
        /// through the PWMCounter setters or SetCarryFrequency1/2.
        /// </summary>
        private UInt32 _PWMCounter1;
        private UInt32 _PWMCounter2;

        /// <summary>
        /// 死区时间.
        /// </summary>
        private Byte _DeadTime;

        /// <summary>
        /// 正负极性.
        /// </summary>
        private POLARITY _Polarity1;

        /// <summary>
        /// Starts as HIGHACTIVE, the enum's zero value, without any native call, the same as
        /// _Polarity1.
        /// </summary>
        private POLARITY _Polarity2;
        /// <summary>
        /// Duty values are stored and forwarded as doubles exactly as given; nothing here clamps or
        /// rounds them. Both start at 50.
        /// </summary>
        private Double _DutyRate1;

        private Double _DutyRate2;
        private System.ComponentModel.IContainer components;
        #endregion

        #region "NATIVE METHODS IMPORTS"
        //5033 PWM
        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMPrescaler(byte btData);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMClkDivider1(byte btData);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMClkDivider2(byte btData);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMCounter1(UInt32 iCounter);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMCounter2(UInt32 iCounter);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMDeadTime(byte btData);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMPolarity1(bool bPolarity);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMPolarity2(bool bPolarity);

        /// <summary>
        /// Writes prescaler, divider code and counter for channel 1 in one call; SetCarryFrequency1
        /// uses it instead of the three single setters.
        /// </summary>
        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMCarryFreq1(byte btPrescaler, byte btClkDivider, UInt32 iCounter);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMCarryFreq2(byte btPrescaler, byte btClkDivider, UInt32 iCounter);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMDutyRate1(Double iDutyRate);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPWMDutyRate2(Double iDutyRate);

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void Start_PWM1();

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void Start_PWM2();

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void Stop_PWM1();

        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void Stop_PWM2();

        /// <summary>
        /// Reached from the finalizer and from ReleasePWM only; Dispose does not call it.
        /// </summary>
        [DllImportAttribute("\\Windows\\IEC266HWCON.dll")]
        private static extern void PWMRestore();


        #endregion
        #region "Constructor"
        /// <summary>
        /// The only constructor, so the component is never added to a designer container. The
        /// defaults below go only into the fields and are not sent to the library, so a getter can
        /// report a value the hardware never received.
        /// </summary>
        public SmartPWM()
        {
            //This call is required by the Component Designer.
            InitializeComponent();

            // The divider, dead time and polarity fields are not set here and keep their zero
            // values: DIVIDE2, 0 and HIGHACTIVE.
            _PreScaler = 33;
            _PWMCounter1 = 100;
            _PWMCounter2 = 100;
            _DutyRate1 = 50;
            _DutyRate2 = 50;

            try
            {
                // Detection runs once per instance. If it throws, the field keeps its default 0,
                // which equals DeviceState.Installed, so the native calls are still attempted
                // later.
                _hDeviceCALNORIX = DeviceDetector.GetDeviceState();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the object is collected, unless ReleasePWM has
        /// suppressed it; any exception from the native call is swallowed.
        /// </summary>
        ~SmartPWM()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    PWMRestore();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region "PUBLIC PROPERTIES"
        public Byte PreScaler
        {
            get
            {
                return _PreScaler;
            }
            set
            {
                try
                {
                    // The field is written before the device check, so the getter reflects the
                    // assignment even when the module is absent; every setter below keeps this
                    // order.
                    _PreScaler = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        // Both SetCarryFrequency methods overwrite this same field, so PreScaler
                        // returns whichever of the three was assigned last.
                        SetPWMPrescaler(_PreScaler);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public CLOCKDIVIDER ClockDivider1
        {
            get
            {
                return _ClockDivider1;
            }
            set
            {
                try
                {
                    _ClockDivider1 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        // Convert.ToByte on the enum yields its underlying code; for example,
                        // DIVIDE8 sends 2.
                        SetPWMClkDivider1(Convert.ToByte(_ClockDivider1));
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public CLOCKDIVIDER ClockDivider2
        {
            get
            {
                return _ClockDivider2;
            }
            set
            {
                try
                {
                    _ClockDivider2 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        // Same mapping as channel 1; for example, DIVIDE16 sends 3.
                        SetPWMClkDivider2(Convert.ToByte(_ClockDivider2));
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        /// <summary>
        /// 设置定时器输出波形频率
        /// </summary>
        public UInt32 PWMCounter1
        {
            get
            {
                return _PWMCounter1;
            }
            set
            {
                try
                {
                    _PWMCounter1 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        // The full 32-bit value is passed on; no range is enforced here.
                        SetPWMCounter1(_PWMCounter1);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public UInt32 PWMCounter2
        {
            get
            {
                return _PWMCounter2;
            }
            set
            {
                try
                {
                    _PWMCounter2 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        SetPWMCounter2(_PWMCounter2);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public Byte DeadTime
        {
            get
            {
                return _DeadTime;
            }
            set
            {
                try
                {
                    _DeadTime = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        SetPWMDeadTime(_DeadTime);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public POLARITY Polarity1
        {
            get
            {
                return _Polarity1;
            }
            set
            {
                try
                {
                    _Polarity1 = value;
                    // HIGHACTIVE sends false and any other value sends true, so LOWACTIVE ends up
                    // as true.
                    if (_Polarity1 == POLARITY.HIGHACTIVE)
                    {
                        if (_hDeviceCALNORIX == 0)
                        {
                            SetPWMPolarity1(false);
                        }
                    }
                    else
                    {
                        if (_hDeviceCALNORIX == 0)
                        {
                            SetPWMPolarity1(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public POLARITY Polarity2
        {
            get
            {
                return _Polarity2;
            }
            set
            {
                try
                {
                    _Polarity2 = value;
                    // Same mapping as Polarity1, written to channel 2's native setter.
                    if (_Polarity2 == POLARITY.HIGHACTIVE)
                    {
                        if (_hDeviceCALNORIX == 0)
                        {
                            SetPWMPolarity2(false);
                        }
                    }
                    else
                    {
                        if (_hDeviceCALNORIX == 0)
                        {
                            SetPWMPolarity2(true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public Double DutyRate1
        {
            get
            {
                return _DutyRate1;
            }
            set
            {
                try
                {
                    _DutyRate1 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        SetPWMDutyRate1(_DutyRate1);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }

        public Double DutyRate2
        {
            get
            {
                return _DutyRate2;
            }
            set
            {
                try
                {
                    _DutyRate2 = value;
                    if (_hDeviceCALNORIX == 0)
                    {
                        SetPWMDutyRate2(_DutyRate2);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
        }
        #endregion
        #region "PUBLIC METHODS"
        /// <summary>
        /// Sets the three frequency inputs of channel 1 in one native call and updates the fields
        /// so the matching getters agree. For example, SetCarryFrequency1(DIVIDE4, 33, 100) stores
        /// 33, DIVIDE4 and 100 and passes 33, 1 and 100.
        /// </summary>
        public void SetCarryFrequency1(CLOCKDIVIDER ClkDiv, Byte btPrescaler, UInt32 uiCounter)
        {
            try
            {
                // Writing the shared prescaler here also changes what PreScaler returns and what
                // SetCarryFrequency2 would store.
                _PreScaler = btPrescaler;
                _ClockDivider1 = ClkDiv;
                _PWMCounter1 = uiCounter;
                if (_hDeviceCALNORIX == 0)
                {
                    SetPWMCarryFreq1(_PreScaler, Convert.ToByte(_ClockDivider1), _PWMCounter1);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Mirror of SetCarryFrequency1 for channel 2; it overwrites the shared prescaler field but
        /// leaves _ClockDivider1 and _PWMCounter1 untouched.
        /// </summary>
        public void SetCarryFrequency2(CLOCKDIVIDER ClkDiv, Byte btPrescaler, UInt32 uiCounter)
        {
            try
            {
                _PreScaler = btPrescaler;
                _ClockDivider2 = ClkDiv;
                _PWMCounter2 = uiCounter;
                if (_hDeviceCALNORIX == 0)
                {
                    SetPWMCarryFreq2(_PreScaler, Convert.ToByte(_ClockDivider2), _PWMCounter2);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Does nothing when the module was not detected; neither that case nor a throwing native
        /// call raises an error to the caller.
        /// </summary>
        public void StartPWM1()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    Start_PWM1();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void StartPWM2()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    Start_PWM2();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void StopPWM1()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    Stop_PWM1();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void StopPWM2()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    Stop_PWM2();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Call this to restore the PWM at a known time instead of whenever the finalizer runs.
        /// When the module was not detected, nothing is called and the finalizer stays registered,
        /// though it also skips the restore.
        /// </summary>
        public void ReleasePWM()
        {
            try
            {
                if (_hDeviceCALNORIX == 0)
                {
                    // Same restore call the finalizer makes; once it ran, the finalizer is not
                    // needed and would restore a PWM that a newer instance drives.
                    PWMRestore();
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region "COMPONENT DESIGNER"

        //Component overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; it neither stops the outputs nor calls
            // PWMRestore.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
