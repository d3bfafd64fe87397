/*
 * Wraps four counter input boards, named B1, B2, A1 and A2, behind one component by calling
 * per-board entry points in a native hardware DLL through P/Invoke. The outer constructor runs a
 * certification check and builds the four board objects only when that check reports success, so
 * otherwise every board property returns null. Each board object caches a port mode, a counter
 * data width and an initialization speed, and gates most of its driver calls on the cached mode
 * rather than asking the driver. The working order is to set PortMode to Used first, which
 * initializes the board and selects its mode, then set CounterDataWidth so the driver receives it,
 * and only then read counters, status pins or the encoder channel.
 */
using System;
using System.ComponentModel;
using System.Text;
using CalnoRix;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalnoRix
{
    /// <summary>
    /// Derives from Component so it can be placed on a designer surface and disposed with a
    /// container. The nested board classes hold only enum and int fields, so disposal here releases
    /// nothing but the internal container.
    /// </summary>
    public class SmartInputCounter : System.ComponentModel.Component
    {

        /// <summary>
        /// Certification gates construction: the board wrappers exist only after
        /// CertifyChecker.Check returns Success, and any exception from the check is caught so
        /// construction itself does not throw.
        /// </summary>
        public SmartInputCounter()
            : base()
        {
            // Set before the call so that if Check throws, certifyResult still reads Failed
            // instead of the enum's default value.
            certifyResult = Certification.CertifyChecker.CertifyResult.Failed;
            try
            {
                // Only the returned result is used here; nothing about how the check decides is
                // visible in this class.
                certifyResult = Certification.CertifyChecker.Check();

                // For any result other than Success all four board fields stay null, so
                // InputCounterB1, InputCounterB2, InputCounterA1 and InputCounterA2 return null
                // and callers must test for it before use.
                if (certifyResult == Certification.CertifyChecker.CertifyResult.Success)
                {
                    // All four boards receive INSTALLCODE.SUCCESS; that value is what later lets
                    // the CounterPin1 and CounterPin2 getters read from the driver instead of
                    // returning 0.
                    m_InputCounterB1 = new CInputCounterB1(INSTALLCODE.SUCCESS);
                    m_InputCounterB2 = new CInputCounterB2(INSTALLCODE.SUCCESS);
                    m_InputCounterA1 = new CInputCounterA1(INSTALLCODE.SUCCESS);
                    m_InputCounterA2 = new CInputCounterA2(INSTALLCODE.SUCCESS);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Placed in finally so the container is created whether the check succeeds, fails
                // or throws.
                InitializeComponent();
            }


        }

        #region ComponentModel
        /// <summary>
        /// Designer container; it is created empty by InitializeComponent and nothing is added to
        /// it in this class.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Standard dispose pattern: managed members are released only on an explicit Dispose, and
        /// the base Component does its own cleanup afterwards in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null test covers a finalizer path or a component whose InitializeComponent never
            // ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container; there are no designer-generated children to set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region Constructor

        #endregion
        #region SmartInputCounter

        /// <summary>
        /// Returns the B1 board wrapper, or null when certification did not report Success in the
        /// constructor.
        /// </summary>
        public CInputCounterB1 InputCounterB1
        {
            get { return m_InputCounterB1; }
        }
        /// <summary>
        /// Returns the B2 board wrapper; null under the same condition as InputCounterB1.
        /// </summary>
        public CInputCounterB2 InputCounterB2
        {
            get { return m_InputCounterB2; }
        }
        /// <summary>
        /// Returns the A1 board wrapper; null when certification failed.
        /// </summary>
        public CInputCounterA1 InputCounterA1
        {
            get { return m_InputCounterA1; }
        }
        /// <summary>
        /// Returns the A2 board wrapper; null when certification failed.
        /// </summary>
        public CInputCounterA2 InputCounterA2
        {
            get { return m_InputCounterA2; }
        }
        #endregion
        #region class InputCounterB2
        /// <summary>
        /// Managed front end for the B2 board: every native call goes to an entry point prefixed
        /// InputCounterB2_. It keeps the last requested port mode and data width in fields and
        /// consults those fields, not the driver, to decide whether a read, reset or width change
        /// may reach the hardware.
        /// </summary>
        public class CInputCounterB2
        {
            /// <summary>
            /// The DLL is loaded from the fixed path \Windows\IEC266HWCON.dll the first time any of
            /// these entry points is called; a missing DLL or entry point surfaces then as
            /// DllNotFoundException or EntryPointNotFoundException. SetLastError lets
            /// Marshal.GetLastWin32Error report the driver's error code after a call, though
            /// nothing here reads it.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_Initial",
            SetLastError = true)]
            private extern static bool NativeInitial(int speed);
            /// <summary>
            /// Returns the firmware version as a raw int; GetFirmwareVersion only calls it when the
            /// cached mode is not NotUsed.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_Firmware",
            SetLastError = true)]
            private extern static int NativeFirmware();
            /// <summary>
            /// The mode argument is the numeric PORTMODES value, 1 or 2; the PortMode setter
            /// ignores the returned success flag.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_SetMode",
            SetLastError = true)]
            private extern static bool NativeSetMode(int mode);
            /// <summary>
            /// Returns an int that the PortMode getter casts straight to PORTMODES, so a value
            /// other than 1 or 2 becomes an undefined enum value.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_GetMode",
            SetLastError = true)]
            private extern static int NativeGetMode();
            /// <summary>
            /// The driver writes the count into value through the ref pointer; a false return is
            /// what the CounterPin getters report as a checksum error. The bool result uses the
            /// default 4-byte Win32 BOOL marshaling, where any nonzero value is true.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ReadCounter32",
            SetLastError = true)]
            private extern static bool NativeReadCounter32(int pin, ref UInt32 value);
            /// <summary>
            /// Same contract as the 32-bit read, but fills a 64-bit count; used whenever the cached
            /// width is anything other than Width32Bit.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ReadCounter64",
            SetLastError = true)]
            private extern static bool NativeReadCounter64(int pin, ref UInt64 value);
            /// <summary>
            /// pin is 1 or 2 in the calls made from this class; no result is returned, so a failed
            /// reset cannot be detected here.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ResetCounter",
            SetLastError = true)]
            private extern static void NativeResetCounter(int pin);
            /// <summary>
            /// pause is a flag: PauseCounterPinN passes 1 and RunCounterPinN passes 0.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_PauseCounter",
            SetLastError = true)]
            private extern static void NativePauseCounter(int pin, int pause);
            /// <summary>
            /// Returns a raw int; the Status properties treat only exactly 1 as active.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ReadPinStatus",
            SetLastError = true)]
            private extern static int NativeReadPinStatus(int pin);
            /// <summary>
            /// Fills a signed 32-bit encoder count, so the encoder can report negative positions,
            /// unlike the unsigned pin counters.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ReadEncoderCounter",
            SetLastError = true)]
            private extern static bool NativeReadEncoderCounter(int channel, ref Int32 value);
            /// <summary>
            /// channel is always 1 in this class; there is no return value.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_ResetEncoderCounter",
            SetLastError = true)]
            private extern static void NativeResetEncoderCounter(int channel);
            /// <summary>
            /// width is the DATAWIDTH number, 1 for 32-bit or 2 for 64-bit; false makes the
            /// CounterDataWidth setter show a firmware warning.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB2_SetCounterDataWidth",
            SetLastError = true)]
            private extern static bool NativeSetCounterDataWidth(int width);

            /// <summary>
            /// Performs no driver call; the board stays idle until PortMode is set to something
            /// other than NotUsed.
            /// </summary>
            public CInputCounterB2(INSTALLCODE InstallCode)
            {
                // Kept for the CounterPin getters, which return 0 unless this equals
                // INSTALLCODE.SUCCESS.
                installCode = InstallCode;
                // Starting as NotUsed blocks resets, reads and width changes until PortMode is
                // set.
                m_PortMode = PORTMODES.NotUsed;
                // Default initialization speed, later passed to NativeInitial by the PortMode
                // setter unless an Initialize overload changes it.
                speed = 10;
            }

            #region SmartInputCounter.CInputCounterB2
            /// <summary>
            /// Getter and setter both talk to the driver, but only once a mode other than NotUsed
            /// has been stored; any exception from the driver is caught and discarded in both.
            /// </summary>
            public PORTMODES PortMode
            {
                get
                {
                    try
                    {
                        // The driver is queried only when a non-NotUsed mode is cached; once the
                        // cache holds NotUsed, the getter returns it without any native call.
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // Overwrites the cache with the driver's answer; if the driver reports
                            // 2, later reads stop querying it until the setter stores Used again.
                            m_PortMode = (PORTMODES)NativeGetMode();
                        }
                        else
                        {
                            // Restores the value it already holds, so this branch has no effect
                            // beyond skipping the driver.
                            m_PortMode = PORTMODES.NotUsed;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // Reached even after an exception, returning whatever the cache held when the
                    // failure happened.
                    return m_PortMode;
                }
                // The new value is cached before any driver call, so if the DLL throws, the field
                // still reports the requested mode and later reads act on it.
                set
                {

                    try
                    {
                        // Set first because both following tests and every later gated method read
                        // this field.
                        m_PortMode = value;
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // Initialization runs before the mode is sent. With the default speed,
                            // setting Used calls NativeInitial(10) and then NativeSetMode(1);
                            // setting NotUsed makes no native call at all.
                            Initialize(speed);
                        }
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // The return values of both Initialize and NativeSetMode are ignored,
                            // so a failed setup leaves m_PortMode claiming the requested mode.
                            NativeSetMode((int)m_PortMode);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }

            /// <summary>
            /// The cached width decides which read entry point the CounterPin getters use; the
            /// getter never asks the driver.
            /// </summary>
            public DATAWIDTH CounterDataWidth
            {
                // Until the setter runs, this returns the field's default of 0, which is neither
                // Width32Bit nor Width64Bit.
                get { return m_CounterDataWidth; }
                set
                {
                    try
                    {
                        // Cached before the driver call, so the getter returns the new value even
                        // if the driver rejects it.
                        m_CounterDataWidth = value;
                        // Only Width32Bit sends 1; every other value, including an undefined 0,
                        // falls to the 64-bit branch and sends 2.
                        if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                        {
                            // With && short-circuiting, the driver is not called while the mode is
                            // NotUsed; the width is then only cached, so setting CounterDataWidth
                            // before PortMode never reaches the hardware.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width32Bit))
                            {
                                // Shows a modal message box asking the user to check the firmware,
                                // which blocks the calling thread until it is closed.
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                        else
                        {
                            // Same gate as the 32-bit branch; the driver is told 64-bit for any
                            // value that is not Width32Bit.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width64Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            #endregion
            /// <summary>
            /// Copied from the constructor argument and never changed afterwards.
            /// </summary>
            private INSTALLCODE installCode;
            /// <summary>
            /// Reused by the PortMode setter whenever it initializes the board.
            /// </summary>
            private int speed;
            /// <summary>
            /// Shared gate for every method in this class: resets and firmware checks require it to
            /// differ from NotUsed, while reads and status require it to equal Used.
            /// </summary>
            private PORTMODES m_PortMode;
            /// <summary>
            /// Default 0 until CounterDataWidth is set, which routes CounterPin reads to the 64-bit
            /// entry point.
            /// </summary>
            private DATAWIDTH m_CounterDataWidth;
            #region Method
            /// <summary>
            /// Resets the stored speed to 10 before initializing, so a later PortMode change also
            /// uses 10.
            /// </summary>
            public bool Initialize()
            {
                this.speed = 10;

                return NativeInitial(speed);
            }

            /// <summary>
            /// Stores the speed so later PortMode changes reuse it. For example, Initialize(20)
            /// followed by PortMode = Used calls NativeInitial(20) a second time before
            /// NativeSetMode(1).
            /// </summary>
            public bool Initialize(int iSpeed)
            {
                this.speed = iSpeed;
                return NativeInitial(iSpeed);
            }

            /// <summary>
            /// Returns 0 without touching the driver while the mode is NotUsed, so 0 cannot be told
            /// apart from a firmware that reports 0.
            /// </summary>
            public int GetFirmwareVersion()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                {
                    return NativeFirmware();
                }
                return 0;
            }

            /// <summary>
            /// Skipped silently while the mode is NotUsed; any other cached value, even an
            /// undefined one from the driver, lets the reset through.
            /// </summary>
            public void ResetCounterPin1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(1);
            }

            /// <summary>
            /// Same gate as the pin 1 reset, for pin 2.
            /// </summary>
            public void ResetCounterPin2()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(2);
            }

            /// <summary>
            /// Resets encoder channel 1, the only channel this class exposes; gated the same way as
            /// the pin resets.
            /// </summary>
            public void ResetEncoderCounterCh1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetEncoderCounter(1);
            }

            /// <summary>
            /// Unlike the reset methods, the pause and run calls have no mode check and reach the
            /// driver in any state.
            /// </summary>
            public void PauseCounterPin1()
            {
                NativePauseCounter(1, 1);
            }

            /// <summary>
            /// Resumes pin 1 with flag 0; no mode check is made.
            /// </summary>
            public void RunCounterPin1()
            {
                NativePauseCounter(1, 0);
            }

            /// <summary>
            /// Pauses pin 2 with flag 1; reaches the driver regardless of mode.
            /// </summary>
            public void PauseCounterPin2()
            {
                NativePauseCounter(2, 1);
            }

            /// <summary>
            /// Resumes pin 2 with flag 0.
            /// </summary>
            public void RunCounterPin2()
            {
                NativePauseCounter(2, 0);
            }
            #endregion
            #region Status
            /// <summary>
            /// The driver is read only when the cached mode is exactly Used; otherwise false comes
            /// back without a native call.
            /// </summary>
            public bool StatusCounterPin1
            {
                get
                {
                    try
                    {
                        // && short-circuits, so NativeReadPinStatus is skipped unless the mode is
                        // Used; a driver value of 0, 2 or anything but 1 gives false.
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(1) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        // A missing DLL or other failure reads as an inactive pin.
                        return false;
                    }
                }
            }

            /// <summary>
            /// Same rule as StatusCounterPin1, reading pin 2.
            /// </summary>
            public bool StatusCounterPin2
            {
                get
                {
                    try
                    {
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(2) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            #endregion
            #region Value
            /// <summary>
            /// Returns 0 when the board was not built with SUCCESS or the mode is not Used. There
            /// is no try here, so a checksum failure or a missing DLL propagates to the caller as
            /// an exception.
            /// </summary>
            public UInt64 CounterPin1
            {
                get
                {
                    // Always true for boards built by the outer constructor, since each receives
                    // SUCCESS.
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        // Tests the field directly, so the driver's mode is not re-read here.
                        if (m_PortMode == PORTMODES.Used)
                        {
                            // Only an explicit Width32Bit selects the 32-bit read; an unset width
                            // of 0 takes the 64-bit path.
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {
                                // A 32-bit count widens to UInt64 without change: 4294967295 is
                                // returned as 4294967295.
                                if (NativeReadCounter32(1, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                // A false return throws CheckSumErrorException; the message text
                                // is shared with the 32-bit path.
                                if (NativeReadCounter64(1, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Same rules as CounterPin1, reading pin 2: 0 when not SUCCESS or not Used, an
            /// uncaught exception on checksum failure.
            /// </summary>
            public UInt64 CounterPin2
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {

                                // Widened to UInt64 on return, so callers see one type whichever
                                // width is configured.
                                if (NativeReadCounter32(2, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                // Selected for any width other than Width32Bit.
                                if (NativeReadCounter64(2, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Unlike the pin counters, this ignores installCode and catches every exception, so a
            /// checksum failure, a missing DLL and a real count of zero all return 0.
            /// </summary>
            public Int64 EncoderCounterCh1
            {
                get
                {
                    try
                    {
                        // Stays 0 when the mode is not Used, which the else branch returns
                        // directly.
                        Int32 iValue = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            // The Int32 is sign-extended to Int64, so -5 comes back as -5; a false
                            // return throws into the catch below rather than reaching the caller.
                            if (NativeReadEncoderCounter(1, ref iValue))
                                return iValue;
                            else
                                throw new CheckSumErrorException("Encoder ReadEncoderCounter checksum error.");
                        }
                        else
                        {
                            return iValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Converts every failure, including the checksum exception thrown just
                        // above, into 0.
                        return 0;
                    }

                }
            }
            #endregion

        }
        #endregion
        #region class InputCounterB1
        /// <summary>
        /// Wrapper for the B1 board with the same members and rules as CInputCounterB2; only the
        /// entry point prefix InputCounterB1_ differs, so a change to one board's logic has to be
        /// repeated in each of the four classes.
        /// </summary>
        public class CInputCounterB1
        {
            /// <summary>
            /// Loaded lazily from \Windows\IEC266HWCON.dll on first call, like the other boards'
            /// imports.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_Initial",
            SetLastError = true)]
            private extern static bool NativeInitial(int speed);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_Firmware",
            SetLastError = true)]
            private extern static int NativeFirmware();
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_SetMode",
            SetLastError = true)]
            private extern static bool NativeSetMode(int mode);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_GetMode",
            SetLastError = true)]
            private extern static int NativeGetMode();
            /// <summary>
            /// The count is written through the ref argument; false is reported by the getters as a
            /// checksum error.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ReadCounter32",
            SetLastError = true)]
            private extern static bool NativeReadCounter32(int pin, ref UInt32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ReadCounter64",
            SetLastError = true)]
            private extern static bool NativeReadCounter64(int pin, ref UInt64 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ResetCounter",
            SetLastError = true)]
            private extern static void NativeResetCounter(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_PauseCounter",
            SetLastError = true)]
            private extern static void NativePauseCounter(int pin, int pause);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ReadPinStatus",
            SetLastError = true)]
            private extern static int NativeReadPinStatus(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ReadEncoderCounter",
            SetLastError = true)]
            private extern static bool NativeReadEncoderCounter(int channel, ref Int32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_ResetEncoderCounter",
            SetLastError = true)]
            private extern static void NativeResetEncoderCounter(int channel);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterB1_SetCounterDataWidth",
            SetLastError = true)]
            private extern static bool NativeSetCounterDataWidth(int width);

            /// <summary>
            /// Starts idle with mode NotUsed and speed 10; nothing reaches the driver until
            /// PortMode is set.
            /// </summary>
            public CInputCounterB1(INSTALLCODE InstallCode)
            {
                installCode = InstallCode;
                m_PortMode = PORTMODES.NotUsed;
                speed = 10;
            }
            #region SmartInputCounter.CInputCounterB1

            /// <summary>
            /// Queries the driver only while a non-NotUsed mode is cached; the setter initializes
            /// and then sets the mode, discarding any exception.
            /// </summary>
            public PORTMODES PortMode
            {
                get
                {
                    try
                    {
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // The driver's int is cast without range checks, so the cache can hold
                            // a value outside Used and NotUsed.
                            m_PortMode = (PORTMODES)NativeGetMode();
                        }
                        else
                        {
                            m_PortMode = PORTMODES.NotUsed;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    return m_PortMode;
                }
                set
                {

                    try
                    {
                        m_PortMode = value;
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // NativeInitial runs with the stored speed before NativeSetMode, in
                            // that order, and both results are ignored.
                            Initialize(speed);
                        }
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            NativeSetMode((int)m_PortMode);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }

            /// <summary>
            /// Cached width choosing the 32-bit or 64-bit read; the driver only hears about it
            /// while the mode is not NotUsed.
            /// </summary>
            public DATAWIDTH CounterDataWidth
            {
                get { return m_CounterDataWidth; }
                set
                {
                    try
                    {
                        m_CounterDataWidth = value;
                        if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                        {
                            // Skipped entirely while NotUsed, so width must be set after PortMode
                            // for the board to receive it.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width32Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                        else
                        {
                            // Any value that is not Width32Bit is sent as 2.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width64Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            #endregion
            private INSTALLCODE installCode;
            private int speed;
            private PORTMODES m_PortMode;
            private DATAWIDTH m_CounterDataWidth;
            #region Method
            /// <summary>
            /// Also resets the speed later reused by the PortMode setter back to 10.
            /// </summary>
            public bool Initialize()
            {
                this.speed = 10;

                return NativeInitial(speed);
            }

            /// <summary>
            /// The given speed becomes the one used on the next PortMode change.
            /// </summary>
            public bool Initialize(int iSpeed)
            {
                this.speed = iSpeed;
                return NativeInitial(iSpeed);
            }

            /// <summary>
            /// Returns 0 without a driver call while the mode is NotUsed.
            /// </summary>
            public int GetFirmwareVersion()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                {
                    return NativeFirmware();
                }
                return 0;
            }

            public void ResetCounterPin1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(1);
            }

            public void ResetCounterPin2()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(2);
            }

            public void ResetEncoderCounterCh1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetEncoderCounter(1);
            }

            /// <summary>
            /// Pause and run have no mode gate and always call the driver.
            /// </summary>
            public void PauseCounterPin1()
            {
                NativePauseCounter(1, 1);
            }

            public void RunCounterPin1()
            {
                NativePauseCounter(1, 0);
            }

            public void PauseCounterPin2()
            {
                NativePauseCounter(2, 1);
            }

            public void RunCounterPin2()
            {
                NativePauseCounter(2, 0);
            }
            #endregion
            #region Status
            public bool StatusCounterPin1
            {
                get
                {
                    try
                    {
                        // Only the value 1 from the driver counts, and only when the cached mode
                        // is Used.
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(1) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }

            public bool StatusCounterPin2
            {
                get
                {
                    try
                    {
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(2) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            #endregion
            #region Value
            /// <summary>
            /// Returns 0 unless the install code is SUCCESS and the mode is Used; checksum failures
            /// and DLL errors are not caught here.
            /// </summary>
            public UInt64 CounterPin1
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            // An unset width of 0 is not Width32Bit, so it reads through the
                            // 64-bit entry point.
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {
                                if (NativeReadCounter32(1, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                if (NativeReadCounter64(1, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Pin 2 counterpart of CounterPin1 with identical gating and exceptions.
            /// </summary>
            public UInt64 CounterPin2
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {

                                if (NativeReadCounter32(2, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                if (NativeReadCounter64(2, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Signed encoder count widened to Int64; any failure, including a checksum failure,
            /// comes back as 0.
            /// </summary>
            public Int64 EncoderCounterCh1
            {
                get
                {
                    try
                    {
                        Int32 iValue = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (NativeReadEncoderCounter(1, ref iValue))
                                return iValue;
                            else
                                throw new CheckSumErrorException("Encoder ReadEncoderCounter checksum error.");
                        }
                        else
                        {
                            return iValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        return 0;
                    }

                }
            }
            #endregion
        }
        #endregion
        #region class InputCounterA1
        /// <summary>
        /// Wrapper for the A1 board, identical in behavior to the B boards but bound to the
        /// InputCounterA1_ entry points.
        /// </summary>
        public class CInputCounterA1
        {
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_Initial",
            SetLastError = true)]
            private extern static bool NativeInitial(int speed);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_Firmware",
            SetLastError = true)]
            private extern static int NativeFirmware();
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_SetMode",
            SetLastError = true)]
            private extern static bool NativeSetMode(int mode);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_GetMode",
            SetLastError = true)]
            private extern static int NativeGetMode();
            /// <summary>
            /// Both read imports fill their ref argument and signal a bad checksum by returning
            /// false.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ReadCounter32",
            SetLastError = true)]
            private extern static bool NativeReadCounter32(int pin, ref UInt32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ReadCounter64",
            SetLastError = true)]
            private extern static bool NativeReadCounter64(int pin, ref UInt64 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ResetCounter",
            SetLastError = true)]
            private extern static void NativeResetCounter(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_PauseCounter",
            SetLastError = true)]
            private extern static void NativePauseCounter(int pin, int pause);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ReadPinStatus",
            SetLastError = true)]
            private extern static int NativeReadPinStatus(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ReadEncoderCounter",
            SetLastError = true)]
            private extern static bool NativeReadEncoderCounter(int channel, ref Int32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_ResetEncoderCounter",
            SetLastError = true)]
            private extern static void NativeResetEncoderCounter(int channel);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA1_SetCounterDataWidth",
            SetLastError = true)]
            private extern static bool NativeSetCounterDataWidth(int width);

            /// <summary>
            /// Constructed idle; the mode gate blocks resets, reads and width changes until
            /// PortMode is set.
            /// </summary>
            public CInputCounterA1(INSTALLCODE InstallCode)
            {
                installCode = InstallCode;
                m_PortMode = PORTMODES.NotUsed;
                speed = 10;
            }
            #region SmartInputCounter.CInputCounterA1

            public PORTMODES PortMode
            {
                get
                {
                    try
                    {
                        // A cached NotUsed short-circuits the getter with no native call;
                        // otherwise the driver's current mode replaces the cache.
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            m_PortMode = (PORTMODES)NativeGetMode();
                        }
                        else
                        {
                            m_PortMode = PORTMODES.NotUsed;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    return m_PortMode;
                }
                set
                {

                    try
                    {
                        // Stored before the native calls, so a thrown exception still leaves the
                        // requested mode cached.
                        m_PortMode = value;
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // Initialization precedes the mode change, using the last speed stored
                            // by an Initialize overload or the default 10.
                            Initialize(speed);
                        }
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            NativeSetMode((int)m_PortMode);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }

            public DATAWIDTH CounterDataWidth
            {
                get { return m_CounterDataWidth; }
                set
                {
                    try
                    {
                        // Cached first so reads use the new width even when the driver is not told
                        // about it.
                        m_CounterDataWidth = value;
                        if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                        {
                            // A false from the driver shows a modal firmware warning; the cached
                            // width is not rolled back.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width32Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                        else
                        {
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width64Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            #endregion
            private INSTALLCODE installCode;
            private int speed;
            private PORTMODES m_PortMode;
            private DATAWIDTH m_CounterDataWidth;
            #region Method
            public bool Initialize()
            {
                this.speed = 10;

                return NativeInitial(speed);
            }

            /// <summary>
            /// Stores iSpeed before calling the driver, so the speed sticks even when NativeInitial
            /// returns false.
            /// </summary>
            public bool Initialize(int iSpeed)
            {
                this.speed = iSpeed;
                return NativeInitial(iSpeed);
            }

            public int GetFirmwareVersion()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                {
                    return NativeFirmware();
                }
                return 0;
            }

            public void ResetCounterPin1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(1);
            }

            public void ResetCounterPin2()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(2);
            }

            /// <summary>
            /// Gated on the cached mode not being NotUsed, like the pin resets.
            /// </summary>
            public void ResetEncoderCounterCh1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetEncoderCounter(1);
            }

            public void PauseCounterPin1()
            {
                NativePauseCounter(1, 1);
            }

            public void RunCounterPin1()
            {
                NativePauseCounter(1, 0);
            }

            public void PauseCounterPin2()
            {
                NativePauseCounter(2, 1);
            }

            public void RunCounterPin2()
            {
                NativePauseCounter(2, 0);
            }
            #endregion
            #region Status
            public bool StatusCounterPin1
            {
                get
                {
                    try
                    {
                        // False both when the mode is not Used and when the driver returns
                        // anything but 1.
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(1) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }

            public bool StatusCounterPin2
            {
                get
                {
                    try
                    {
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(2) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            #endregion
            #region Value
            /// <summary>
            /// Returns 0 for a board not built with SUCCESS or not in Used mode; a false driver
            /// read throws CheckSumErrorException to the caller.
            /// </summary>
            public UInt64 CounterPin1
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {
                                // The 32-bit path is taken only for an explicit Width32Bit; the
                                // result widens losslessly to UInt64.
                                if (NativeReadCounter32(1, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                if (NativeReadCounter64(1, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Pin 2 read with the same width choice and the same uncaught exceptions as
            /// CounterPin1.
            /// </summary>
            public UInt64 CounterPin2
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {

                                if (NativeReadCounter32(2, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                if (NativeReadCounter64(2, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// The checksum exception is thrown and caught inside the same try, so callers receive
            /// 0 for any failure.
            /// </summary>
            public Int64 EncoderCounterCh1
            {
                get
                {
                    try
                    {
                        Int32 iValue = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (NativeReadEncoderCounter(1, ref iValue))
                                return iValue;
                            else
                                throw new CheckSumErrorException("Encoder ReadEncoderCounter checksum error.");
                        }
                        else
                        {
                            return iValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        return 0;
                    }

                }
            }
            #endregion
        }
        #endregion
        #region class InputCounterA2
        /// <summary>
        /// Wrapper for the A2 board, bound to the InputCounterA2_ entry points with the same
        /// caching and gating as the other three boards.
        /// </summary>
        public class CInputCounterA2
        {
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_Initial",
            SetLastError = true)]
            private extern static bool NativeInitial(int speed);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_Firmware",
            SetLastError = true)]
            private extern static int NativeFirmware();
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_SetMode",
            SetLastError = true)]
            private extern static bool NativeSetMode(int mode);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_GetMode",
            SetLastError = true)]
            private extern static int NativeGetMode();
            /// <summary>
            /// Fills the 32-bit count through the ref argument; false is treated as a checksum
            /// failure.
            /// </summary>
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ReadCounter32",
            SetLastError = true)]
            private extern static bool NativeReadCounter32(int pin, ref UInt32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ReadCounter64",
            SetLastError = true)]
            private extern static bool NativeReadCounter64(int pin, ref UInt64 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ResetCounter",
            SetLastError = true)]
            private extern static void NativeResetCounter(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_PauseCounter",
            SetLastError = true)]
            private extern static void NativePauseCounter(int pin, int pause);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ReadPinStatus",
            SetLastError = true)]
            private extern static int NativeReadPinStatus(int pin);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ReadEncoderCounter",
            SetLastError = true)]
            private extern static bool NativeReadEncoderCounter(int channel, ref Int32 value);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_ResetEncoderCounter",
            SetLastError = true)]
            private extern static void NativeResetEncoderCounter(int channel);
            [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "InputCounterA2_SetCounterDataWidth",
            SetLastError = true)]
            private extern static bool NativeSetCounterDataWidth(int width);

            /// <summary>
            /// No driver work happens here; setting PortMode later initializes the board.
            /// </summary>
            public CInputCounterA2(INSTALLCODE InstallCode)
            {
                installCode = InstallCode;
                m_PortMode = PORTMODES.NotUsed;
                speed = 10;
            }
            #region SmartInputCounter.CInputCounterA2

            public PORTMODES PortMode
            {
                get
                {
                    try
                    {
                        // Native mode is re-read only while the cached mode differs from NotUsed.
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            m_PortMode = (PORTMODES)NativeGetMode();
                        }
                        else
                        {
                            m_PortMode = PORTMODES.NotUsed;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    return m_PortMode;
                }
                set
                {

                    try
                    {
                        // The cache is updated first, and the two following tests use the new
                        // value.
                        m_PortMode = value;
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            Initialize(speed);
                        }
                        if (m_PortMode != PORTMODES.NotUsed)
                        {
                            // Sent as 1 for Used; a NotUsed request never reaches this call.
                            NativeSetMode((int)m_PortMode);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }

            public DATAWIDTH CounterDataWidth
            {
                get { return m_CounterDataWidth; }
                set
                {
                    try
                    {
                        // Width is cached even when the mode gate stops the driver call.
                        m_CounterDataWidth = value;
                        if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                        {
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width32Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                        else
                        {
                            // Anything other than Width32Bit, including the default 0, is sent as
                            // 64-bit.
                            if (m_PortMode != PORTMODES.NotUsed && !NativeSetCounterDataWidth((int)DATAWIDTH.Width64Bit))
                            {
                                MessageBox.Show("請確認韌體燒錄是否正確。");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            #endregion
            private INSTALLCODE installCode;
            private int speed;
            private PORTMODES m_PortMode;
            private DATAWIDTH m_CounterDataWidth;
            #region Method
            /// <summary>
            /// Overwrites any earlier speed with 10 before initializing.
            /// </summary>
            public bool Initialize()
            {
                this.speed = 10;

                return NativeInitial(speed);
            }

            public bool Initialize(int iSpeed)
            {
                this.speed = iSpeed;
                return NativeInitial(iSpeed);
            }

            /// <summary>
            /// 0 here means either NotUsed or a firmware value of 0.
            /// </summary>
            public int GetFirmwareVersion()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                {
                    return NativeFirmware();
                }
                return 0;
            }

            public void ResetCounterPin1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(1);
            }

            public void ResetCounterPin2()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetCounter(2);
            }

            public void ResetEncoderCounterCh1()
            {
                if (m_PortMode != PORTMODES.NotUsed)
                    NativeResetEncoderCounter(1);
            }

            /// <summary>
            /// No mode gate; the pause flag goes straight to the driver.
            /// </summary>
            public void PauseCounterPin1()
            {
                NativePauseCounter(1, 1);
            }

            public void RunCounterPin1()
            {
                NativePauseCounter(1, 0);
            }

            public void PauseCounterPin2()
            {
                NativePauseCounter(2, 1);
            }

            public void RunCounterPin2()
            {
                NativePauseCounter(2, 0);
            }
            #endregion
            #region Status
            public bool StatusCounterPin1
            {
                get
                {
                    try
                    {
                        // Requires mode Used and a driver status of exactly 1 to report true.
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(1) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }

            public bool StatusCounterPin2
            {
                get
                {
                    try
                    {
                        if (m_PortMode == PORTMODES.Used && NativeReadPinStatus(2) == 1)
                            return true;
                        else
                            return false;
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            #endregion
            #region Value
            /// <summary>
            /// Gated on SUCCESS and Used; a failed driver read raises CheckSumErrorException, which
            /// this getter does not catch.
            /// </summary>
            public UInt64 CounterPin1
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {
                                if (NativeReadCounter32(1, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                // Chosen when the width is not Width32Bit, including before
                                // CounterDataWidth has been set.
                                if (NativeReadCounter64(1, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Pin 2 read; same width selection and exception behavior as CounterPin1.
            /// </summary>
            public UInt64 CounterPin2
            {
                get
                {
                    if (installCode == INSTALLCODE.SUCCESS)
                    {
                        UInt32 iValue32 = 0;
                        UInt64 iValue64 = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (m_CounterDataWidth == DATAWIDTH.Width32Bit)
                            {

                                if (NativeReadCounter32(2, ref iValue32))
                                    return iValue32;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                            else
                            {
                                if (NativeReadCounter64(2, ref iValue64))
                                    return iValue64;
                                else
                                    throw new CheckSumErrorException("Input Counter ReadCounter32 checksum error.");
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            /// <summary>
            /// Reads encoder channel 1 without the install code check; all errors collapse to 0.
            /// </summary>
            public Int64 EncoderCounterCh1
            {
                get
                {
                    try
                    {
                        Int32 iValue = 0;
                        if (m_PortMode == PORTMODES.Used)
                        {
                            if (NativeReadEncoderCounter(1, ref iValue))
                                return iValue;
                            else
                                throw new CheckSumErrorException("Encoder ReadEncoderCounter checksum error.");
                        }
                        else
                        {
                            return iValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        return 0;
                    }

                }
            }
            #endregion
        }
        #endregion
        #region Enums
        /// <summary>
        /// Numeric values are passed to and read back from the driver's mode calls, so they must
        /// stay 1 and 2.
        /// </summary>
        public enum PORTMODES
        {
            /// <summary>
            /// Sent to NativeSetMode as 1; the only mode under which counter, status and encoder
            /// reads reach the driver.
            /// </summary>
            Used = 1,
            /// <summary>
            /// The idle state: blocks resets, firmware queries and width changes, and no native
            /// call is made on entering it.
            /// </summary>
            NotUsed = 2
        }

        /// <summary>
        /// These numbers are sent to the driver by NativeSetCounterDataWidth, so they must not be
        /// renumbered.
        /// </summary>
        public enum DATAWIDTH
        {
            Width32Bit = 1,
            Width64Bit = 2
        }

        /// <summary>
        /// Byte-backed code handed to each board wrapper; in this class only SUCCESS is ever
        /// passed, and the CounterPin getters compare against it.
        /// </summary>
        public enum INSTALLCODE : byte
        {
            /// <summary>
            /// Not assigned anywhere in this class; a board built with it would return 0 from every
            /// CounterPin getter.
            /// </summary>
            DLLINSTALLERROR = 0x01,
            /// <summary>
            /// Also never assigned here; like any value other than SUCCESS it makes the pin
            /// counters return 0.
            /// </summary>
            CERTIFYERROR = 0x02,
            /// <summary>
            /// The value every board receives from the outer constructor, enabling pin counter
            /// reads.
            /// </summary>
            SUCCESS = 0x03
        }
        #endregion
        #region Exception
        /// <summary>
        /// Raised by the CounterPin getters when a native read returns false, and used internally
        /// by EncoderCounterCh1, which catches it itself.
        /// </summary>
        public class CheckSumErrorException : Exception
        {
            /// <summary>
            /// Parameterless form, giving the base Exception's default message.
            /// </summary>
            public CheckSumErrorException()
            {
            }
            /// <summary>
            /// Used by the getters with a fixed message naming the read that failed.
            /// </summary>
            public CheckSumErrorException(string message)
                : base(message)
            {
            }
            /// <summary>
            /// Keeps an underlying exception as InnerException; not used by the code in this class.
            /// </summary>
            public CheckSumErrorException(string message, Exception inner)
                : base(message, inner)
            {
            }
        }
        #endregion
        #region Private array
        /// <summary>
        /// Holds the certification outcome from the constructor; Failed if Check threw. Nothing
        /// else in this class reads it.
        /// </summary>
        private Certification.CertifyChecker.CertifyResult certifyResult;
        /// <summary>
        /// Null unless certification succeeded; exposed read-only through InputCounterB1.
        /// </summary>
        private CInputCounterB1 m_InputCounterB1;
        /// <summary>
        /// Null unless certification succeeded; exposed through InputCounterB2.
        /// </summary>
        private CInputCounterB2 m_InputCounterB2;
        /// <summary>
        /// Null unless certification succeeded; exposed through InputCounterA1.
        /// </summary>
        private CInputCounterA1 m_InputCounterA1;
        /// <summary>
        /// Null unless certification succeeded; exposed through InputCounterA2.
        /// </summary>
        private CInputCounterA2 m_InputCounterA2;
        #endregion

    }
}
