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
		private bool SetPortADirections(int portcfg) { return SetPortACfg(portcfg); }
		private void SetPortADirection(int port, int bitdir) { SetPortABitCfg(port, bitdir); }
		private bool WritePortA(int datas) { return SetPortAData(datas); }
		private byte ReadPortA() { return GetPortAData(); }
		private bool WritePortABit(int port, int bitValue) { return SetPortABit(port, bitValue); }
		private byte ReadPortABit(int port) { return GetPortABit(port); }
		private Thread portAThread { get { return PortARevThr; } set { PortARevThr = value; } }
		private Thread i29XuWZsip { get { return PortARevThr; } }
		private AutoResetEvent portAStopped { get { return pPortARevt; } }
		private AutoResetEvent WENDZJQRDS { get { return pPortARevt; } set { pPortARevt = value; } }
		private int lastPortA { get { return iCurrPortADatas; } set { iCurrPortADatas = value; } }
		private Control portAControl { get { return PortARevDest; } }
		private void OnPortAChanged(int iPortDatas) { EvtPortA_OnEvent(iPortDatas); }
		private int InputA() { return GetPortAData(); }
		private bool PortARevThrEnable { get { return PortARevThr != null && PortARevThr.IsAlive; } }
		private void PortARevThreadSimulator() { WatchPortA(); }

		// Port B
		private bool SetPortBDirections(int portcfg) { return SetPortBCfg(portcfg); }
		private void SetPortBDirection(int port, int bitdir) { SetPortBBitCfg(port, bitdir); }
		private Thread portBThread { get { return PortBRevThr; } set { PortBRevThr = value; } }
		private Thread AcYXJQ2IYb { get { return PortBRevThr; } }
		private AutoResetEvent portBStopped { get { return pPortBRevt; } }
		private AutoResetEvent H05DKteKQ7 { get { return pPortBRevt; } set { pPortBRevt = value; } }
		private int lastPortB { get { return iCurrPortBDatas; } set { iCurrPortBDatas = value; } }
		private Control portBControl { get { return PortBRevDest; } }
		private void OnPortBChanged(int iPortDatas) { EvtPortB_OnEvent(iPortDatas); }
		private int InputB() { return GetPortBData(); }
		private bool PortBRevThrEnable { get { return PortBRevThr != null && PortBRevThr.IsAlive; } }
		private void PortBRevThreadSimulator() { WatchPortB(); }

		// Port C
		private void SetBit(int port, int bitdir) { SetPortCBitCfg(port, bitdir); }
		private bool SETPORTCDATAS(int datas) { return SetPortCData(datas); }
		private byte GETPORTCDATAS() { return GetPortCData(); }
		private bool BITCLEARSET(int port, int bitValue) { return SetPortCBit(port, bitValue); }
		private byte GetBit(int port) { return GetPortCBit(port); }
		private Thread portCThread { get { return PortCRevThr; } set { PortCRevThr = value; } }
		private Thread Tf7XMKGOW5 { get { return PortCRevThr; } }
		private AutoResetEvent portCStopped { get { return pPortCRevt; } }
		private AutoResetEvent SSaDYYssrw { get { return pPortCRevt; } set { pPortCRevt = value; } }
		private int lastPortC { get { return iCurrPortCDatas; } set { iCurrPortCDatas = value; } }
		private Control portCControl { get { return PortCRevDest; } }
		private void OnPortCChanged(int iPortDatas) { EvtPortC_OnEvent(iPortDatas); }
		private int InputC() { return GetPortCData(); }

		// Port D
		private bool SETPORTDDIRS(int portcfg) { return SetPortDCfg(portcfg); }
		private void Setbitd(int port, int bitdir) { SetPortDBitCfg(port, bitdir); }
		private bool SETPORTDDATAS(int datas) { return SetPortDData(datas); }
		private byte GETPORTDDATAS() { return GetPortDData(); }
		private bool BITCLEARSETD(int port, int bitValue) { return SetPortDBit(port, bitValue); }
		private byte GetBitd(int port) { return GetPortDBit(port); }
		private Thread portDThread { get { return PortDRevThr; } set { PortDRevThr = value; } }
		private Thread jb0XH8gJRn { get { return PortDRevThr; } }
		private AutoResetEvent portDStopped { get { return pPortDRevt; } }
		private AutoResetEvent pQOD1nMkel { get { return pPortDRevt; } set { pPortDRevt = value; } }
		private int lastPortD { get { return iCurrPortDDatas; } set { iCurrPortDDatas = value; } }
		private Control portDControl { get { return PortDRevDest; } }
		private void OnPortDChanged(int iPortDatas) { EvtPortD_OnEvent(iPortDatas); }
		private int InputD() { return GetPortDData(); }

		// Port E
		private bool SETPORTEDIRS(int portcfg) { return SetPortECfg(portcfg); }
		private void BITSETDIR(int port, int bitdir) { SetPortEBitCfg(port, bitdir); }
		private Thread portEThread { get { return PortERevThr; } set { PortERevThr = value; } }
		private Thread Jo9XxMiyPO { get { return PortERevThr; } }
		private AutoResetEvent portEStopped { get { return pPortERevt; } }
		private AutoResetEvent dLhDzOjadc { get { return pPortERevt; } set { pPortERevt = value; } }
		private int lastPortE { get { return iCurrPortEDatas; } set { iCurrPortEDatas = value; } }
		private Control portEControl { get { return PortERevDest; } }
		private void OnPortEChanged(int iPortDatas) { EvtPortE_OnEvent(iPortDatas); }
		private int InputE() { return GetPortEData(); }

		// Port F
		private void SETPORTFBIT(int port, int bitdir) { SetPortFBitCfg(port, bitdir); }
		private bool PUTPORTFDATA(int datas) { return SetPortFData(datas); }
		private byte GET2W() { return GetPortFData(); }
		private bool SET1Bit(int port, int bitValue) { return SetPortFBit(port, bitValue); }
		private byte GET1Bit(int port) { return GetPortFBit(port); }
		private Thread portFThread { get { return PortFRevThr; } set { PortFRevThr = value; } }
		private Thread FXGXSQSP6R { get { return PortFRevThr; } }
		private AutoResetEvent portFStopped { get { return pPortFRevt; } }
		private AutoResetEvent d6PXEgK6lq { get { return pPortFRevt; } set { pPortFRevt = value; } }
		private int lastPortF { get { return iCurrPortFDatas; } set { iCurrPortFDatas = value; } }
		private Control portFControl { get { return PortFRevDest; } }
		private void OnPortFChanged(int iPortDatas) { EvtPortF_OnEvent(iPortDatas); }
		private int InputF() { return GetPortFData(); }

		// Port G
		private bool INITPORTGDIRS(int portcfg) { return SetPortGCfg(portcfg); }
		private void SETPORTGBIT(int port, int bitdir) { SetPortGBitCfg(port, bitdir); }
		private bool PUTPORTG(int datas) { return SetPortGData(datas); }
		private byte GETPORTG() { return GetPortGData(); }
		private bool SET1GBit(int port, int bitValue) { return SetPortGBit(port, bitValue); }
		private byte GET1GBit(int port) { return GetPortGBit(port); }
		private Thread portGThread { get { return PortGRevThr; } set { PortGRevThr = value; } }
		private Thread MqXXylaEGI { get { return PortGRevThr; } }
		private AutoResetEvent portGStopped { get { return pPortGRevt; } }
		private AutoResetEvent IvZXDQ4UKL { get { return pPortGRevt; } set { pPortGRevt = value; } }
		private int lastPortG { get { return iCurrPortGDatas; } set { iCurrPortGDatas = value; } }
		private Control portGControl { get { return PortGRevDest; } }
		private void OnPortGChanged(int iPortDatas) { EvtPortG_OnEvent(iPortDatas); }
		private int InputG() { return GetPortGData(); }

		// Port H
		private static bool InitPortHDir(int portcfg) { return SetPortHCfg(portcfg); }
		private Thread portHThread { get { return PortHRevThr; } set { PortHRevThr = value; } }
		private Thread LwmXPwapBd { get { return PortHRevThr; } }
		private AutoResetEvent portHStopped { get { return pPortHRevt; } }
		private AutoResetEvent FcwXXQy7tX { get { return pPortHRevt; } set { pPortHRevt = value; } }
		private int lastPortH { get { return iCurrPortHDatas; } set { iCurrPortHDatas = value; } }
		private Control portHControl { get { return PortHRevDest; } }
		private void OnPortHChanged(int iPortDatas) { EvtPortH_OnEvent(iPortDatas); }
		private int InputH() { return GetPortHData(); }
	}
}
