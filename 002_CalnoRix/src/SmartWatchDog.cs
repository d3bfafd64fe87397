/*
 * Implements a software watchdog that reboots the device when the UI thread stops handling
 * messages. Start launches a worker thread that raises a counter about once a second, while a
 * Windows Forms timer on the UI thread clears it every 450 ms. If the counter passes
 * RebootInterval, the worker raises OnTimeOutEvent and reboots through the DLL. Stop asks the
 * worker to end and waits on a static event that the worker signals. Separate methods read and
 * persist a registry flag for the hardware watchdog.
 */
using System;
using System.ComponentModel;

using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;


namespace CalnoRix
{
	/// <summary>
	/// Summary description for SmartWatchDog.
	/// </summary>
	public class SmartWatchDog  :System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Timer RebootTimer;
		private const uint HKEY_LOCAL_MACHINE = 0x80000002;

		private long RebootCnt;
		private long p_RebootInterval;

		private Thread TimerThread = null;

		private bool m_bStopRequested = false;
		bool p_DebugMode = false;
		/// <summary>
		/// Static, so all instances share it; the worker sets it whenever it leaves its loop, and
		/// Stop waits on it.
		/// </summary>
		private static AutoResetEvent ThreadEnd;

		internal static int METHOD_BUFFERED;
		internal static int FILE_ANY_ACCESS;
		internal static int FILE_DEVICE_HAL;
		internal static int IOCTL_HAL_REBOOT;

		public event EventHandler OnTimeOutEvent;

		[DllImport("coredll.dll", SetLastError=true)]
		private extern static int RegFlushKey(uint index);
		[DllImport("coredll.dll", SetLastError=true)]
		private extern static int SetCleanRebootFlag();
		[DllImport("coredll.dll", SetLastError=true)]
		private extern static bool KernelIoControl(int dwIoControlCode,IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf,int nOutBufSize, ref int lpBytesReturned);
		[DllImport("coredll.dll", SetLastError=true)]
		private extern static int SetSystemPowerState(System.String psState, int StateFlags, int Options);	
		[DllImport("IEC1000HWCON.dll", SetLastError=true)]
		private extern static void Reboot();

		public SmartWatchDog()
		{
			InitializeComponent();
		}

		static SmartWatchDog()
		{
			ThreadEnd = new AutoResetEvent(false);

			// HARDWARE WATCHDOG TIMER INIT-----
			METHOD_BUFFERED = 0;
			FILE_ANY_ACCESS = 0;   
			FILE_DEVICE_HAL = 0x101;
			// Packs FILE_DEVICE_HAL into the bits from 16 up and FILE_ANY_ACCESS at bit 14, then ORs
			// in 0x3C and METHOD_BUFFERED; with the values set here this gives
			// 0x101 << 16 | 0x3C = 0x0101003C.
			IOCTL_HAL_REBOOT = FILE_DEVICE_HAL << 16 | FILE_ANY_ACCESS << 14 | 0x3C | METHOD_BUFFERED;
		}	

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RebootTimer = new System.Windows.Forms.Timer();
			this.RebootTimer.Tick += new System.EventHandler(this.RebootTimer_Tick);
		}
		#endregion
				
		public bool GetHardwareWatchEnable()
		{
			// A missing key makes Registry.GetValue return null, which Convert.ToInt32 turns into
			// 0, so an absent setting reads as disabled; any value other than 1 also gives false.
			int Enable=Convert.ToInt32(Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\HWatchdogTimer", "Enable", 0));

			if(Enable==1)
				return true;
			else
				return false;

		}

		public void SetHardwareWatchEnable(bool bEnable)
		{
			// Set Init Register
			int Enable = 0;
			
			if(bEnable==true)
				Enable = 1;
						
			// After writing, the HKEY_LOCAL_MACHINE root is flushed by its handle value so the
			// change is kept.
			Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\HWatchdogTimer", "Enable", Enable);
			
			// All Save Registry To Flash ROM
			RegFlushKey(HKEY_LOCAL_MACHINE); 
		}

		public void Start()
		{
			m_bStopRequested = false;
			RebootCnt = 0;
			// The 450 ms reset runs about twice per 950 ms worker sleep, so while the UI thread is
			// responsive the counter never gets above 1.
			RebootTimer.Interval = 450;
			RebootTimer.Enabled = true;
			
			TimerThread = new System.Threading.Thread(new System.Threading.ThreadStart(TimerProc));
			TimerThread.Start();
		}

		public void Stop()
		{
			// Before a Start no thread would signal ThreadEnd.
			if(TimerThread == null)
				return;
			m_bStopRequested = true;
			// Blocks until the worker sees the flag after its current sleep, up to about 950 ms;
			// if the worker already left on timeout, the event is still set and this returns at
			// once.
			ThreadEnd.WaitOne();
			RebootTimer.Enabled = false;
		}
		#region 속성
	
		public long RebootInterval
		{
			get { return p_RebootInterval; }
			set { p_RebootInterval = value; }
		}

		public bool DebugMode
		{
			get { return p_DebugMode; }
			set { p_DebugMode = value; }
		}
		#endregion
		private void TimerProc()
		{

			try 
			{
				while(true) 
				{
					// Post-increment compares the old count: with RebootInterval 10 the first true
					// check is at count 11, after 11 sleeps, about 10.5 s without a timer reset.
					if(RebootCnt++>p_RebootInterval) 
					{
						// The handler runs on this worker thread with a null sender, before the
						// reboot.
						if(OnTimeOutEvent!=null)
							OnTimeOutEvent(null,new EventArgs());

						WatchDogReboot();
						ThreadEnd.Set();
						return;
					}
					Thread.Sleep(950);
					if (m_bStopRequested) 
					{
						ThreadEnd.Set();
						break;
					}
				}
			}
			catch(System.Exception e) 
			{
				e.ToString();
				ThreadEnd.Set();
			}
		}

		/// <summary>
		/// Runs from the UI thread's message loop, so the counter is cleared only while that thread
		/// keeps processing messages.
		/// </summary>
		private void RebootTimer_Tick(object sender, System.EventArgs e)
		{
			RebootCnt = 0;
		}

		// Hardware Reboot
		private void WatchDogReboot()
		{
			// In debug mode a message box shown on the worker thread asks first, and the device
			// reboots only on Yes; otherwise the DLL reboots at once.
			if(p_DebugMode==false) 
				Reboot();
			else 
			{
				// Debug Mode - No Reboot
				DialogResult result = MessageBox.Show("[Debug-Mode]Would you like to restart now? ", "Vendor-CalnoRix  www.vendor.example", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

				if(result == DialogResult.Yes) 
					Reboot();

			}
			

		}
		


	}
}
