using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CalnoRix
{
	public partial class SmartGPIO : Component
	{
	/// <summary>
    /// Class property PORTBDIR2 get and set
    /// </summary>
	public PORTDIRS PORTBDIR2
	{
		set
		{
			try
			{
				// The field is stored before the byte is rebuilt, because the packed expression
				// reads this field. Swapping the two steps would pack the previous direction for
				// this pin.
				tUDXeOtkmG = value;
				// Only when P5cDlZ9rde is nonzero is the packed port B direction byte rebuilt from
				// all eight pin fields. Each pin gives 1 for any value other than INPUT and 0 for
				// INPUT, with pin 7 in the high bit. For example, pins 7 and 2 not INPUT and the
				// rest INPUT gives 0x80 | 0x04 = 0x84 (132).
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				// The per-pin call still runs when P5cDlZ9rde is zero, so the single pin direction
				// is passed on even when the packed byte is not rebuilt. Convert.ToInt32 on the
				// enum gives its underlying numeric value.
				P9ALpVrAI(2, Convert.ToInt32(tUDXeOtkmG));
			}
			catch (Exception ex)
			{
				// The exception is swallowed and the string result is discarded. A failing driver
				// call therefore leaves the stored field holding the new value with no error
				// reaching the caller.
				ex.ToString();
			}
		}
		get
		{
			return tUDXeOtkmG;
		}
	 }
	/// <summary>
    /// Class property PORTBDIR3 get and set
    /// </summary>
	public PORTDIRS PORTBDIR3
	{
		set
		{
			try
			{
				ztNXlcxlL3 = value;
				// Pin 3 sits at bit 3 (value 8) of the rebuilt port B byte. The other pins keep
				// their stored directions.
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				P9ALpVrAI(3, Convert.ToInt32(ztNXlcxlL3));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return ztNXlcxlL3;
		}
	 }
	/// <summary>
    /// Class property PORTBDIR4 get and set
    /// </summary>
	public PORTDIRS PORTBDIR4
	{
		set
		{
			try
			{
				LTsXZGftDU = value;
				// Pin 4 sits at bit 4 (value 16) of the rebuilt port B byte.
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				P9ALpVrAI(4, Convert.ToInt32(LTsXZGftDU));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return LTsXZGftDU;
		}
	 }
	/// <summary>
    /// Class property PORTBDIR5 get and set
    /// </summary>
	public PORTDIRS PORTBDIR5
	{
		set
		{
			try
			{
				odxXKegdQp = value;
				// Pin 5 sits at bit 5 (value 32) of the rebuilt port B byte.
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				P9ALpVrAI(5, Convert.ToInt32(odxXKegdQp));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return odxXKegdQp;
		}
	 }
	/// <summary>
    /// Class property PORTBDIR6 get and set
    /// </summary>
	public PORTDIRS PORTBDIR6
	{
		set
		{
			try
			{
				ivSXYd2xre = value;
				// Pin 6 sits at bit 6 (value 64) of the rebuilt port B byte.
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				P9ALpVrAI(6, Convert.ToInt32(ivSXYd2xre));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return ivSXYd2xre;
		}
	 }
	/// <summary>
    /// Class property PORTBDIR7 get and set
    /// </summary>
	public PORTDIRS PORTBDIR7
	{
		set
		{
			try
			{
				vDLX1dB9xC = value;
				// Pin 7 is the high bit (value 128), so a port with every pin not INPUT packs to
				// 0xFF (255).
				if (P5cDlZ9rde != 0)
					PORTBDIRS = (((vDLX1dB9xC == PORTDIRS.INPUT) ? 0:1) << 7)|(((ivSXYd2xre == PORTDIRS.INPUT) ? 0:1) << 6)|(((odxXKegdQp == PORTDIRS.INPUT) ? 0:1) << 5)|(((LTsXZGftDU == PORTDIRS.INPUT) ? 0:1) << 4)|(((ztNXlcxlL3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((tUDXeOtkmG == PORTDIRS.INPUT) ? 0:1) << 2)|(((T3cX9PeIBu == PORTDIRS.INPUT) ? 0:1) << 1)|(((s8xXFSHydo == PORTDIRS.INPUT) ? 0:1) << 0);
				P9ALpVrAI(7, Convert.ToInt32(vDLX1dB9xC));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return vDLX1dB9xC;
		}
	 }
	/// <summary>
    /// Class property PORTBDATAS get and set
    /// </summary>
	public int PORTBDATAS
	{
		set
		{
			try
			{
				// The whole int is handed on unchanged, with no masking to eight bits here.
				Ysl97n83t(value);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			int TestFunction = 0;
			try
			{
				// If the read throws, the getter returns 0. A driver failure then cannot be told
				// apart from a port with every bit clear.
				TestFunction = uNblZDPLb();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA0 get and set
    /// </summary>
	public bool PORTBDATA0
	{
		set
		{
			try
			{
				// A bool converts to 1 for true and 0 for false before being sent for pin 0.
				x0mFIEPPm(0, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				// Any nonzero value read back for the pin counts as true. Because of the default
				// above, a failed read gives false.
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(0));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA1 get and set
    /// </summary>
	public bool PORTBDATA1
	{
		set
		{
			try
			{
				x0mFIEPPm(1, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(1));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA2 get and set
    /// </summary>
	public bool PORTBDATA2
	{
		set
		{
			try
			{
				x0mFIEPPm(2, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(2));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA3 get and set
    /// </summary>
	public bool PORTBDATA3
	{
		set
		{
			try
			{
				x0mFIEPPm(3, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(3));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA4 get and set
    /// </summary>
	public bool PORTBDATA4
	{
		set
		{
			try
			{
				x0mFIEPPm(4, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(4));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA5 get and set
    /// </summary>
	public bool PORTBDATA5
	{
		set
		{
			try
			{
				x0mFIEPPm(5, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(5));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA6 get and set
    /// </summary>
	public bool PORTBDATA6
	{
		set
		{
			try
			{
				x0mFIEPPm(6, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(6));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
    /// Class property PORTBDATA7 get and set
    /// </summary>
	public bool PORTBDATA7
	{
		set
		{
			try
			{
				x0mFIEPPm(7, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool TestFunction = false;
			try
			{
				TestFunction = System.Convert.ToBoolean(PEgeATdjs(7));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return TestFunction;
		}
	 }
	/// <summary>
	/// Class property PORTCDIRS get and set
	/// </summary>
	public int PORTCDIRS
	{
		set
		{
			try
			{
				// The cached value is updated before the driver call. If the call throws, the
				// getter still reports the new value.
				PP2Xz18Suq = value;
				qr5KOg9TO(value);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			// This returns the last value set, not a fresh read from hardware.
			return PP2Xz18Suq;
		}
	 }
		
	/// <summary>
    /// Class property PORTCDIR0 get and set
    /// </summary>
	public PORTDIRS PORTCDIR0
	{
		set
		{
			try
			{
				n5BpEgH9Su = value;
				// Port C is packed the same way as port B, with pin 0 in bit 0 and pin 7 in bit 7.
				// Assigning through the PORTCDIRS property also stores the byte and passes it to
				// qR5KOg9TO, so the whole-port call comes before the per-pin call.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				// The pin index passed here must match the bit position used in the packed byte
				// above.
				oR0ZTSiEd(0, System.Convert.ToInt32(n5BpEgH9Su));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return n5BpEgH9Su;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR1 get and set
    /// </summary>
	public PORTDIRS PORTCDIR1
	{
		set
		{
			try
			{
				mK9pD6Y0cQ = value;
				// Pin 1 sits at bit 1 (value 2) of the rebuilt port C byte.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(1, System.Convert.ToInt32(mK9pD6Y0cQ));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return mK9pD6Y0cQ;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR2 get and set
    /// </summary>
	public PORTDIRS PORTCDIR2
	{
		set
		{
			try
			{
				J3apXORmyw = value;
				// Pin 2 sits at bit 2 (value 4) of the rebuilt port C byte.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(2, System.Convert.ToInt32(J3apXORmyw));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return J3apXORmyw;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR3 get and set
    /// </summary>
	public PORTDIRS PORTCDIR3
	{
		set
		{
			try
			{
				dtMppjESgq = value;
				// Pin 3 sits at bit 3 (value 8) of the rebuilt port C byte.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(3, System.Convert.ToInt32(dtMppjESgq));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return dtMppjESgq;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR4 get and set
    /// </summary>
	public PORTDIRS PORTCDIR4
	{
		set
		{
			try
			{
				qYWp7vwUeo = value;
				// Pin 4 sits at bit 4 (value 16) of the rebuilt port C byte.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(4, System.Convert.ToInt32(qYWp7vwUeo));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return qYWp7vwUeo;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR5 get and set
    /// </summary>
	public PORTDIRS PORTCDIR5
	{
		set
		{
			try
			{
				Sl1ph2rrmX = value;
				// Pin 5 sits at bit 5 (value 32) of the rebuilt port C byte.
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(5, System.Convert.ToInt32(Sl1ph2rrmX));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return Sl1ph2rrmX;
		}
	 }
	/// <summary>
    /// Class property PORTCDIR6 get and set
    /// </summary>
	public PORTDIRS PORTCDIR6
	{
		set
		{
			try
			{
				N6NpBv70Rr = value;
				// Pin 6 sits at bit 6 (value 64) of the rebuilt port C byte. For example, only pin
				// 6 not INPUT packs to 0x40 (64).
				if (P5cDlZ9rde != 0)
					PORTCDIRS = (((TKHpI2yoxD == PORTDIRS.INPUT) ? 0:1) << 7)|(((N6NpBv70Rr == PORTDIRS.INPUT) ? 0:1) << 6)|(((Sl1ph2rrmX == PORTDIRS.INPUT) ? 0:1) << 5)|(((qYWp7vwUeo == PORTDIRS.INPUT) ? 0:1) << 4)|(((dtMppjESgq == PORTDIRS.INPUT) ? 0:1) << 3)|(((J3apXORmyw == PORTDIRS.INPUT) ? 0:1) << 2)|(((mK9pD6Y0cQ == PORTDIRS.INPUT) ? 0:1) << 1)|(((n5BpEgH9Su == PORTDIRS.INPUT) ? 0:1) << 0);
				oR0ZTSiEd(6, System.Convert.ToInt32(N6NpBv70Rr));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return N6NpBv70Rr;
		}
	 }
	}
}
