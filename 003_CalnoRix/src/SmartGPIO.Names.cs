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
		private int portADirs { get { return iPortADirID; } set { iPortADirID = value; } }
		private PORTDIRS portADir0 { get { return iPortABit0Dir; } set { iPortABit0Dir = value; } }
		private PORTDIRS portADir1 { get { return iPortABit1Dir; } set { iPortABit1Dir = value; } }
		private PORTDIRS portADir2 { get { return iPortABit2Dir; } set { iPortABit2Dir = value; } }
		private PORTDIRS portADir3 { get { return iPortABit3Dir; } set { iPortABit3Dir = value; } }
		private PORTDIRS portADir4 { get { return iPortABit4Dir; } set { iPortABit4Dir = value; } }
		private PORTDIRS portADir5 { get { return iPortABit5Dir; } set { iPortABit5Dir = value; } }
		private PORTDIRS portADir6 { get { return iPortABit6Dir; } set { iPortABit6Dir = value; } }
		private PORTDIRS portADir7 { get { return iPortABit7Dir; } set { iPortABit7Dir = value; } }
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
		private void P9ALpVrAI(int port, int bitdir) { SetPortBBitCfg(port, bitdir); }
		private bool Ysl97n83t(int datas) { return SetPortBData(datas); }
		private byte uNblZDPLb() { return GetPortBData(); }
		private bool x0mFIEPPm(int port, int bitValue) { return SetPortBBit(port, bitValue); }
		private byte PEgeATdjs(int port) { return GetPortBBit(port); }
		private int portBDirs { get { return iPortBDirID; } set { iPortBDirID = value; } }
		private PORTDIRS portBDir0 { get { return iPortBBit0Dir; } set { iPortBBit0Dir = value; } }
		private PORTDIRS s8xXFSHydo { get { return iPortBBit0Dir; } set { iPortBBit0Dir = value; } }
		private PORTDIRS portBDir1 { get { return iPortBBit1Dir; } set { iPortBBit1Dir = value; } }
		private PORTDIRS T3cX9PeIBu { get { return iPortBBit1Dir; } set { iPortBBit1Dir = value; } }
		private PORTDIRS portBDir2 { get { return iPortBBit2Dir; } set { iPortBBit2Dir = value; } }
		private PORTDIRS tUDXeOtkmG { get { return iPortBBit2Dir; } set { iPortBBit2Dir = value; } }
		private PORTDIRS portBDir3 { get { return iPortBBit3Dir; } set { iPortBBit3Dir = value; } }
		private PORTDIRS ztNXlcxlL3 { get { return iPortBBit3Dir; } set { iPortBBit3Dir = value; } }
		private PORTDIRS portBDir4 { get { return iPortBBit4Dir; } set { iPortBBit4Dir = value; } }
		private PORTDIRS LTsXZGftDU { get { return iPortBBit4Dir; } set { iPortBBit4Dir = value; } }
		private PORTDIRS portBDir5 { get { return iPortBBit5Dir; } set { iPortBBit5Dir = value; } }
		private PORTDIRS odxXKegdQp { get { return iPortBBit5Dir; } set { iPortBBit5Dir = value; } }
		private PORTDIRS portBDir6 { get { return iPortBBit6Dir; } set { iPortBBit6Dir = value; } }
		private PORTDIRS ivSXYd2xre { get { return iPortBBit6Dir; } set { iPortBBit6Dir = value; } }
		private PORTDIRS portBDir7 { get { return iPortBBit7Dir; } set { iPortBBit7Dir = value; } }
		private PORTDIRS vDLX1dB9xC { get { return iPortBBit7Dir; } set { iPortBBit7Dir = value; } }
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
		private bool qr5KOg9TO(int portcfg) { return SetPortCCfg(portcfg); }
		private void oR0ZTSiEd(int port, int bitdir) { SetPortCBitCfg(port, bitdir); }
		private void SetBit(int port, int bitdir) { SetPortCBitCfg(port, bitdir); }
		private bool SETPORTCDATAS(int datas) { return SetPortCData(datas); }
		private byte GETPORTCDATAS() { return GetPortCData(); }
		private bool BITCLEARSET(int port, int bitValue) { return SetPortCBit(port, bitValue); }
		private byte GetBit(int port) { return GetPortCBit(port); }
		private int PP2Xz18Suq { get { return iPortCDirID; } set { iPortCDirID = value; } }
		private PORTDIRS portCdir0 { get { return iPortCBit0Dir; } set { iPortCBit0Dir = value; } }
		private PORTDIRS n5BpEgH9Su { get { return iPortCBit0Dir; } set { iPortCBit0Dir = value; } }
		private PORTDIRS portCdir1 { get { return iPortCBit1Dir; } set { iPortCBit1Dir = value; } }
		private PORTDIRS mK9pD6Y0cQ { get { return iPortCBit1Dir; } set { iPortCBit1Dir = value; } }
		private PORTDIRS portCdir2 { get { return iPortCBit2Dir; } set { iPortCBit2Dir = value; } }
		private PORTDIRS J3apXORmyw { get { return iPortCBit2Dir; } set { iPortCBit2Dir = value; } }
		private PORTDIRS portCdir3 { get { return iPortCBit3Dir; } set { iPortCBit3Dir = value; } }
		private PORTDIRS dtMppjESgq { get { return iPortCBit3Dir; } set { iPortCBit3Dir = value; } }
		private PORTDIRS portCdir4 { get { return iPortCBit4Dir; } set { iPortCBit4Dir = value; } }
		private PORTDIRS qYWp7vwUeo { get { return iPortCBit4Dir; } set { iPortCBit4Dir = value; } }
		private PORTDIRS portCdir5 { get { return iPortCBit5Dir; } set { iPortCBit5Dir = value; } }
		private PORTDIRS Sl1ph2rrmX { get { return iPortCBit5Dir; } set { iPortCBit5Dir = value; } }
		private PORTDIRS portCdir6 { get { return iPortCBit6Dir; } set { iPortCBit6Dir = value; } }
		private PORTDIRS N6NpBv70Rr { get { return iPortCBit6Dir; } set { iPortCBit6Dir = value; } }
		private PORTDIRS portCdir7 { get { return iPortCBit7Dir; } set { iPortCBit7Dir = value; } }
		private PORTDIRS TKHpI2yoxD { get { return iPortCBit7Dir; } set { iPortCBit7Dir = value; } }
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
		private int portDdirs { get { return iPortDDirID; } set { iPortDDirID = value; } }
		private PORTDIRS portDdir0 { get { return iPortDBit0Dir; } set { iPortDBit0Dir = value; } }
		private PORTDIRS portDdir1 { get { return iPortDBit1Dir; } set { iPortDBit1Dir = value; } }
		private PORTDIRS portDdir2 { get { return iPortDBit2Dir; } set { iPortDBit2Dir = value; } }
		private PORTDIRS portDdir3 { get { return iPortDBit3Dir; } set { iPortDBit3Dir = value; } }
		private PORTDIRS portDdir4 { get { return iPortDBit4Dir; } set { iPortDBit4Dir = value; } }
		private PORTDIRS portDdir5 { get { return iPortDBit5Dir; } set { iPortDBit5Dir = value; } }
		private PORTDIRS portDdir6 { get { return iPortDBit6Dir; } set { iPortDBit6Dir = value; } }
		private PORTDIRS portDdir7 { get { return iPortDBit7Dir; } set { iPortDBit7Dir = value; } }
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
		private void DllDI8wXM5(int port, int bitdir) { SetPortEBitCfg(port, bitdir); }
		private bool ny9DGuaJSS(int datas) { return SetPortEData(datas); }
		private byte xlhDJLHGU7() { return GetPortEData(); }
		private bool hrMDdJ0pIk(int port, int bitValue) { return SetPortEBit(port, bitValue); }
		private byte kKyDuVnOdg(int port) { return GetPortEBit(port); }
		private int portEdirs { get { return iPortEDirID; } set { iPortEDirID = value; } }
		private PORTDIRS portEdir0 { get { return iPortEBit0Dir; } set { iPortEBit0Dir = value; } }
		private PORTDIRS wWapPfEibX { get { return iPortEBit0Dir; } set { iPortEBit0Dir = value; } }
		private PORTDIRS portEdir1 { get { return iPortEBit1Dir; } set { iPortEBit1Dir = value; } }
		private PORTDIRS Ubapqd4FyW { get { return iPortEBit1Dir; } set { iPortEBit1Dir = value; } }
		private PORTDIRS portEdir2 { get { return iPortEBit2Dir; } set { iPortEBit2Dir = value; } }
		private PORTDIRS rQ9p3XcKs7 { get { return iPortEBit2Dir; } set { iPortEBit2Dir = value; } }
		private PORTDIRS portEdir3 { get { return iPortEBit3Dir; } set { iPortEBit3Dir = value; } }
		private PORTDIRS t1apgy3Z9Q { get { return iPortEBit3Dir; } set { iPortEBit3Dir = value; } }
		private PORTDIRS portEdir4 { get { return iPortEBit4Dir; } set { iPortEBit4Dir = value; } }
		private PORTDIRS MEHpwuSFde { get { return iPortEBit4Dir; } set { iPortEBit4Dir = value; } }
		private PORTDIRS portEdir5 { get { return iPortEBit5Dir; } set { iPortEBit5Dir = value; } }
		private PORTDIRS KPcpa3x7Jq { get { return iPortEBit5Dir; } set { iPortEBit5Dir = value; } }
		private PORTDIRS portEdir6 { get { return iPortEBit6Dir; } set { iPortEBit6Dir = value; } }
		private PORTDIRS qKnpAxHgFP { get { return iPortEBit6Dir; } set { iPortEBit6Dir = value; } }
		private PORTDIRS portEdir7 { get { return iPortEBit7Dir; } set { iPortEBit7Dir = value; } }
		private PORTDIRS wMRpQa545S { get { return iPortEBit7Dir; } set { iPortEBit7Dir = value; } }
		private Thread portEThread { get { return PortERevThr; } set { PortERevThr = value; } }
		private Thread Jo9XxMiyPO { get { return PortERevThr; } }
		private AutoResetEvent portEStopped { get { return pPortERevt; } }
		private AutoResetEvent dLhDzOjadc { get { return pPortERevt; } set { pPortERevt = value; } }
		private int lastPortE { get { return iCurrPortEDatas; } set { iCurrPortEDatas = value; } }
		private Control portEControl { get { return PortERevDest; } }
		private void OnPortEChanged(int iPortDatas) { EvtPortE_OnEvent(iPortDatas); }
		private int InputE() { return GetPortEData(); }

		// Port F
		private bool NNTDHHHbW2(int portcfg) { return SetPortFCfg(portcfg); }
		private void eSUDMUnhQh(int port, int bitdir) { SetPortFBitCfg(port, bitdir); }
		private void SETPORTFBIT(int port, int bitdir) { SetPortFBitCfg(port, bitdir); }
		private bool PUTPORTFDATA(int datas) { return SetPortFData(datas); }
		private byte GET2W() { return GetPortFData(); }
		private bool SET1Bit(int port, int bitValue) { return SetPortFBit(port, bitValue); }
		private byte GET1Bit(int port) { return GetPortFBit(port); }
		private int aQupmrLPd8 { get { return iPortFDirID; } set { iPortFDirID = value; } }
		private PORTDIRS m_PORTFDIR0 { get { return iPortFBit0Dir; } set { iPortFBit0Dir = value; } }
		private PORTDIRS c41pvPiNVG { get { return iPortFBit0Dir; } set { iPortFBit0Dir = value; } }
		private PORTDIRS m_PORTFDIR1 { get { return iPortFBit1Dir; } set { iPortFBit1Dir = value; } }
		private PORTDIRS PU2piNyJkq { get { return iPortFBit1Dir; } set { iPortFBit1Dir = value; } }
		private PORTDIRS m_PORTFDIR2 { get { return iPortFBit2Dir; } set { iPortFBit2Dir = value; } }
		private PORTDIRS rugpj2bhxg { get { return iPortFBit2Dir; } set { iPortFBit2Dir = value; } }
		private PORTDIRS m_PORTFDIR3 { get { return iPortFBit3Dir; } set { iPortFBit3Dir = value; } }
		private PORTDIRS RP2pOfhAvM { get { return iPortFBit3Dir; } set { iPortFBit3Dir = value; } }
		private PORTDIRS m_PORTFDIR4 { get { return iPortFBit4Dir; } set { iPortFBit4Dir = value; } }
		private PORTDIRS qxwpR0FImk { get { return iPortFBit4Dir; } set { iPortFBit4Dir = value; } }
		private PORTDIRS m_PORTFDIR5 { get { return iPortFBit5Dir; } set { iPortFBit5Dir = value; } }
		private PORTDIRS UgNprUTUdx { get { return iPortFBit5Dir; } set { iPortFBit5Dir = value; } }
		private PORTDIRS m_PORTFDIR6 { get { return iPortFBit6Dir; } set { iPortFBit6Dir = value; } }
		private PORTDIRS zbRp848kQM { get { return iPortFBit6Dir; } set { iPortFBit6Dir = value; } }
		private PORTDIRS m_PORTFDIR7 { get { return iPortFBit7Dir; } set { iPortFBit7Dir = value; } }
		private PORTDIRS J4qpbb1dEL { get { return iPortFBit7Dir; } set { iPortFBit7Dir = value; } }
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
		private int m_PORTGDIRS { get { return iPortGDirID; } set { iPortGDirID = value; } }
		private PORTDIRS m_PORTGDIR0 { get { return iPortGBit0Dir; } set { iPortGBit0Dir = value; } }
		private PORTDIRS m_PORTGDIR1 { get { return iPortGBit1Dir; } set { iPortGBit1Dir = value; } }
		private PORTDIRS m_PORTGDIR2 { get { return iPortGBit2Dir; } set { iPortGBit2Dir = value; } }
		private PORTDIRS m_PORTGDIR3 { get { return iPortGBit3Dir; } set { iPortGBit3Dir = value; } }
		private PORTDIRS m_PORTGDIR4;
		private PORTDIRS m_PORTGDIR5;
		private PORTDIRS m_PORTGDIR6;
		private PORTDIRS m_PORTGDIR7;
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
		private static void TeiDQJyP7H(int port, int bitdir) { SetPortHBitCfg(port, bitdir); }
		private static bool rtHDiLinhL(int datas) { return SetPortHData(datas); }
		private static byte U0mDOpSsdE() { return GetPortHData(); }
		private static bool Kr9Dv1Jie2(int port, int bitValue) { return SetPortHBit(port, bitValue); }
		private static byte bFNDjnO58U(int port) { return GetPortHBit(port); }
		private int m_PORTHDIRS;
		private PORTDIRS JErp5AM6d1, y5apkYtFGf, Pp1ptZRuH8, eN3pV6J3IF;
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
