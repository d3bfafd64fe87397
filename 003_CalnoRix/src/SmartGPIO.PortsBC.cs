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
				portBDir2 = value;
				// Only when ioMode is nonzero is the packed port B direction byte rebuilt from
				// all eight pin fields. Each pin gives 1 for any value other than INPUT and 0 for
				// INPUT, with pin 7 in the high bit. For example, pins 7 and 2 not INPUT and the
				// rest INPUT gives 0x80 | 0x04 = 0x84 (132).
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				// The per-pin call still runs when ioMode is zero, so the single pin direction
				// is passed on even when the packed byte is not rebuilt. Convert.ToInt32 on the
				// enum gives its underlying numeric value.
				SetPortBBitCfg(2, Convert.ToInt32(portBDir2));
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
			return portBDir2;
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
				portBDir3 = value;
				// Pin 3 sits at bit 3 (value 8) of the rebuilt port B byte. The other pins keep
				// their stored directions.
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortBBitCfg(3, Convert.ToInt32(portBDir3));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portBDir3;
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
				portBDir4 = value;
				// Pin 4 sits at bit 4 (value 16) of the rebuilt port B byte.
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortBBitCfg(4, Convert.ToInt32(portBDir4));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portBDir4;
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
				portBDir5 = value;
				// Pin 5 sits at bit 5 (value 32) of the rebuilt port B byte.
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortBBitCfg(5, Convert.ToInt32(portBDir5));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portBDir5;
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
				portBDir6 = value;
				// Pin 6 sits at bit 6 (value 64) of the rebuilt port B byte.
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortBBitCfg(6, Convert.ToInt32(portBDir6));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portBDir6;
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
				portBDir7 = value;
				// Pin 7 is the high bit (value 128), so a port with every pin not INPUT packs to
				// 0xFF (255).
				if (ioMode != 0)
					PORTBDIRS = (((portBDir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portBDir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portBDir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portBDir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portBDir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portBDir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portBDir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portBDir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortBBitCfg(7, Convert.ToInt32(portBDir7));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portBDir7;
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
				SetPortBData(value);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			int result = 0;
			try
			{
				// If the read throws, the getter returns 0. A driver failure then cannot be told
				// apart from a port with every bit clear.
				result = GetPortBData();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(0, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				// Any nonzero value read back for the pin counts as true. Because of the default
				// above, a failed read gives false.
				result = System.Convert.ToBoolean(GetPortBBit(0));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(1, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(1));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(2, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(2));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(3, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(3));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(4, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(4));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(5, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(5));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(6, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(6));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				SetPortBBit(7, System.Convert.ToInt32(value));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			bool result = false;
			try
			{
				result = System.Convert.ToBoolean(GetPortBBit(7));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
			return result;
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
				portCdirs = value;
				SetPortCCfg(value);
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			// This returns the last value set, not a fresh read from hardware.
			return portCdirs;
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
				portCdir0 = value;
				// Port C is packed the same way as port B, with pin 0 in bit 0 and pin 7 in bit 7.
				// Assigning through the PORTCDIRS property also stores the byte and passes it to
				// SetPortCCfg, so the whole-port call comes before the per-pin call.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				// The pin index passed here must match the bit position used in the packed byte
				// above.
				SetPortCBitCfg(0, System.Convert.ToInt32(portCdir0));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir0;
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
				portCdir1 = value;
				// Pin 1 sits at bit 1 (value 2) of the rebuilt port C byte.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(1, System.Convert.ToInt32(portCdir1));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir1;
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
				portCdir2 = value;
				// Pin 2 sits at bit 2 (value 4) of the rebuilt port C byte.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(2, System.Convert.ToInt32(portCdir2));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir2;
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
				portCdir3 = value;
				// Pin 3 sits at bit 3 (value 8) of the rebuilt port C byte.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(3, System.Convert.ToInt32(portCdir3));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir3;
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
				portCdir4 = value;
				// Pin 4 sits at bit 4 (value 16) of the rebuilt port C byte.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(4, System.Convert.ToInt32(portCdir4));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir4;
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
				portCdir5 = value;
				// Pin 5 sits at bit 5 (value 32) of the rebuilt port C byte.
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(5, System.Convert.ToInt32(portCdir5));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir5;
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
				portCdir6 = value;
				// Pin 6 sits at bit 6 (value 64) of the rebuilt port C byte. For example, only pin
				// 6 not INPUT packs to 0x40 (64).
				if (ioMode != 0)
					PORTCDIRS = (((portCdir7 == PORTDIRS.INPUT) ? 0:1) << 7)|(((portCdir6 == PORTDIRS.INPUT) ? 0:1) << 6)|(((portCdir5 == PORTDIRS.INPUT) ? 0:1) << 5)|(((portCdir4 == PORTDIRS.INPUT) ? 0:1) << 4)|(((portCdir3 == PORTDIRS.INPUT) ? 0:1) << 3)|(((portCdir2 == PORTDIRS.INPUT) ? 0:1) << 2)|(((portCdir1 == PORTDIRS.INPUT) ? 0:1) << 1)|(((portCdir0 == PORTDIRS.INPUT) ? 0:1) << 0);
				SetPortCBitCfg(6, System.Convert.ToInt32(portCdir6));
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		get
		{
			return portCdir6;
		}
	 }
	}
}
