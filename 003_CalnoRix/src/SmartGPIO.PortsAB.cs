/*
 * Exposes ports A and B of the component as properties. Direction properties cache their value in
 * fields and forward it through SetPortACfg, SetPortABitCfg, SetPortBCfg and SetPortBBitCfg. Data
 * properties keep no cache and call GetPortAData, SetPortAData, GetPortABit and SetPortABit on
 * every access. When the shared ioMode field is nonzero, per-pin direction setters rebuild the
 * whole port byte from the eight cached pin fields and route it through the port-wide property
 * before sending the single-pin setting. Every accessor catches any exception and discards it, so
 * callers never see a failure, and getters fall back to 0 or false.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CalnoRix
{
	public partial class SmartGPIO : Component
	{
		/// <summary>
		/// Direction byte for port A. The getter returns the cached field rather than reading
		/// anything back, so it shows the last value assigned even if SetPortACfg failed. Assigning
		/// here does not touch portADir0 to portADir7, so the per-pin getters can disagree with
		/// this value.
		/// </summary>
		public int PORTADIRS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADirs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					// The field is written before SetPortACfg runs, so if that call throws, the
					// cache already holds the new value and the exception is swallowed below.
					this.portADirs = value;
					SetPortACfg(this.portADirs);
				}
				catch (Exception ex)
				{
					// The string is discarded and the exception goes no further, so the setter
					// returns normally whatever SetPortACfg did.
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Direction of port A pin 0. The setter caches the value and may push the whole port byte.
		/// It then sends just this pin through SetPortABitCfg.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTADIR0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir0 = value;
					// The packed byte is built only from the eight cached per-pin fields, so it
					// replaces any byte assigned to PORTADIRS directly. Example: if pins 0 and 3
					// are not INPUT and the rest are, the byte is 1 | 1 << 3 = 9.
					if (this.ioMode != 0)
					{
						// With ioMode nonzero, the hardware gets two writes for one pin change.
						// First the whole byte goes out through PORTADIRS, then the single pin
						// goes out below. The packed byte turns any nonzero direction into 1.
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					// This call runs whether or not ioMode is zero. With ioMode zero it is the
					// only call made, and portADirs stays as it was. Convert.ToInt32 on the enum
					// gives its underlying value, so the direction is not reduced to 0 or 1 here
					// the way it is in the packed byte.
					SetPortABitCfg(0, Convert.ToInt32(this.portADir0));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Same sequence as PORTADIR0, with pin 1. Only the field and the bit index passed to
		/// SetPortABitCfg differ.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTADIR1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir1 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(1, Convert.ToInt32(this.portADir1));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Same sequence as PORTADIR0, with pin 2 and bit index 2.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTADIR2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir2 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(2, Convert.ToInt32(this.portADir2));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public SmartGPIO.PORTDIRS PORTADIR3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir3 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(3, Convert.ToInt32(this.portADir3));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public SmartGPIO.PORTDIRS PORTADIR4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir4;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir4 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(4, Convert.ToInt32(this.portADir4));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public SmartGPIO.PORTDIRS PORTADIR5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir5;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir5 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(5, Convert.ToInt32(this.portADir5));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public SmartGPIO.PORTDIRS PORTADIR6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir6;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir6 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(6, Convert.ToInt32(this.portADir6));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Pin 7 supplies the top bit of the packed byte. Since every shifted term is 0 or 1, the
		/// value sent through PORTADIRS stays within 0 to 255.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTADIR7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portADir7;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portADir7 = value;
					if (this.ioMode != 0)
					{
						this.PORTADIRS = ((this.portADir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portADir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portADir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portADir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portADir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portADir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portADir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portADir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					SetPortABitCfg(7, Convert.ToInt32(this.portADir7));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Data value for the whole of port A. Nothing is cached, so each get and set calls through
		/// directly.
		/// </summary>
		public int PORTADATAS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result = 0;
				try
				{
					// If GetPortAData throws, result keeps its initial 0. A failed read therefore
					// looks the same as a port that reads all zero.
					result = GetPortAData();
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortAData(value);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Data bit 0 of port A. Convert.ToBoolean maps any nonzero value from GetPortABit to true
		/// and 0 to false. A failing call also yields false through the default.
		/// </summary>
		public bool PORTADATA0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(0));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					// Convert.ToInt32 of a bool gives 1 for true and 0 for false, so SetPortABit
					// receives only 0 or 1 from this setter.
					SetPortABit(0, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Same read and write pattern as PORTADATA0, for bit 1.
		/// </summary>
		public bool PORTADATA1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(1));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(1, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public bool PORTADATA2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(2));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(2, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public bool PORTADATA3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(3));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(3, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public bool PORTADATA4
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(4));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(4, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public bool PORTADATA5
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(5));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(5, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public bool PORTADATA6
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(6));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(6, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Same pattern as PORTADATA0, for bit 7, the highest pin of port A.
		/// </summary>
		public bool PORTADATA7
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool result = false;
				try
				{
					result = Convert.ToBoolean(GetPortABit(7));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					SetPortABit(7, Convert.ToInt32(value));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Direction byte for port B. It is cached in portBDirs and forwarded through SetPortBCfg,
		/// and the per-pin portBDir fields are left untouched.
		/// </summary>
		public int PORTBDIRS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portBDirs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portBDirs = value;
					// This passes value instead of reading the field back. The two are equal
					// because the field was assigned just before.
					SetPortBCfg(value);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Direction of port B pin 0. It follows PORTADIR0 but uses the port B fields, PORTBDIRS
		/// and SetPortBBitCfg.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTBDIR0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portBDir0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portBDir0 = value;
					if (this.ioMode != 0)
					{
						// As on port A, the byte comes from the eight cached portBDir fields. For
						// example, if only pin 7 is not INPUT, the byte is 1 << 7 = 128, which
						// SetPortBCfg receives through PORTBDIRS.
						this.PORTBDIRS = ((this.portBDir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portBDir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portBDir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portBDir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portBDir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portBDir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portBDir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portBDir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					// This call is made even when ioMode is zero. It carries the unreduced enum
					// value for pin 0.
					SetPortBBitCfg(0, Convert.ToInt32(this.portBDir0));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		/// <summary>
		/// Pin 1 of port B follows the same steps as PORTBDIR0, with bit index 1.
		/// </summary>
		public SmartGPIO.PORTDIRS PORTBDIR1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.portBDir1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				try
				{
					this.portBDir1 = value;
					if (this.ioMode != 0)
					{
						this.PORTBDIRS = ((this.portBDir7 != PORTDIRS.INPUT ? 1 : 0) << 7 | (this.portBDir6 != PORTDIRS.INPUT ? 1 : 0) << 6 | (this.portBDir5 != PORTDIRS.INPUT ? 1 : 0) << 5 | (this.portBDir4 != PORTDIRS.INPUT ? 1 : 0) << 4 | (this.portBDir3 != PORTDIRS.INPUT ? 1 : 0) << 3 | (this.portBDir2 != PORTDIRS.INPUT ? 1 : 0) << 2 | (this.portBDir1 != PORTDIRS.INPUT ? 1 : 0) << 1 | (this.portBDir0 != PORTDIRS.INPUT ? 1 : 0));
					}
					// Sent after any port-wide write, so this pin setting is always the last call
					// made by the setter.
					SetPortBBitCfg(1, Convert.ToInt32(this.portBDir1));
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}
	}
}
