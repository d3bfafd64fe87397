/*
 * Software watchdog that reboots the IEC-266 when the message loop driving its timer stops. Start
 * launches a worker thread that raises a counter once per 950 ms sleep, while a Windows Forms
 * timer ticking every 450 ms sets the counter back to 0. When the counter passes RebootInterval,
 * the worker raises OnTimeOutEvent and forces a reboot through the kernel, or in DebugMode asks
 * first. Stop asks the worker to end and then blocks on an AutoResetEvent that the worker sets on
 * every way out.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Hardware;


namespace CalnoRix
{
	/// <summary>
    /// SmartIEC-266 WatchDog 控制类。
    /// </summary>

    public class SmartWatchDog : System.ComponentModel.Component
    {
        #region "ATTRIBUTES"
        //對 WDT作讀取或寫入動作時
        //必須在此數值到達之前執行動作, 不然系統會被重新開機 
        long lCounter = 0L;
        /// <summary>
        /// Compared with lCounter by the worker, so it counts 950 ms sleeps, not milliseconds; it
        /// defaults to 0.
        /// </summary>
        long lTimerOutVal = 0L;
        Thread threadWDT;
        /// <summary>
        /// The worker reads this only after each sleep, so a Stop can wait up to about 950 ms.
        /// </summary>
        bool bEndWDTThread = false;
        bool bDebug = false;
        /// <summary>
        /// Static, so every SmartWatchDog instance shares this one event; the worker sets it when
        /// it ends and Stop consumes that signal.
        /// </summary>
        static AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// If detection throws in the constructor, this keeps its default 0, which equals
        /// Installed.
        /// </summary>
        DeviceDetector.DeviceState _hDeviceCALNORIX;
        #endregion

        #region "EVENTS & EVENT HANDLERS"
        /// <summary>
        /// Raised on the worker thread with a null sender, just before the reboot is attempted, so
        /// handlers run off the UI thread.
        /// </summary>
        public event EventHandler OnTimeOutEvent;
        #endregion

        #region "NATIVE METHODS IMPORTS"
        [DllImportAttribute("coredll.dll", EntryPoint = "SetCleanRebootFlag", SetLastError = true)]
        static extern int SetRebootFlag();

        [DllImportAttribute("coredll.dll", EntryPoint = "KernelIoControl", SetLastError = true)]
        static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);
        #endregion

        #region "private variables"
        //7060 SYSTEM IO
        internal static int FILE_ANY_ACCESS = 0;//'SYSTEM BUS
        internal static int METHOD_BUFFERED = 0;//' METHOD BUFFERD
        internal static int FILE_DEVICE_HAL = 257;
        const int _CODE_Rest = 0x3C;//'F_OS_ADD_REBOOTCNT
        /// <summary>
        /// Packs the control code as device type in bits 16 and up, access at 14, and the function
        /// code in the low bits: 257&lt;&lt;16 | 0x3C = 0x0101003C.
        /// </summary>
        internal static int IOCTL_HAL_REBOOT = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (_CODE_Rest) | METHOD_BUFFERED;

        #endregion


        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks only while the message loop of its thread runs; each tick is what keeps the
        /// watchdog from firing.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        public SmartWatchDog()
        {
            //This call is required by the Component Designer.
            InitializeComponent(); 
            try { _hDeviceCALNORIX = DeviceDetector.GetDeviceState();} 
            catch(Exception e){e.ToString();}
        }

		/// <summary>
		/// Does nothing unless the module was detected; each call creates a new worker thread.
		/// </summary>
		public void Start()
		{
			if(_hDeviceCALNORIX == 0) {
				bEndWDTThread = false;
				this.lCounter = 0;
				timer1.Interval = 450;
				timer1.Enabled = true;
				threadWDT = new Thread(new ThreadStart(WDTThreadFunc));
				threadWDT.Start();
			}
		}

		public void Stop()
		{
			if(_hDeviceCALNORIX == 0) {
				// Before a Start no worker would signal the event.
				if(threadWDT == null) return;
				bEndWDTThread = true;
                // Blocks the calling thread until the worker sets autoEvent; the timer is disabled
                // only after that.
                autoEvent.WaitOne(); 
				timer1.Enabled = false;
			}
		}
		
        /// <summary>
        /// The worker reads this on every check, so it can be changed before Start or while the
        /// watchdog runs.
        /// </summary>
        public long RebootInterval
        {
            get {
                return lTimerOutVal;
            }
            set {
                lTimerOutVal = value;
            }
        }

        /// <summary>
        /// When true, a timeout shows a Yes/No box instead of rebooting at once.
        /// </summary>
        public bool DebugMode
        {
            get
            {
                return bDebug;
            }
            set
            {
                bDebug = value;
            }
        }

        #region "WatchDog Function"
        private void WDTThreadFunc()
        {
            try {
                do {
                    // The post-increment compares the old value. With RebootInterval 5 and no
                    // tick, the checks see 0 through 6, and the seventh fires about 5.7 s after
                    // the last reset.
                    if (lCounter++ > lTimerOutVal) {
                        if(OnTimeOutEvent != null){
                            OnTimeOutEvent(null, new EventArgs());
                        }
                        SetRebootIEC266();
                        // Signals autoEvent on this way out too, so a Stop after a timeout returns.
                        autoEvent.Set();
                        return;
                    }
                    Thread.Sleep(950);
                } while (bEndWDTThread == false);
                autoEvent.Set();
            } catch(Exception e){e.ToString(); autoEvent.Set();}
        }

        private void timer1_Tick(Object sender, EventArgs e)
        {
            // This reset, made on the timer's thread, is the heartbeat the worker waits for.
            lCounter = 0;
        }

        private void SetRebootIEC266()
        {
            if(_hDeviceCALNORIX == 0) {
                // Outside debug mode the clean-reboot flag is set and the HAL reboot control code
                // is sent with no input and a zero-length output.
                if (bDebug == false) {
                    //IEC-266將強制重新開機
                    SetRebootFlag();

                    //////////////////////////////////////////////////////////////////////////
                    int lpBytesReturned = 0;
                    byte[] lpOutBuf = new byte[1];

                    KernelIoControl(IOCTL_HAL_REBOOT, IntPtr.Zero , 0, lpOutBuf, 0, ref lpBytesReturned);

                    //////////////////////////////////////////////////////////////////////////
                } else {
                    string sAskMessage = "WDT is time out, Should IEC-266 reboot ?";

                    DialogResult dtResult = MessageBox.Show(sAskMessage, "IEC-266 Reboot", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    // Answering No skips the reboot, but the worker still ends afterwards, so the
                    // watchdog stays off until Start runs again.
                    if (dtResult == DialogResult.Yes) {
                        //IEC-266將強制重新開機
                        SetRebootFlag();
                        //////////////////////////////////////////////////////////////////////////
                        int lpBytesReturned = 0;
                        byte[] lpOutBuf = new byte[1];

                        KernelIoControl(IOCTL_HAL_REBOOT, IntPtr.Zero, 0, lpOutBuf, 0, ref lpBytesReturned);

                        //////////////////////////////////////////////////////////////////////////
                    }
                }
            }
        }
        #endregion
        
        #region "COMPONENT DESIGNER"

        //Component overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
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
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        #endregion

    }

}
