/*
 * Wraps a native GPIO library that exposes eight ports, A to H, and turns changes on those ports
 * into .NET events. Each port has its own native entry points, a last-read value, a watch thread,
 * a stop flag, a change event and a control for marshalling calls between threads. Starting a
 * watch reads the port's current byte into its last-value field and only then starts the thread. A
 * port's watch is only started again once its previous thread has ended. Change events are raised
 * through per-port helpers that package the port value in PORTDataEvtArgs, and the finalizer calls
 * the stop method for each of the eight ports.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace CalnoRix
{
	public partial class SmartGPIO : System.ComponentModel.Component
	{
        
        #region " Smart declares function "


        /// <summary>
        /// Each port has six native calls in the same order: a per-bit configuration call and a
        /// whole-port configuration call, then a per-bit write and a whole-port write, then a
        /// per-bit read and a whole-port read; ports B to H repeat port A's set under their own
        /// letter.
        /// </summary>
        [DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortABitCfg(int port, int bitdir);
		
		/// <summary>
		/// A bool return is marshalled by default as a four-byte Win32 BOOL, so any nonzero native
		/// result arrives as true.
		/// </summary>
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortACfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortABit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortAData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortABit(int port);

		/// <summary>
		/// A whole-port read returns one byte, so a port value lies in 0 to 255 once it is stored
		/// in an int field such as lastPortA.
		/// </summary>
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortAData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortBBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortBCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortBBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortBData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortBBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortBData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortCBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortCCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortCBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortCData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortCBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortCData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortDBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortDCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortDBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortDData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortDBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortDData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortEBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortECfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortEBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortEData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortEBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortEData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortFBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortFCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortFBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortFData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortFBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortFData();

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortGBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortGCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortGBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortGData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortGBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortGData();

		/// <summary>
		/// Port H has the same six calls as the other ports, though only four direction fields are
		/// declared for it below.
		/// </summary>
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern void SetPortHBitCfg(int port, int bitdir);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortHCfg(int portcfg);
		
		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortHBit(int port, int bitValue);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern bool SetPortHData(int datas);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortHBit(int port);

		[DllImport("\\Windows\\IEC667HWCON.dll")]		
		static extern byte GetPortHData();


		#endregion " Smart declares function "
		
		
		/// <summary>
		/// An AutoResetEvent lets one waiting thread through per Set and then returns to
		/// unsignalled on its own; there is one such event per port.
		/// </summary>
		private AutoResetEvent portAStopped, portBStopped, portCStopped, portDStopped, portEStopped, portFStopped, portGStopped, portHStopped;
		/// <summary>
		/// Holds the port byte that PortAWatchStart reads just before its thread starts, widened
		/// from byte to int; the other seven fields work the same way for their own port.
		/// </summary>
		private int lastPortA;
		private int lastPortB;
		private int lastPortC;
		private int lastPortD;
		private int lastPortE;
		private int lastPortF;
		private int lastPortG;
		private int lastPortH;
		/// <summary>
		/// One watch thread per port; PortAWatchRunning and PortBWatchRunning look at these fields
		/// to decide whether a new thread may be made.
		/// </summary>
		private System.Threading.Thread portAThread;
		private System.Threading.Thread portBThread;
		private System.Threading.Thread portCThread;
		private System.Threading.Thread portDThread;
		private System.Threading.Thread portEThread;
		private System.Threading.Thread portFThread;
		private System.Threading.Thread portGThread;
		private System.Threading.Thread portHThread;
		// Watch stop flags, one per port.
		private bool portAStop, portBStop, portCStop, portDStop, portEStop, portFStop, portGStop, portHStop;
		/// <summary>
		/// Backing delegates for the public events below; each is null while no handler is
		/// attached, and the matching raise method checks for that before calling it.
		/// </summary>
		private EventHandler EvtPortADatasChangeEvent;
		private EventHandler EvtPortBDatasChangeEvent;
		private EventHandler EvtPortCDatasChangeEvent;
		private EventHandler EvtPortDDatasChangeEvent;
		private EventHandler EvtPortEDatasChangeEvent;
		private EventHandler EvtPortFDatasChangeEvent;
		private EventHandler EvtPortGDatasChangeEvent;
		private EventHandler EvtPortHDatasChangeEvent;

		
		#region " GPIO Port Direction ID"
		
		/// <summary>
		/// The direction fields start at 0, which is PORTDIRS.INPUT.
		/// </summary>
		private int portADirs;
		/// <summary>
		/// Port A keeps one int plus eight PORTDIRS fields numbered 0 to 7; ports B to E follow the
		/// same layout.
		/// </summary>
		private SmartGPIO.PORTDIRS portADir0, portADir1, portADir2, portADir3;
		private SmartGPIO.PORTDIRS portADir4, portADir5, portADir6, portADir7;
		
		private int portBDirs;
		private SmartGPIO.PORTDIRS portBDir0, portBDir1, portBDir2, portBDir3;
		private SmartGPIO.PORTDIRS portBDir4, portBDir5, portBDir6, portBDir7;
		
		private int portCdirs;
		private SmartGPIO.PORTDIRS portCdir0, portCdir1, portCdir2, portCdir3;
		private SmartGPIO.PORTDIRS portCdir4, portCdir5, portCdir6, portCdir7;

		private int portDdirs;
		private SmartGPIO.PORTDIRS portDdir0, portDdir1, portDdir2, portDdir3;
		private SmartGPIO.PORTDIRS portDdir4, portDdir5, portDdir6, portDdir7;

		private int portEdirs;
		private SmartGPIO.PORTDIRS portEdir0, portEdir1, portEdir2, portEdir3;
		private SmartGPIO.PORTDIRS portEdir4, portEdir5, portEdir6, portEdir7;

		/// <summary>
		/// Ports F, G and H keep the same layout under m_-prefixed names.
		/// </summary>
		private int m_PORTFDIRS;
		private SmartGPIO.PORTDIRS m_PORTFDIR0, m_PORTFDIR1, m_PORTFDIR2, m_PORTFDIR3;
		private SmartGPIO.PORTDIRS m_PORTFDIR4, m_PORTFDIR5, m_PORTFDIR6, m_PORTFDIR7;

		private int m_PORTGDIRS;
		private SmartGPIO.PORTDIRS m_PORTGDIR0, m_PORTGDIR1, m_PORTGDIR2, m_PORTGDIR3;
		private SmartGPIO.PORTDIRS m_PORTGDIR4, m_PORTGDIR5, m_PORTGDIR6, m_PORTGDIR7;

		// Port H has four lines.
		private int m_PORTHDIRS;
		private SmartGPIO.PORTDIRS m_PORTHDIR0, m_PORTHDIR1, m_PORTHDIR2, m_PORTHDIR3;

		// While nonzero, setting one pin's direction rebuilds and sends the whole port's byte;
		// nothing in this build sets it.
		private byte ioMode;


		#endregion " GPIO Port Direction ID "


		/// <summary>
		/// Invoke on one of these controls blocks the calling thread until the delegate has run on
		/// the thread that owns the control's handle.
		/// </summary>
		private Control portAControl, portBControl, portCControl, portDControl;
		private Control portEControl, portFControl, portGControl, portHControl;

		/// <summary>
		/// The watch threads Invoke onto these controls, which needs a window handle made on the
		/// thread that makes the component.
		/// </summary>
		private static Control NewPortControl()
		{
			Control dest = new Control();
			dest.CreateControl();
			return dest;
		}

		
		/// <summary>
		/// Container for components added through the designer; it starts null here.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region " GPIO COM Events "

		/// <summary>
		/// The explicit accessors combine handlers into the private backing delegate; removing a
		/// handler that was never added leaves the delegate unchanged.
		/// </summary>
		public event System.EventHandler EvtPortADatasChange
		{
			add { EvtPortADatasChangeEvent += value;}
			remove { EvtPortADatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortBDatasChange
		{
			add { EvtPortBDatasChangeEvent += value;}
			remove { EvtPortBDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortCDatasChange
		{
			add { EvtPortCDatasChangeEvent += value;}
			remove { EvtPortCDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortDDatasChange
		{
			add { EvtPortDDatasChangeEvent += value;}
			remove { EvtPortDDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortEDatasChange
		{
			add { EvtPortEDatasChangeEvent += value;}
			remove { EvtPortEDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortFDatasChange
		{
			add { EvtPortFDatasChangeEvent += value;}
			remove { EvtPortFDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortGDatasChange
		{
			add { EvtPortGDatasChangeEvent += value;}
			remove { EvtPortGDatasChangeEvent -= value;}
		}

		public event System.EventHandler EvtPortHDatasChange
		{
			add { EvtPortHDatasChangeEvent += value;}
			remove { EvtPortHDatasChangeEvent -= value;}
		}

		/// <summary>
		/// Calls the attached handlers synchronously on whichever thread calls this method, with a
		/// null sender, so a handler can tell which port fired only by which event it subscribed
		/// to; an exception thrown by a handler propagates to the caller.
		/// </summary>
		private void EvtPortA_OnEvent(int chPortDatas)
		{
			if (EvtPortADatasChangeEvent != null)
			{
				// A fresh args object is made for each raise and carries the raw port value in
				// iPortDatas.
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortADatasChangeEvent(null, args);
			}
		}

		private void EvtPortB_OnEvent(int chPortDatas)
		{
			if (EvtPortBDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortBDatasChangeEvent(null, args);
			}
		}

		private void EvtPortC_OnEvent(int chPortDatas)
		{
			if (EvtPortCDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortCDatasChangeEvent(null, args);
			}
		}

		private void EvtPortD_OnEvent(int chPortDatas)
		{
			if (EvtPortDDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortDDatasChangeEvent(null, args);
			}
		}

		private void EvtPortE_OnEvent(int chPortDatas)
		{
			if (EvtPortEDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortEDatasChangeEvent(null, args);
			}
		}

		private void EvtPortF_OnEvent(int chPortDatas)
		{
			if (EvtPortFDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortFDatasChangeEvent(null, args);
			}
		}

		private void EvtPortG_OnEvent(int chPortDatas)
		{
			if (EvtPortGDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortGDatasChangeEvent(null, args);
			}
		}

		private void EvtPortH_OnEvent(int chPortDatas)
		{
			if (EvtPortHDatasChangeEvent != null)
			{
				PORTDataEvtArgs args = new PORTDataEvtArgs();
				args.iPortDatas = chPortDatas;
				EvtPortHDatasChangeEvent(null, args);
			}
		}


		/// <summary>
		/// The finalizer stops all eight watches in case the component was never stopped
		/// explicitly. It runs on the finalizer thread at an unpredictable time.
		/// </summary>
		~SmartGPIO()
		{
			// The eight stop calls run one after another in port order, so a slow stop delays the
			// rest of finalization.
			PortAWatchStop();
			PortBWatchStop();
			PortCWatchStop();
			PortDWatchStop();
			PortEWatchStop();
			PortFWatchStop();
			PortGWatchStop();
			PortHWatchStop();
		}


		#endregion " Smart GPIO COM Events "

		#region " GPIO Port Update Event"

		/// <summary>
		/// Per-port update flags; being static, they are shared by every instance.
		/// </summary>
		static bool bUpdatePortA;
		/// <summary>
		/// These are left unassigned, so each starts false, like port A's flag above.
		/// </summary>
		static bool bUpdatePortB;
		static bool bUpdatePortC;
		static bool bUpdatePortD;
		static bool bUpdatePortE;
		static bool bUpdatePortF;
		static bool bUpdatePortG;
		static bool bUpdatePortH;

		#endregion " GPIO Port Update Event "


		#region "GPIO Port logic"

		/// <summary>
		/// A thread that has finished counts as not running, so a later start call can replace it
		/// with a new thread.
		/// </summary>
		private bool PortAWatchRunning { get { return portAThread != null && portAThread.IsAlive; } }
		private bool PortBWatchRunning { get { return portBThread != null && portBThread.IsAlive; } }

		// -----------------------------------------------------------------------
		// The Port-A Service routine
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PortAWatchStart()
		{
			// While the current thread is alive, a second call does nothing.
			if (!PortAWatchRunning)
			{
				portAThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.WatchPortA));
				// Reading the port before Start means the new thread finds the value from start
				// time in lastPortA; for example, if the port reads 0x0F here, lastPortA holds 15
				// before the watcher begins.
				lastPortA = GetPortAData();
				portAThread.Start();
			}

		}

		// -----------------------------------------------------------------------
		// The Port-B Service routine
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PortBWatchStart()
		{
			if (!PortBWatchRunning)
			{
				// Port B follows the same order as port A: make the thread, read the port into
				// lastPortB, then start the thread.
				portBThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.WatchPortB));
				lastPortB = GetPortBData();
				portBThread.Start();

			}
		}
		#endregion "GPIO Port logic"
	}
}
