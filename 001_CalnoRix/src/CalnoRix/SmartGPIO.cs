/*
 * Drives two 8-bit digital ports, A and B, through native calls into IEC266HWCON.dll: properties
 * set each bit's direction or the whole direction mask, and read or write port data either whole
 * or bit by bit. When the DI switch mode read at construction is OFF, PortAWatchStart or
 * PortBWatchStart launches a thread that polls that port's data. On each change, the thread
 * marshals through a hidden Control onto the constructing thread to raise EvtPortADatasChange or
 * EvtPortBDatasChange with the new value in a PORTDataEvtArgs. Stopping sets a flag that the
 * poller checks after each pass, joins the thread while pumping messages, then waits on an event
 * the poller sets on exit. In any other mode no watcher runs, and every single-bit direction
 * change also rewrites the whole direction mask from the eight stored bit directions. Native
 * failures inside the properties, watchers and stop methods are caught and dropped, so failed
 * reads fall back to 0 or false.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SWMode = CalnoRix.IO_MODE.SWMode;

namespace CalnoRix
{
    /// <summary>
    /// As a Component it takes part in container disposal through the Dispose override below. One
    /// instance owns both ports' watcher threads, their stop flags and events, the marshaling
    /// controls and the cached direction state.
    /// </summary>
    public class SmartGPIO : System.ComponentModel.Component
    {
        /// <summary>
        /// <br>HW_CON 형식에 사용된 PORT 방향을 나타냅니다.(Direction = { INPTU|OUTPUT } )</br>
        /// </summary>
        public enum PORTDIRS : byte { INPUT = 0x00, OUTPUT = 0x01 };

        /// <summary>
        /// Mode read once in the constructor and not changed afterwards. Only OFF lets the watch
        /// start and stop methods act. Any other value makes them do nothing, and instead makes
        /// every direction-bit setter rebuild and rewrite the full direction mask. If the
        /// constructor's read throws, this DOWN_FALLING default stays in force.
        /// </summary>
        private SWMode m_DI_SWMode = SWMode.DOWN_FALLING;

        /// <summary>
        /// Port A imports. Bit numbers passed from this class are 0 through 7. Direction and bit
        /// values are passed as 0 or 1, from Convert.ToInt32 of a PORTDIRS or a bool. The library
        /// is loaded from the \Windows folder on the first call, so a missing library shows up as
        /// an exception at that call rather than at construction.
        /// </summary>
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPortABitCfg(int iBitNo,int iBitValue);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortACfg(int iPortData);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortABit(int iBitNo,int iBitValue);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortAData(int iPortData);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern byte GetPortABit(int iBitNo);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern byte GetPortAData();

        /// <summary>
        /// Port B imports, with the same signatures and value conventions as Port A's.
        /// </summary>
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern void SetPortBBitCfg(int iBitNo,int iBitValue);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortBCfg(int iPortData);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortBBit(int iBitNo,int iBitValue);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern bool SetPortBData(int iPortData);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern byte GetPortBBit(int iBitNo);
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private static extern byte GetPortBData();

        /// <summary>
        /// Each watcher thread reference is non-null only between its start and a completed stop.
        /// The stop methods and Dispose treat null as meaning that no watcher is running.
        /// </summary>
        private Thread m_thdPortAWatch;
        private Thread m_thdPortBWatch;
        /// <summary>
        /// Set by a watcher as it leaves its loop and consumed by the matching stop method's
        /// WaitOne. Because it is auto-reset, one Set releases one wait, and the event then returns
        /// to unsignaled for the next start and stop cycle.
        /// </summary>
        private AutoResetEvent m_evtPortAWatchStop = new AutoResetEvent(false);
        private AutoResetEvent m_evtPortBWatchStop = new AutoResetEvent(false);
 
        /// <summary>
        /// Last port value each watcher has seen. Start seeds it from the hardware and the watcher
        /// overwrites it after every poll; an event is raised only when a new read differs from it.
        /// </summary>
        private int m_iCurPortADatas = 0;
        private int m_iCurPortBDatas = 0;

        /// <summary>
        /// This flag is written by the stopping thread and read in the watcher loop. It is a plain
        /// bool with no volatile modifier and no lock.
        /// </summary>
        private bool m_bIsPortAWatchStop = false;
        private bool m_bIsPortBWatchStop = false;

        /// <summary>
        /// Backing delegates for the two public events. Null means no subscriber, which the Fire
        /// methods check before building event arguments.
        /// </summary>
        private EventHandler m_evPortADatasChange = null;
        private EventHandler m_evPortBDatasChange = null;

        /// <summary>
        /// Hidden controls used only as marshaling targets: watcher threads call Invoke on them so
        /// that the events are raised on the thread that created them.
        /// </summary>
        private Control m_WatchUpdatePortA;
        private Control m_WatchUpdatePortB;

        /// <summary>
        /// Cached Port A direction mask, where bit n holds PAn's direction and 1 means OUTPUT. It
        /// changes only through the PORTADIRS setter, which the per-bit setters reach only when the
        /// mode is not OFF.
        /// </summary>
        private int m_iPortA;
        /// <summary>
        /// Per-bit directions start as INPUT, the enum's zero value, until a PORTADIRn setter
        /// stores a new one.
        /// </summary>
        private PORTDIRS m_ePA0Dir;
        private PORTDIRS m_ePA1Dir;
        private PORTDIRS m_ePA2Dir;
        private PORTDIRS m_ePA3Dir;
        private PORTDIRS m_ePA4Dir;
        private PORTDIRS m_ePA5Dir;
        private PORTDIRS m_ePA6Dir;
        private PORTDIRS m_ePA7Dir;

        /// <summary>
        /// Port B's cached mask and per-bit directions, kept the same way as Port A's.
        /// </summary>
        private int m_iPortB;
        private PORTDIRS m_ePB0Dir;
        private PORTDIRS m_ePB1Dir;
        private PORTDIRS m_ePB2Dir;
        private PORTDIRS m_ePB3Dir;
        private PORTDIRS m_ePB4Dir;
        private PORTDIRS m_ePB5Dir;
        private PORTDIRS m_ePB6Dir;
        private PORTDIRS m_ePB7Dir;

        /// <summary>
        /// Nothing in this class assigns it, so it remains null and the null check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// PORTADATAS의 변경 사항에 대하여 Thread는 handler로 알림을 보냅니다.
        /// </summary>
        public event EventHandler EvtPortADatasChange
        {
            // Synchronized on an instance accessor locks the SmartGPIO instance itself. Adds and
            // removes from different threads therefore run one at a time and do not overwrite each
            // other's change to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                // Delegate combination builds a new invocation list; combining onto null yields
                // just the new handler.
                m_evPortADatasChange = m_evPortADatasChange + value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the last handler leaves the field null, which stops
                // FireOnPortADatasChange from raising anything.
                m_evPortADatasChange = m_evPortADatasChange - value;
            }
        }
        /// <summary>
        /// PORTBDATAS의 변경 사항에 대하여 Thread는 handler로 알림을 보냅니다.
        /// </summary>
        public event EventHandler EvtPortBDatasChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_evPortBDatasChange = m_evPortBDatasChange + value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_evPortBDatasChange = m_evPortBDatasChange - value;
            }
        }

        /// <summary>
        /// PORT 신호 감지시 발생하는 Event
        /// </summary>
        private delegate void OnPortADatasChange(int iPortDatas);
        /// <summary>
        /// Runs on the thread that owns m_WatchUpdatePortA, reached through Invoke from PortAWatch.
        /// Handlers receive a null sender and must cast the EventArgs to PORTDataEvtArgs to read
        /// the raw port value.
        /// </summary>
        private void FireOnPortADatasChange(int iPortDatas) 
        { 
            if(m_evPortADatasChange!=null) 
            {
                PORTDataEvtArgs args = new PORTDataEvtArgs();
                args.iPortDatas = iPortDatas;
                // Every handler runs before this returns. An exception thrown by one propagates
                // back through Invoke to the watcher thread.
                m_evPortADatasChange(null,args);
            } 
        }
        private delegate void OnPortBDatasChange(int iPortDatas);
        /// <summary>
        /// Port B counterpart, reached from PortBWatch through m_WatchUpdatePortB, with the same
        /// null sender and argument type.
        /// </summary>
        private void FireOnPortBDatasChange(int iPortDatas)
        {
            if (m_evPortBDatasChange != null)
            {
                PORTDataEvtArgs args = new PORTDataEvtArgs();
                args.iPortDatas = iPortDatas;
                m_evPortBDatasChange(null, args);
            }
        }

        /// <summary>
        /// The thread that constructs the object is the one every change event runs on. A watcher's
        /// Invoke completes only while that thread is pumping messages.
        /// </summary>
        public SmartGPIO()
        {
            m_WatchUpdatePortA = new Control();
            m_WatchUpdatePortB = new Control();
            // CreateControl is called here on the constructing thread, tying each control to that
            // thread so the watchers' Invoke calls run their work there.
            m_WatchUpdatePortA.CreateControl();
            m_WatchUpdatePortB.CreateControl();

            // This call is required by the Windows.Forms Component Designer.
            InitializeComponent();

            // GetDISWMode is defined outside this class. If it throws, the exception is dropped
            // and the mode stays DOWN_FALLING, which leaves watching disabled.
            try
            {
                m_DI_SWMode = IO_MODE.GetDISWMode();
            }
            catch (Exception e) { e.ToString(); }
        }

        /// <summary>
        /// Calls both stops; each returns at once unless the mode is OFF and its thread reference
        /// is still set.
        /// </summary>
        ~SmartGPIO()
        {
            PortAWatchStop();
            PortBWatchStop();
        }

        /// <summary>
        /// Stops any running watchers whether or not disposing is true, then releases the designer
        /// container only on an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null checks skip the call when no watcher was started. The stop methods check
            // the reference again and also do nothing outside OFF mode.
            if (m_thdPortAWatch != null)
                PortAWatchStop();
            if (m_thdPortBWatch != null)
                PortBWatchStop();

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #region Port 감시 시작(Start),종료(Stop)
        /// <summary>
        /// <br>HW 상태 변화 감지 Thread를 시동시킵니다.(PORTADATAS)</br>
        /// </summary>
        public void PortAWatchStart()
        {
            // Outside OFF mode this does nothing: no thread is created and no Port A event will be
            // raised.
            if (m_DI_SWMode == SWMode.OFF)
            {
                m_thdPortAWatch = new Thread(new ThreadStart(PortAWatch));
                // The current value is read before the thread starts, so the first poll compares
                // against the state at start and bits already set produce no event. This native
                // read is not inside a try, so a failure here propagates to the caller and the
                // thread is never started.
                m_iCurPortADatas = GetPortAData();
                m_thdPortAWatch.Start();
            }
        }
        /// <summary>
        /// <br>HW 상태 변화 감지 Thread를 시동시킵니다.(PORTBDATAS)</br>
        /// </summary>
        public void PortBWatchStart()
        {
            // Same mode gate as Port A's start.
            if (m_DI_SWMode == SWMode.OFF)
            {
                m_thdPortBWatch = new Thread(new ThreadStart(PortBWatch));
                // Same seeding as Port A. For example, if Port B reads 0x03 at start, nothing is
                // raised until a later read differs from 0x03.
                m_iCurPortBDatas = GetPortBData();
                m_thdPortBWatch.Start();
            }
        }
        /// <summary>
        /// <br>HW 상태 변화 감지 Thread를 종료시킵니다.(PORTADATAS)</br>
        /// </summary>
        public void PortAWatchStop()
        {
            // Stop is gated on the same mode as start, so outside OFF it returns without touching
            // any state.
            if (m_DI_SWMode == SWMode.OFF)
            {
                // A null reference means no watcher was started or one was already stopped. A
                // second call, such as from Dispose and then the finalizer, therefore does
                // nothing.
                if (m_thdPortAWatch == null)
                    return;

                // The flag must be set before joining, because the watcher checks it only after
                // finishing a poll, including any Invoke in progress.
                m_bIsPortAWatchStop = true;

                try
                {
                    // The calling thread pumps its messages while it waits, so a watcher blocked
                    // inside Invoke on a control this thread owns can finish its pass.
                    while (!m_thdPortAWatch.Join(10))
                        Application.DoEvents();
                    // Clearing the reference lets a later start create a fresh thread and lets a
                    // later stop return early.
                    m_thdPortAWatch = null;

                    // The watcher sets the stop event on its way out, so the flag is cleared for
                    // a later start. A second stop, as at Dispose, finds no thread and returns.
                    if (m_evtPortAWatchStop.WaitOne(5000, true))
                        m_bIsPortAWatchStop = false;
                }
                catch (Exception excpn)
                {
                    // An exception anywhere in the wait clears the flag, so a later start's loop
                    // is not told to stop at once; the exception itself is dropped.
                    m_bIsPortAWatchStop = false;
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>HW 상태 변화 감지 Thread를 종료시킵니다.(PORTBDATAS)</br>
        /// </summary>
        public void PortBWatchStop()
        {
            // Port B's stop follows Port A's steps on its own thread field, flag and event, and is
            // likewise gated on OFF mode.
            if (m_DI_SWMode == SWMode.OFF)
            {
                if (m_thdPortBWatch == null)
                    return;

                // Set before the join for the same reason as Port A: the loop sees it only after
                // its current pass.
                m_bIsPortBWatchStop = true;

                try
                {
                    // The Port B stop waits the same way as Port A.
                    while (!m_thdPortBWatch.Join(10))
                        Application.DoEvents();
                    // Cleared so a later PortBWatchStart can create a new thread and a repeated
                    // stop returns early.
                    m_thdPortBWatch = null;

                    if (m_evtPortBWatchStop.WaitOne(5000, true))
                        m_bIsPortBWatchStop = false;
                }
                catch (Exception excpn)
                {
                    // Cleared on failure so a following start is not ended after its first pass.
                    m_bIsPortBWatchStop = false;
                    excpn.ToString();
                }
            }
        }
        #endregion
       
        #region Port 감시하는 Thread
        /// <summary>
        /// Runs on the watcher thread. Each pass reads the whole port and, when the value differs
        /// from the last one seen, calls FireOnPortADatasChange on the owning thread. Example: with
        /// 0x00 stored and a read of 0x04, the event fires with 4 and 4 is stored. A following read
        /// of 0x04 then fires nothing until the port changes again.
        /// </summary>
        private void PortAWatch()
        {
            int iPort;

            // The typed delegate lets Invoke pass the new value as its single int argument from
            // the object array.
            OnPortADatasChange invokeFunction = new OnPortADatasChange(FireOnPortADatasChange);

            try
            {
                // A do-while, so at least one poll happens even if the stop flag was already set
                // when the thread began.
                do
                {
                    iPort = GetPortAData();
                    if (m_iCurPortADatas != iPort)
                    {
                        // Invoke runs the handler synchronously on the thread that owns
                        // m_WatchUpdatePortA, so this watcher stays blocked until every
                        // EvtPortADatasChange subscriber returns. Handlers can safely touch UI
                        // controls, but a slow handler delays the next poll.
                        m_WatchUpdatePortA.Invoke(invokeFunction, new object[] { iPort });
                    }
                    else
                    {
                        // Sleep(0) only gives up the rest of the time slice to other ready
                        // threads. There is no fixed delay, so an unchanged port is polled as
                        // often as the scheduler allows.
                        Thread.Sleep(0);
                    }

                    // Stored after Invoke returns. If a handler throws, Invoke rethrows here, the
                    // value is never stored, and the general catch ends the thread.
                    m_iCurPortADatas = iPort;

                } while (!m_bIsPortAWatchStop);
                // Signals the waiting stop method that the loop ended through the flag.
                m_evtPortAWatchStop.Set();
            }
            catch (TimeoutException excpn)
            {
                // On a TimeoutException the event is set only if a stop was requested; otherwise
                // the thread ends without setting it.
                if (m_bIsPortAWatchStop)
                {
                    excpn.ToString();
                    m_evtPortAWatchStop.Set();
                }
            }
            catch (Exception excpn)
            {
                // Any other failure, whether from the native read or from Invoke, ends the watcher
                // and sets the event so that a stop does not have to wait out its timeout.
                excpn.ToString();
                m_evtPortAWatchStop.Set();
            }
        }

        /// <summary>
        /// Port B's poller: the same loop as PortAWatch, over GetPortBData, m_iCurPortBDatas and
        /// m_bIsPortBWatchStop.
        /// </summary>
        private void PortBWatch()
        {
            int iPort;
            OnPortBDatasChange invokeFunction = new OnPortBDatasChange(FireOnPortBDatasChange);

            try
            {
                do
                {
                    // The whole of Port B is read on every pass, and the value is compared against
                    // the last one seen.
                    iPort = GetPortBData();
                    if (m_iCurPortBDatas != iPort)
                    {
                        // Port B marshals through its own control, m_WatchUpdatePortB, instead of
                        // m_WatchUpdatePortA. The call is synchronous like Port A's, so the watcher
                        // waits for subscribers to finish.
                        m_WatchUpdatePortB.Invoke(invokeFunction, new object[] { iPort });
                    }
                    else
                    {
                        // Same yield as Port A, with no delay between polls of an unchanged port.
                        Thread.Sleep(0);
                    }

                    // Stored only after all subscribers have returned, so a change seen during a
                    // slow handler is compared against the value from before that handler ran.
                    m_iCurPortBDatas = iPort;

                } while (!m_bIsPortBWatchStop);
                // Signals PortBWatchStop that the loop ended through its flag.
                m_evtPortBWatchStop.Set();
            }
            catch (TimeoutException excpn)
            {
                // As with Port A, a TimeoutException sets the event only when a stop was
                // requested.
                if (m_bIsPortBWatchStop)
                {
                    excpn.ToString();
                    m_evtPortBWatchStop.Set();
                }
            }
            catch (Exception excpn)
            {
                // Ends the Port B watcher on any other failure and sets the event for a waiting
                // stop.
                excpn.ToString();
                m_evtPortBWatchStop.Set();
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the full Port A direction mask from the eight stored bit directions and writes
        /// it through PORTADIRS, which caches it and calls SetPortACfg. Example: with PA0 and PA3
        /// set to OUTPUT and all others INPUT, the result is 1 &lt;&lt; 3 | 1 = 0x09.
        /// </summary>
        private void SetPORTADSWCfg()
        {
            // This repeats the callers' check, so in OFF mode the method changes nothing.
            if (m_DI_SWMode != SWMode.OFF)
            {
                // Shift binds tighter than |, and each conditional is parenthesized, so bit n of
                // the result is 1 exactly when PAn is OUTPUT. The result always lies between 0 and
                // 255.
                PORTADIRS = (m_ePA7Dir == PORTDIRS.INPUT ? 0 : 1) << 7 | (m_ePA6Dir == PORTDIRS.INPUT ? 0 : 1) << 6 |
                            (m_ePA5Dir == PORTDIRS.INPUT ? 0 : 1) << 5 | (m_ePA4Dir == PORTDIRS.INPUT ? 0 : 1) << 4 |
                            (m_ePA3Dir == PORTDIRS.INPUT ? 0 : 1) << 3 | (m_ePA2Dir == PORTDIRS.INPUT ? 0 : 1) << 2 |
                            (m_ePA1Dir == PORTDIRS.INPUT ? 0 : 1) << 1 | (m_ePA0Dir == PORTDIRS.INPUT ? 0 : 1);
            }
        }

        /// <summary>
        /// Port B's version of the same mask build. Example: with only PB7 set to OUTPUT, the
        /// result is 1 &lt;&lt; 7 = 0x80, or 128.
        /// </summary>
        private void SetPORTBDSWCfg()
        {
            if (m_DI_SWMode != SWMode.OFF)
            {
                PORTBDIRS = (m_ePB7Dir == PORTDIRS.INPUT ? 0 : 1) << 7 | (m_ePB6Dir == PORTDIRS.INPUT ? 0 : 1) << 6 |
                            (m_ePB5Dir == PORTDIRS.INPUT ? 0 : 1) << 5 | (m_ePB4Dir == PORTDIRS.INPUT ? 0 : 1) << 4 |
                            (m_ePB3Dir == PORTDIRS.INPUT ? 0 : 1) << 3 | (m_ePB2Dir == PORTDIRS.INPUT ? 0 : 1) << 2 |
                            (m_ePB1Dir == PORTDIRS.INPUT ? 0 : 1) << 1 | (m_ePB0Dir == PORTDIRS.INPUT ? 0 : 1);
            }
        }

        #region Port 설정 Function
        /// <summary>
        /// <br>PortA에 해당하는 Bit들의 입출력 방향</br>
        /// </summary>
        public int PORTADIRS
        {
            // Returns the cached mask, not a hardware read, so it shows the last value written
            // through this setter. In OFF mode, per-bit changes do not update it.
            get { return m_iPortA; }
            set
            {
                try
                {
                    // The cache is assigned before the native call, so it keeps the new value even
                    // if SetPortACfg throws.
                    m_iPortA = value;
                    // The whole int goes to the DLL unchanged; no masking to 8 bits happens here.
                    SetPortACfg(m_iPortA);
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 0번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN0) </br>
        /// <br> <-- OutPort(OUT0)</br>
        /// </summary>
        public PORTDIRS PORTADIR0
        {
            // Returns the stored direction, not a value read back from hardware.
            get { return m_ePA0Dir; }
            set
            {
                try
                {
                    // Stored first so that the mask rebuild below sees the new direction for bit
                    // 0.
                    m_ePA0Dir = value;
                    // Outside OFF mode the whole mask is rewritten before the single-bit call, so
                    // one change reaches the DLL as both SetPortACfg and SetPortABitCfg.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    // Convert.ToInt32 of the enum yields its underlying value, 0 for INPUT and 1
                    // for OUTPUT. This single-bit call runs in every mode.
                    SetPortABitCfg(0, Convert.ToInt32(m_ePA0Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }

        }
        /// <summary>
        /// <br>PortA의 1번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN1) </br>
        /// <br> <-- OutPort(OUT1)</br>
        /// </summary>
        public PORTDIRS PORTADIR1
        {
            get { return m_ePA1Dir; }
            set
            {
                try
                {
                    m_ePA1Dir = value;
                    // Setting OUTPUT here contributes 1 << 1 = 0x02 to the mask the rebuild
                    // writes.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(1, Convert.ToInt32(m_ePA1Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 2번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN2) </br>
        /// <br> <-- OutPort(OUT2)</br>
        /// </summary>
        public PORTDIRS PORTADIR2
        {
            get { return m_ePA2Dir; }
            set
            {
                try
                {
                    m_ePA2Dir = value;
                    // Setting OUTPUT here contributes 1 << 2 = 0x04 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(2, Convert.ToInt32(m_ePA2Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 3번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN3) </br>
        /// <br> <-- OutPort(OUT3)</br>
        /// </summary>
        public PORTDIRS PORTADIR3
        {
            get { return m_ePA3Dir; }
            set
            {
                try
                {
                    m_ePA3Dir = value;
                    // Setting OUTPUT here contributes 1 << 3 = 0x08 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(3, Convert.ToInt32(m_ePA3Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 4번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN4) </br>
        /// <br> <-- OutPort(OUT4)</br>
        /// </summary>
        public PORTDIRS PORTADIR4
        {
            get { return m_ePA4Dir; }
            set
            {
                try
                {
                    m_ePA4Dir = value;
                    // Setting OUTPUT here contributes 1 << 4 = 0x10 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(4, Convert.ToInt32(m_ePA4Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 5번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN5) </br>
        /// <br> <-- OutPort(OUT5)</br>
        /// </summary>
        public PORTDIRS PORTADIR5
        {
            get { return m_ePA5Dir; }
            set
            {
                try
                {
                    m_ePA5Dir = value;
                    // Setting OUTPUT here contributes 1 << 5 = 0x20 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(5, Convert.ToInt32(m_ePA5Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 6번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN6) </br>
        /// <br> <-- OutPort(OUT6)</br>
        /// </summary>
        public PORTDIRS PORTADIR6
        {
            get { return m_ePA6Dir; }
            set
            {
                try
                {
                    m_ePA6Dir = value;
                    // Setting OUTPUT here contributes 1 << 6 = 0x40 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(6, Convert.ToInt32(m_ePA6Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 7번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN7) </br>
        /// <br> <-- OutPort(OUT7)</br>
        /// </summary>
        public PORTDIRS PORTADIR7
        {
            get { return m_ePA7Dir; }
            set
            { 
                try
                {
                    m_ePA7Dir = value;
                    // Setting OUTPUT here contributes 1 << 7 = 0x80 to the rebuilt mask, the
                    // highest bit the rebuild produces.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTADSWCfg();
                    }
                    SetPortABitCfg(7, Convert.ToInt32(m_ePA7Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 Bit영역에 해당하는 DATA</br>
        /// </summary>
        public int PORTADATAS
        {
            get
            {
                int iData = 0;
                try
                {
                    // Reads the whole port from hardware on each call. A native failure is
                    // swallowed and reads as 0, the same as a genuine reading of 0.
                    iData = GetPortAData();
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }

                return iData;
            }
            set
            {
                try
                {
                    // The value is passed through as is. No range check or masking happens before
                    // the native write, and nothing is cached.
                    SetPortAData(value);
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 0번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA0
        {
            get
            {
                bool blData = false;
                try
                {
                    // GetPortABit returns a byte, and Convert.ToBoolean maps 0 to false and any
                    // nonzero value to true. A failed call also yields false.
                    blData = Convert.ToBoolean(GetPortABit(0));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    // Convert.ToInt32 turns true into 1 and false into 0 for the native bit write.
                    SetPortABit(0, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 1번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA1
        {
            get
            {
                bool blData = false;
                try
                {
                    // Each bit getter reads the hardware on every call. Reading several bits one
                    // by one therefore takes several separate native reads, which can see the port
                    // at different moments.
                    blData = Convert.ToBoolean(GetPortABit(1));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    // Only bit 1 is named in the call; this class does not read or rewrite the
                    // other bits to make the change.
                    SetPortABit(1, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 2번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA2
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortABit(2));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortABit(2, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 3번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA3
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortABit(3));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortABit(3, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 4번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA4
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortABit(4));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortABit(4, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 5번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA5
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortABit(5));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortABit(5, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 6번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA6
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortABit(6));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;


            }
            set
            {
                try
                {
                    SetPortABit(6, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortA의 7번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTADATA7
        {
            get
            {
                bool blData = false;
                try
                {
                    // Bit 7 is the highest bit these properties address; the class never passes a
                    // higher bit number to the DLL.
                    blData = Convert.ToBoolean(GetPortABit(7));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortABit(7, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        #endregion

        #region Port 설정 Function
        /// <summary>
        /// <br>PortB에 해당하는 Bit들의 입출력 방향</br>
        /// </summary>
        public int PORTBDIRS
        {
            // Like PORTADIRS, returns the cache rather than reading hardware.
            get { return m_iPortB; }
            set
            {
                try
                {
                    // Cached before SetPortBCfg, so the cache holds the new value even if the
                    // native call throws. The call receives value directly, which is the same int
                    // as the field.
                    m_iPortB = value;
                    SetPortBCfg(value);
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 0번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN0) </br>
        /// <br> <-- OutPort(OUT0)</br>
        /// </summary>
        public PORTDIRS PORTBDIR0
        {
            get { return m_ePB0Dir; }
            set
            {
                try
                {
                    // Stored first so that SetPORTBDSWCfg sees it. Outside OFF the full Port B
                    // mask is rewritten, then SetPortBBitCfg runs with 0 or 1 in every mode.
                    m_ePB0Dir = value;
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(0, Convert.ToInt32(m_ePB0Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 1번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN1) </br>
        /// <br> <-- OutPort(OUT1)</br>
        /// </summary>
        public PORTDIRS PORTBDIR1
        {
            get { return m_ePB1Dir; }
            set
            {
                try
                {
                    m_ePB1Dir = value;
                    // Example in a mode other than OFF: if PB0 is already OUTPUT, setting PB1 to
                    // OUTPUT makes the rebuilt mask 0x03.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(1, Convert.ToInt32(m_ePB1Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 2번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN2) </br>
        /// <br> <-- OutPort(OUT2)</br>
        /// </summary>
        public PORTDIRS PORTBDIR2
        {
            get { return m_ePB2Dir; }
            set
            {
                try
                {
                    m_ePB2Dir = value;
                    // With only PB2 set to OUTPUT, the rebuilt mask is 0x04; switching it back to
                    // INPUT writes 0x00.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(2, Convert.ToInt32(m_ePB2Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 3번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN3) </br>
        /// <br> <-- OutPort(OUT3)</br>
        /// </summary>
        public PORTDIRS PORTBDIR3
        {
            get { return m_ePB3Dir; }
            set
            {
                try
                {
                    m_ePB3Dir = value;
                    // Setting PB3 to OUTPUT contributes 0x08 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(3, Convert.ToInt32(m_ePB3Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 4번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN4) </br>
        /// <br> <-- OutPort(OUT4)</br>
        /// </summary>
        public PORTDIRS PORTBDIR4
        {
            get { return m_ePB4Dir; }
            set
            {
                try
                {
                    m_ePB4Dir = value;
                    // Setting PB4 to OUTPUT contributes 0x10 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(4, Convert.ToInt32(m_ePB4Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 5번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN5) </br>
        /// <br> <-- OutPort(OUT5)</br>
        /// </summary>
        public PORTDIRS PORTBDIR5
        {
            get { return m_ePB5Dir; }
            set
            {
                try
                {
                    m_ePB5Dir = value;
                    // Setting PB5 to OUTPUT contributes 0x20 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(5, Convert.ToInt32(m_ePB5Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 6번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN6) </br>
        /// <br> <-- OutPort(OUT6)</br>
        /// </summary>
        public PORTDIRS PORTBDIR6
        {
            get { return m_ePB6Dir; }
            set
            {
                try
                {
                    m_ePB6Dir = value;
                    // Setting PB6 to OUTPUT contributes 0x40 to the rebuilt mask.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(6, Convert.ToInt32(m_ePB6Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 7번째 Bit의 직선 방향</br>
        /// <br> --> InPort(IN7) </br>
        /// <br> <-- OutPort(OUT7)</br>
        /// </summary>
        public PORTDIRS PORTBDIR7
        {
            get { return m_ePB7Dir; }
            set
            {
                try
                {
                    m_ePB7Dir = value;
                    // Setting PB7 to OUTPUT contributes 0x80 to the rebuilt mask. With all eight
                    // bits set to OUTPUT the mask is 0xFF.
                    if (m_DI_SWMode != SWMode.OFF)
                    {
                        SetPORTBDSWCfg();
                    }
                    SetPortBBitCfg(7, Convert.ToInt32(m_ePB7Dir));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }

        /// <summary>
        /// <br>PortB의 Bit영역에 해당하는 DATA</br>
        /// </summary>
        public int PORTBDATAS
        {
            get
            {
                int iData = 0;
                try
                {
                    // Same fallback as PORTADATAS: a failed read returns 0.
                    iData = GetPortBData();
                }

                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return iData;
            }
            set
            {
                try
                {
                    // Passed to the DLL unmodified and not cached.
                    SetPortBData(value);
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 0번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA0
        {
            get
            {
                bool blData = false;
                try
                {
                    // Any nonzero byte reads as true; a failed read returns false.
                    blData = Convert.ToBoolean(GetPortBBit(0));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    // true becomes 1 and false becomes 0 for SetPortBBit.
                    SetPortBBit(0, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 1번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA1
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(1));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(1, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 2번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA2
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(2));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(2, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 3번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA3
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(3));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(3, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 4번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA4
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(4));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(4, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 5번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA5
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(5));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(5, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 6번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA6
        {
            get
            {
                bool blData = false;
                try
                {
                    blData = Convert.ToBoolean(GetPortBBit(6));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    SetPortBBit(6, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        /// <summary>
        /// <br>PortB의 7번째 Bit의 DATA </br>
        /// </summary>
        public bool PORTBDATA7
        {
            get
            {
                bool blData = false;
                try
                {
                    // Like the other bit getters, this is a fresh native read on each access.
                    blData = Convert.ToBoolean(GetPortBBit(7));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
                return blData;
            }
            set
            {
                try
                {
                    // Writes bit 7 only. Exceptions are dropped, so a failed write leaves no trace
                    // for the caller.
                    SetPortBBit(7, Convert.ToInt32(value));
                }
                catch (Exception excpn)
                {
                    excpn.ToString();
                }
            }
        }
        #endregion
    }
}
