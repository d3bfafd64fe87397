/*
 * Drives two PWM channels through native exports of one DLL, wrapped as a designer Component. Each
 * property setter stores its value in a field first and then, when m_bInitialize is false, pushes
 * it to the matching native setter, so the getters report the last value assigned rather than
 * anything read back from hardware. SetCarryFrequency1 and SetCarryFrequency2 set prescaler,
 * divider and counter together and share the single prescaler field with the PreScaler property.
 * StartPWM and StopPWM switch each channel, and ReleasePWM, or failing that the finalizer, calls
 * PWMRestore to hand the hardware back. Exceptions from native calls are caught and dropped
 * everywhere except Dispose.
 */
namespace CalnoRix
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    public class SmartPWM : Component
    {
        private IContainer components;
        /// <summary>
        /// Shared by both channels: PreScaler, SetCarryFrequency1 and SetCarryFrequency2 all
        /// overwrite it, so it holds whichever was set last.
        /// </summary>
        private Byte mucPrescaler;
        private CLOCKDIVIDER eClk1Div;
        private CLOCKDIVIDER eClk2Div;
        private UInt32 muiPWM1Counter;
        private UInt32 muiPWM2Counter;
        private Byte mucDeedTime;
        private POLARITY ePol1;
        private POLARITY ePol2;
        private Double mdDutyRate1;
        private Double mdDutyRate2;
        /// <summary>
        /// While true, every member here still stores values but skips its native call, including
        /// the finalizer's restore.
        /// </summary>
        private Boolean m_bInitialize;
        
        /// <summary>
        /// Each import names its native export through EntryPoint; the library at this absolute
        /// path is loaded on the first call to any of them, and if it cannot be found that call
        /// throws, which the surrounding try blocks catch.
        /// </summary>
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMPrescaler")]
        private static extern void SetPWMPrescaler(Byte ucPreScale);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMClkDivider1")]
        private static extern void SetPWMClkDivider1(Byte ucClkDiv);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMClkDivider2")]
        private static extern void SetPWMClkDivider2(Byte ucClkDiv);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMCounter1")]
        private static extern void SetPWMCounter1(UInt32 uiPWMCounter1);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMCounter2")]
        private static extern void SetPWMCounter2(UInt32 uiPWMCounter2);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMDeadTime")]
        private static extern void SetPWMDeadTime(Byte ucOffset);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMPolarity1")]
        private static extern void SetPWMPolarity1(Boolean bPolarity);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMPolarity2")]
        private static extern void SetPWMPolarity2(Boolean bPolarity);
        /// <summary>
        /// These take prescaler, divider code and counter in one native call, unlike the separate
        /// setters above.
        /// </summary>
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMCarryFreq1")]
        private static extern void SetPWMCarryFreq1(Byte ucPrescaler, Byte ucDivider, UInt32 uiCounter);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMCarryFreq2")]
        private static extern void SetPWMCarryFreq2(Byte ucPrescaler, Byte ucDivider, UInt32 uiCounter);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMDutyRate1")]
        private static extern void SetPWMDutyRate1(Double dDutyTime);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetPWMDutyRate2")]
        private static extern void SetPWMDutyRate2(Double dDutyTime);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="Start_PWM1")]
        private static extern void Start_PWM1();
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="Start_PWM2")]
        private static extern void Start_PWM2();
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="Stop_PWM1")]
        private static extern void Stop_PWM1();
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="Stop_PWM2")]
        private static extern void Stop_PWM2();
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="PWMRestore")]
        private static extern void PWMRestore();
        
        ~SmartPWM()
        {
            // Exceptions are swallowed here because one escaping a finalizer would end the
            // process.
            try {
                if ((m_bInitialize == false)) {
                    // The same native call as ReleasePWM, which a component released by hand has
                    // already made; ReleasePWM takes it off the finalizer's list.
                    CalnoRix.SmartPWM.PWMRestore();
                }
            }
            catch (Exception ex) {
                ex.ToString();
            }
        }
        
        /// <summary>
        /// The value is kept even when the native call is skipped or throws, because the field is
        /// assigned before the check.
        /// </summary>
        public Byte PreScaler {
            get {
                return this.mucPrescaler;
            }
            set {
                try {
                    mucPrescaler = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMPrescaler(this.mucPrescaler);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public CLOCKDIVIDER ClockDivider1 {
            get {
                return this.eClk1Div;
            }
            set {
                try {
                    eClk1Div = value;
                    if ((m_bInitialize == false)) {
                        // Convert.ToByte on the enum yields its underlying code, not the divide
                        // factor: DIVIDE8 sends 3, DIVIDE16 sends 4.
                        CalnoRix.SmartPWM.SetPWMClkDivider1(Convert.ToByte(this.eClk1Div));
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public CLOCKDIVIDER ClockDivider2 {
            get {
                return this.eClk2Div;
            }
            set {
                try {
                    eClk2Div = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMClkDivider2(Convert.ToByte(this.eClk2Div));
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        /// <summary>
        /// The counter goes to the native setter as a full UInt32; no upper limit is checked here.
        /// </summary>
        public UInt32 PWMCounter1 {
            get {
                return this.muiPWM1Counter;
            }
            set {
                try {
                    muiPWM1Counter = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMCounter1(this.muiPWM1Counter);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public UInt32 PWMCounter2 {
            get {
                return this.muiPWM2Counter;
            }
            set {
                try {
                    muiPWM2Counter = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMCounter2(this.muiPWM2Counter);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        /// <summary>
        /// A Byte, so the dead time passed on lies in 0 to 255.
        /// </summary>
        public Byte DeadTime {
            get {
                return this.mucDeedTime;
            }
            set {
                try {
                    mucDeedTime = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMDeadTime(this.mucDeedTime);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public POLARITY Polarity1 {
            get {
                return this.ePol1;
            }
            set {
                try {
                    ePol1 = value;
                    // HIGHACTIVE sends false, and any other value, LOWACTIVE included, sends true
                    // to the native polarity setter.
                    if ((ePol1 == POLARITY.HIGHACTIVE)) {
                        if ((m_bInitialize == false)) {
                            CalnoRix.SmartPWM.SetPWMPolarity1(false);
                        }
                    }
                    else {
                        if ((m_bInitialize == false)) {
                            CalnoRix.SmartPWM.SetPWMPolarity1(true);
                        }
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public POLARITY Polarity2 {
            get {
                return this.ePol2;
            }
            set {
                try {
                    ePol2 = value;
                    if ((ePol2 == POLARITY.HIGHACTIVE)) {
                        if ((m_bInitialize == false)) {
                            CalnoRix.SmartPWM.SetPWMPolarity2(false);
                        }
                    }
                    else {
                        if ((m_bInitialize == false)) {
                            CalnoRix.SmartPWM.SetPWMPolarity2(true);
                        }
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public Double DutyRate1 {
            get {
                return this.mdDutyRate1;
            }
            set {
                try {
                    // The double is stored and sent as given with no clamping, so for example 1.5
                    // reaches the native setter as 1.5.
                    mdDutyRate1 = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMDutyRate1(this.mdDutyRate1);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public Double DutyRate2 {
            get {
                return this.mdDutyRate2;
            }
            set {
                try {
                    mdDutyRate2 = value;
                    if ((m_bInitialize == false)) {
                        CalnoRix.SmartPWM.SetPWMDutyRate2(this.mdDutyRate2);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        /// <summary>
        /// The null check covers a component whose container was never created.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        
        /// <summary>
        /// Worked example: SetCarryFrequency1(DIVIDE4, 10, 500) stores 10 in the shared prescaler,
        /// DIVIDE4 in ClockDivider1 and 500 in PWMCounter1, then sends (10, 2, 500) in a single
        /// native call.
        /// </summary>
        public void SetCarryFrequency1(CLOCKDIVIDER ClkDiv, Byte btPrescaler, UInt32 uiCounter)
        {
            try {
                mucPrescaler = btPrescaler;
                eClk1Div = ClkDiv;
                muiPWM1Counter = uiCounter;
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.SetPWMCarryFreq1(this.mucPrescaler, Convert.ToByte(this.eClk1Div), this.muiPWM1Counter);
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        /// <summary>
        /// Writes the same prescaler field as SetCarryFrequency1, so after calling both, PreScaler
        /// returns the prescaler passed to whichever ran last.
        /// </summary>
        public void SetCarryFrequency2(CLOCKDIVIDER ClkDiv, Byte btPrescaler, UInt32 uiCounter)
        {
            try {
                mucPrescaler = btPrescaler;
                eClk2Div = ClkDiv;
                muiPWM2Counter = uiCounter;
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.SetPWMCarryFreq2(this.mucPrescaler, Convert.ToByte(this.eClk2Div), this.muiPWM2Counter);
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        /// <summary>
        /// Start and stop take no arguments and follow the same guard as the setters, so with
        /// m_bInitialize true they do nothing.
        /// </summary>
        public void StartPWM1()
        {
            try {
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.Start_PWM1();
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        public void StartPWM2()
        {
            try {
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.Start_PWM2();
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        public void StopPWM1()
        {
            try {
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.Stop_PWM1();
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        public void StopPWM2()
        {
            try {
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.Stop_PWM2();
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        /// <summary>
        /// Hands the PWM hardware back through PWMRestore; the finalizer, which makes the same call,
        /// then no longer runs, so it cannot restore a PWM that a newer instance drives.
        /// </summary>
        public void ReleasePWM()
        {
            // With m_bInitialize true nothing happens here, and the finalizer stays registered.
            try {
                if ((m_bInitialize == false)) {
                    CalnoRix.SmartPWM.PWMRestore();
                    // Runs only after PWMRestore returns; if that call throws, the catch skips
                    // this line and the finalizer still calls PWMRestore later.
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception e) {
                e.ToString();
            }
        }
        
        /// <summary>
        /// The underlying byte codes 0 to 4 are what reach the native divider setters through
        /// Convert.ToByte.
        /// </summary>
        public enum CLOCKDIVIDER : byte {
            
            DIVIDE1 = 0,
            
            DIVIDE2 = 1,
            
            DIVIDE4 = 2,
            
            DIVIDE8 = 3,
            
            DIVIDE16 = 4,
        }
        
        /// <summary>
        /// The native polarity setters take a Boolean, so the Polarity properties map HIGHACTIVE to
        /// false and LOWACTIVE to true instead of passing these codes.
        /// </summary>
        public enum POLARITY : byte {
            
            HIGHACTIVE = 0,
            
            LOWACTIVE = 1,
        }
    }
}
