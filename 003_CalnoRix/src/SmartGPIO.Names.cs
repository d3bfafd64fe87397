using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace CalnoRix
{
	/// <summary>
	/// Joins the pieces of SmartGPIO: they were written against different private names for the
	/// same things. Each such name here forwards to the one declaration that holds the thing (or
	/// to the driver call in SmartGPIO.cs), so every port and pin has one value.
	/// </summary>
	public partial class SmartGPIO : Component
	{
		/// <summary>
		/// The watch threads Invoke onto these controls, which needs a window handle made on the
		/// thread that makes the component.
		/// </summary>
		private static Control NewRevDest()
		{
			Control dest = new Control();
			dest.CreateControl();
			return dest;
		}

		// Mode flags the pieces read under different names; nothing in this build sets them.
		private bool syncPortDirs, m_isinitialised;
		private byte ioMode, P5cDlZ9rde;
		private bool designMode { get { return DesignMode; } }
		// Watch stop flags, one per port.
		private bool portAStop, portBStop, portCStop, portDStop, portEStop, portFStop, portGStop, portHStop;
		private IContainer GBppWV9EHk { get { return components; } }

		// Port A
		private Thread portAThread { get { return PortARevThr; } set { PortARevThr = value; } }
		private Thread i29XuWZsip { get { return PortARevThr; } }
		private AutoResetEvent portAStopped { get { return pPortARevt; } }
		private AutoResetEvent WENDZJQRDS { get { return pPortARevt; } set { pPortARevt = value; } }
		private int lastPortA { get { return iCurrPortADatas; } set { iCurrPortADatas = value; } }
		private Control portAControl { get { return PortARevDest; } }
		private void OnPortAChanged(int iPortDatas) { EvtPortA_OnEvent(iPortDatas); }
		private bool PortARevThrEnable { get { return PortARevThr != null && PortARevThr.IsAlive; } }
		private void PortARevThreadSimulator() { WatchPortA(); }

		// Port B
		private Thread portBThread { get { return PortBRevThr; } set { PortBRevThr = value; } }
		private Thread AcYXJQ2IYb { get { return PortBRevThr; } }
		private AutoResetEvent portBStopped { get { return pPortBRevt; } }
		private AutoResetEvent H05DKteKQ7 { get { return pPortBRevt; } set { pPortBRevt = value; } }
		private int lastPortB { get { return iCurrPortBDatas; } set { iCurrPortBDatas = value; } }
		private Control portBControl { get { return PortBRevDest; } }
		private void OnPortBChanged(int iPortDatas) { EvtPortB_OnEvent(iPortDatas); }
		private bool PortBRevThrEnable { get { return PortBRevThr != null && PortBRevThr.IsAlive; } }
		private void PortBRevThreadSimulator() { WatchPortB(); }

		// Port C
		private Thread portCThread { get { return PortCRevThr; } set { PortCRevThr = value; } }
		private Thread Tf7XMKGOW5 { get { return PortCRevThr; } }
		private AutoResetEvent portCStopped { get { return pPortCRevt; } }
		private AutoResetEvent SSaDYYssrw { get { return pPortCRevt; } set { pPortCRevt = value; } }
		private int lastPortC { get { return iCurrPortCDatas; } set { iCurrPortCDatas = value; } }
		private Control portCControl { get { return PortCRevDest; } }
		private void OnPortCChanged(int iPortDatas) { EvtPortC_OnEvent(iPortDatas); }

		// Port D
		private Thread portDThread { get { return PortDRevThr; } set { PortDRevThr = value; } }
		private Thread jb0XH8gJRn { get { return PortDRevThr; } }
		private AutoResetEvent portDStopped { get { return pPortDRevt; } }
		private AutoResetEvent pQOD1nMkel { get { return pPortDRevt; } set { pPortDRevt = value; } }
		private int lastPortD { get { return iCurrPortDDatas; } set { iCurrPortDDatas = value; } }
		private Control portDControl { get { return PortDRevDest; } }
		private void OnPortDChanged(int iPortDatas) { EvtPortD_OnEvent(iPortDatas); }

		// Port E
		private Thread portEThread { get { return PortERevThr; } set { PortERevThr = value; } }
		private Thread Jo9XxMiyPO { get { return PortERevThr; } }
		private AutoResetEvent portEStopped { get { return pPortERevt; } }
		private AutoResetEvent dLhDzOjadc { get { return pPortERevt; } set { pPortERevt = value; } }
		private int lastPortE { get { return iCurrPortEDatas; } set { iCurrPortEDatas = value; } }
		private Control portEControl { get { return PortERevDest; } }
		private void OnPortEChanged(int iPortDatas) { EvtPortE_OnEvent(iPortDatas); }

		// Port F
		private Thread portFThread { get { return PortFRevThr; } set { PortFRevThr = value; } }
		private Thread FXGXSQSP6R { get { return PortFRevThr; } }
		private AutoResetEvent portFStopped { get { return pPortFRevt; } }
		private AutoResetEvent d6PXEgK6lq { get { return pPortFRevt; } set { pPortFRevt = value; } }
		private int lastPortF { get { return iCurrPortFDatas; } set { iCurrPortFDatas = value; } }
		private Control portFControl { get { return PortFRevDest; } }
		private void OnPortFChanged(int iPortDatas) { EvtPortF_OnEvent(iPortDatas); }

		// Port G
		private Thread portGThread { get { return PortGRevThr; } set { PortGRevThr = value; } }
		private Thread MqXXylaEGI { get { return PortGRevThr; } }
		private AutoResetEvent portGStopped { get { return pPortGRevt; } }
		private AutoResetEvent IvZXDQ4UKL { get { return pPortGRevt; } set { pPortGRevt = value; } }
		private int lastPortG { get { return iCurrPortGDatas; } set { iCurrPortGDatas = value; } }
		private Control portGControl { get { return PortGRevDest; } }
		private void OnPortGChanged(int iPortDatas) { EvtPortG_OnEvent(iPortDatas); }

		// Port H
		private Thread portHThread { get { return PortHRevThr; } set { PortHRevThr = value; } }
		private Thread LwmXPwapBd { get { return PortHRevThr; } }
		private AutoResetEvent portHStopped { get { return pPortHRevt; } }
		private AutoResetEvent FcwXXQy7tX { get { return pPortHRevt; } set { pPortHRevt = value; } }
		private int lastPortH { get { return iCurrPortHDatas; } set { iCurrPortHDatas = value; } }
		private Control portHControl { get { return PortHRevDest; } }
		private void OnPortHChanged(int iPortDatas) { EvtPortH_OnEvent(iPortDatas); }
	}
}
