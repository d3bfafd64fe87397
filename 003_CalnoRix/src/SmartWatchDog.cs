/*
 * A software watchdog. A background thread adds one to a count every 950 ms, and a Windows Forms
 * timer resets that count every 450 ms on the thread that created the component. If that thread
 * stops pumping messages long enough for the count to pass RebootInterval, the background thread
 * raises OnTimeOutEvent and calls SetSystemPowerState through coredll. Start launches the thread
 * and timer, and Stop flags the thread and blocks on a shared event until the thread exits. The
 * hardware watchdog's Enable value is read and written in the registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using Microsoft.Win32; // for the watch dog timer setup in registry

namespace CalnoRix
{
	public class SmartWatchDog : Component
	{
		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		private static extern int RegFlushKey(uint hKeyBaseOrNull);

		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		private static extern int SetCleanRebootFlag();

		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		private static extern bool KernelIoControl(int dwIoControlCode,
				System.IntPtr pInpBuf, int inpBufSize, byte[] pOutBuf,
				int outBufSize, ref int byteReturned);

		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		private static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmTimeOut;
		private System.EventHandler OnTimeOutEventList;
		/// <summary>
		/// Because this event is static, every instance shares it, and it is set by whichever watch
		/// thread exits.
		/// </summary>
		private static AutoResetEvent WdtStopEvent;
		/// <summary>
		/// Written by both the watch thread, which increments it, and the timer tick, which sets it
		/// to zero.
		/// </summary>
		private long lCount;
		/// <summary>
		/// Left at 0, the timeout path runs after a single 950 ms step in which no tick arrives.
		/// </summary>
		private long lRebootInterval;
		private Thread WdtThread;
		private bool bWatchStopFlag;
		private bool bDebugMode;
		private bool bIsOperating;
		internal static int METHOD_BUFFERED;
		internal static int FILE_ANY_ACCESS;
		internal static int FILE_DEVICE_HAL;
		internal static int IOCTL_HAL_REBOOT;

		public SmartWatchDog()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tmTimeOut = new System.Windows.Forms.Timer();
			this.tmTimeOut.Tick += new System.EventHandler(this.tmTimeOut_Tick);
		}

		public event EventHandler OnTimeOutEvent
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				this.OnTimeOutEventList += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				this.OnTimeOutEventList = (System.EventHandler)Delegate.Remove(this.OnTimeOutEventList, value);
			}
		}

		/// <summary>
		/// Returns true only when Enable is exactly 1. A missing value gives the default 0, and a
		/// missing key gives null, which Convert.ToInt32 turns into 0, so both read as disabled.
		/// </summary>
		public bool GetHardwareWatchEnable()
		{
			int tmpval = 0;

			object result = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\HWatchdogTimer", "Enable", 0);
			tmpval = Convert.ToInt32(result);
			if (tmpval == 1)
			{
				return true;
			}

			return false;
		}

		public void SetHardwareWatchEnable(bool bEnable)
		{
			int TmpVal = 0;
			if (bEnable)
			{
				TmpVal = 1;
			}

			// The int is stored as a DWORD, and RegFlushKey then asks the registry to write the
			// change out to storage.
			Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\HWatchdogTimer", "Enable", TmpVal);
			SmartWatchDog.RegFlushKey(0x80000002);
		}

		public void Start()
		{
			if (this.bIsOperating == true)
			{
				return;
			}

			// The flag and the count are cleared before the thread starts, so it sees no leftover
			// stop request or stale count.
			this.bWatchStopFlag = false;

			this.lCount = 0L;

			// 450 ms is under half of the thread's 950 ms step, so a responsive message loop
			// zeroes the count at least twice per step.
			this.tmTimeOut.Interval = 450;
			this.tmTimeOut.Enabled = true;
			this.WdtThread = new System.Threading.Thread(new System.Threading.ThreadStart(WatchThreadProc));

			this.WdtThread.Start();
		}

		public void Stop()
		{
			if (this.bIsOperating == true)
			{
				return;
			}

			// Before a Start no thread would signal the stop event.
			if (this.WdtThread == null)
			{
				return;
			}

			this.bWatchStopFlag = true;

			// The caller is blocked until the thread sets the event. This can take up to one 950
			// ms sleep, because the flag is checked only after the thread wakes.
			SmartWatchDog.WdtStopEvent.WaitOne();

			this.tmTimeOut.Enabled = false;
		}

		public long RebootInterval
		{
			get
			{
				return this.lRebootInterval;
			}
			set
			{
				this.lRebootInterval = value;
			}
		}

		public bool DebugMode
		{
			get
			{
				return this.bDebugMode;
			}
			set
			{
				this.bDebugMode = value;
			}
		}

		private void WatchThreadProc()
		{
			try
			{
				while (true)
				{
					// Post-increment: the test below sees the count before this step, so it
					// trips one step after the count passes RebootInterval.
					// Example: with RebootInterval 10 the reboot path runs after about 11 steps of
					// 950 ms, roughly 10.5 s, without a timer tick.
					if (this.lCount++ > this.lRebootInterval)
					{
						if (this.OnTimeOutEventList != null)
						{
							// The event is raised on the watch thread with a null sender, so
							// handlers that touch controls must marshal back to the UI thread.
							this.OnTimeOutEventList(null, new System.EventArgs());
						}

						this.SetRebootMoment();
						// The stop event is set on this way out too, so a later Stop returns.
						SmartWatchDog.WdtStopEvent.Set();
						return;
					}

					System.Threading.Thread.Sleep(950);

					if (this.bWatchStopFlag == true)
					{
						break;
					}
				}

				SmartWatchDog.WdtStopEvent.Set();
			}
			catch (Exception e)
			{
				e.ToString();
				SmartWatchDog.WdtStopEvent.Set();
			}
		}

		private void tmTimeOut_Tick(object sender, System.EventArgs e)
		{
			this.lCount = 0L;
			return;
		}

		private void SetRebootMoment()
		{
			if (this.bIsOperating == true)
			{
				return;
			}

			// In debug mode the user decides. If they answer No, the method returns, the thread
			// still exits and monitoring stops.
			if (bDebugMode == true)
			{
				System.Windows.Forms.DialogResult nRst = System.Windows.Forms.MessageBox.Show("[Debug-Mode]Would you like to restart now? ", "Vendor-CalnoRix  www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				if (nRst == System.Windows.Forms.DialogResult.Yes)
				{
					SmartWatchDog.SetSystemPowerState(null, 0x800000, 4096);
				}
				return;
			}

			SmartWatchDog.SetSystemPowerState(null, 0x800000, 4096);
		}

		static SmartWatchDog()
		{
			SmartWatchDog.WdtStopEvent = new AutoResetEvent(false);

			SmartWatchDog.METHOD_BUFFERED = 0;

			SmartWatchDog.FILE_ANY_ACCESS = 0;
			SmartWatchDog.FILE_DEVICE_HAL = 257;

			// This evaluates to (257 << 16) | 60 = 16842812.
			SmartWatchDog.IOCTL_HAL_REBOOT = ((SmartWatchDog.FILE_DEVICE_HAL << 16) | (SmartWatchDog.FILE_ANY_ACCESS << 14) | 60 | SmartWatchDog.METHOD_BUFFERED);
		}
	}
}
