/*
 * Exposes port H of the GPIO component as four per-line direction properties, one whole-port data
 * property and four per-line data properties, all forwarding to port H routines of the class.
 * Direction setters store the value first, rebuild a four-bit mask into PORTHDIRS when ioMode is
 * nonzero, then pass that line's direction as 0 or 1 to SetPortHBitCfg. Each setter and each data
 * getter catches and discards any exception, so a failed read returns 0 or false and a failed
 * write has no visible effect. Dispose stops every port watch whose thread is non-null before
 * releasing the contained components. The constructor gives each of the eight ports its own
 * control object and stop event.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace CalnoRix
{
	/// <summary>
	/// IEC-667 GPIO 
	/// </summary>
	public partial class SmartGPIO : Component
	{
		/// <summary>
		/// One callback shape per port, each taking that port's data word as an int.
		/// </summary>
		private delegate void PortADataCallback(int iPortDatas);
		private delegate void PortBDataCallback(int iPortDatas);
		private delegate void PortCDataCallback(int iPortDatas);
		private delegate void PortDDataCallback(int iPortDatas);
		private delegate void PortEDataCallback(int iPortDatas);
		private delegate void PortFDataCallback(int iPortDatas);
		private delegate void PortGDataCallback(int iPortDatas);
		private delegate void PortHDataCallback(int iPortDatas);
		/// <summary>
		/// The underlying values 0 and 1 are what the direction setters pass on and pack into the
		/// mask, with OUTPUT as the set bit.
		/// </summary>
		public enum PORTDIRS : byte { INPUT = 0, OUTPUT = 1};

		/// <summary>
		/// The getter returns only the stored field and reads nothing from hardware, so it shows
		/// the last value assigned here.
		/// </summary>
		public PORTDIRS PORTHDIR0
		{
			get
			{
				return this.m_PORTHDIR0;
			}
			set
			{
				try
				{
					this.m_PORTHDIR0 = value;
					// The combined mask is only refreshed while ioMode is nonzero; the
					// per-line call below runs either way.
					if (this.ioMode != 0)
					{
						this.PORTHDIRS = (this.m_PORTHDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.m_PORTHDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.m_PORTHDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.m_PORTHDIR0 == PORTDIRS.INPUT ? 0 : 1);
					}
					//(int iPortNum, int iValue)
					SetPortHBitCfg(0, Convert.ToInt32(this.m_PORTHDIR0));
				}
				catch (Exception e)
				{
					// The new direction is already stored in the field, so it stays there even
					// when the mask update or the line configuration throws.
					e.ToString();
				}
			}
		}

		public PORTDIRS PORTHDIR1
		{
			get
			{
				return this.m_PORTHDIR1;
			}
			set
			{
				try
				{
					this.m_PORTHDIR1 = value;
					if (this.ioMode != 0)
					{
						this.PORTHDIRS = (this.m_PORTHDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.m_PORTHDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.m_PORTHDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.m_PORTHDIR0 == PORTDIRS.INPUT ? 0 : 1);
					}
					// (int iPortNum, int iValue)
					SetPortHBitCfg(1, Convert.ToInt32(this.m_PORTHDIR1));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		public PORTDIRS PORTHDIR2
		{
			get
			{
				return this.m_PORTHDIR2;
			}
			set
			{
				try
				{
					this.m_PORTHDIR2 = value;
					if (this.ioMode != 0)
					{
						this.PORTHDIRS = (this.m_PORTHDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.m_PORTHDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.m_PORTHDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.m_PORTHDIR0 == PORTDIRS.INPUT ? 0 : 1);
					}
					// (int iPortNum, int iValue)
					SetPortHBitCfg(2, Convert.ToInt32(this.m_PORTHDIR2));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		public PORTDIRS PORTHDIR3
		{
			get
			{
				return this.m_PORTHDIR3;
			}
			set
			{
				try
				{
					this.m_PORTHDIR3 = value;
					if (this.ioMode != 0)
					{
						this.PORTHDIRS = (this.m_PORTHDIR3 == PORTDIRS.INPUT ? 0 : 1) << 3 | (this.m_PORTHDIR2 == PORTDIRS.INPUT ? 0 : 1) << 2 | (this.m_PORTHDIR1 == PORTDIRS.INPUT ? 0 : 1) << 1 | (this.m_PORTHDIR0 == PORTDIRS.INPUT ? 0 : 1);
					}
					//(int iPortNum, int iValue)
					SetPortHBitCfg(3, Convert.ToInt32(this.m_PORTHDIR3));

				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		/// <summary>
		/// Reading forwards GetPortHData and writing forwards SetPortHData. A failed read returns
		/// 0, which looks the same as all lines low.
		/// </summary>
		public int PORTHDATAS
		{
			get
			{
				int iRet = 0;
				try
				{
					iRet = SmartGPIO.GetPortHData();
				}
				catch (Exception e)
				{
					e.ToString();
				}

				return iRet;
			}
			set
			{
				try
				{
					SmartGPIO.SetPortHData(value);
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		/// <summary>
		/// A nonzero result from GetPortHBit reads as true, and a write sends 1 for true and 0 for
		/// false. On an exception the getter returns false.
		/// </summary>
		public bool PORTHDATA0
		{
			get
			{
				bool bRet = false;
				try
				{
					bRet = Convert.ToBoolean(SmartGPIO.GetPortHBit(0));
				}
				catch (Exception e)
				{
					e.ToString();
				}

				return bRet;
			}
			set
			{
				try
				{
					SmartGPIO.SetPortHBit(0, Convert.ToInt32(value));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		public bool PORTHDATA1
		{
			get
			{
				bool bRet = false;
				try
				{
					bRet = Convert.ToBoolean(SmartGPIO.GetPortHBit(1));
				}
				catch (Exception e)
				{
					e.ToString();
				}
				return bRet;
			}
			set
			{
				try
				{
					SmartGPIO.SetPortHBit(1, Convert.ToInt32(value));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		public bool PORTHDATA2
		{
			get
			{
				bool bRet = false;
				try
				{
					bRet = Convert.ToBoolean(SmartGPIO.GetPortHBit(2));
				}
				catch (Exception e)
				{
					e.ToString();
				}
				return bRet;

			}
			set
			{
				try
				{
					SmartGPIO.SetPortHBit(2, Convert.ToInt32(value));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		public bool PORTHDATA3
		{
			get
			{
				bool bRet = false;
				try
				{
					bRet = Convert.ToBoolean(SmartGPIO.GetPortHBit(3));
				}
				catch (Exception e)
				{
					e.ToString();
				}
				return bRet;

			}
			set
			{
				try
				{
					SmartGPIO.SetPortHBit(3, Convert.ToInt32(value));
				}
				catch (Exception e)
				{
					e.ToString();
				}
			}
		}

		/// <summary>
		/// Watch threads are stopped whether disposing is true or false, so this also runs when
		/// Component's finalizer calls Dispose(false). Only the components container is gated on
		/// disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (this.portAThread != null)
			{
				PortAWatchStop();
			}

			if (this.portBThread != null)
			{
				PortBWatchStop();
			}

			if (this.portCThread != null)
			{
				PortCWatchStop();
			}

			if (this.portDThread != null)
			{
				PortDWatchStop();
			}

			if (this.portEThread != null)
			{
				PortEWatchStop();
			}

			if (this.portFThread != null)
			{
				PortFWatchStop();
			}

			if (this.portGThread != null)
			{
				PortGWatchStop();
			}

			if (this.portHThread != null)
			{
				PortHWatchStop();
			}

			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{	return;}

		/// <summary>
		/// Each instance has its own auto-reset event per port, and its own Invoke target per port.
		/// </summary>
		public SmartGPIO()
		{
			InitializeComponent();
			portAControl = NewPortControl();
			portBControl = NewPortControl();
			portCControl = NewPortControl();
			portDControl = NewPortControl();
			portEControl = NewPortControl();
			portFControl = NewPortControl();
			portGControl = NewPortControl();
			portHControl = NewPortControl();
			// Each event starts unsignalled and resets itself after releasing a single waiter.
			portAStopped = new AutoResetEvent(false);
			portBStopped = new AutoResetEvent(false);
			portCStopped = new AutoResetEvent(false);
			portDStopped = new AutoResetEvent(false);
			portEStopped = new AutoResetEvent(false);
			portFStopped = new AutoResetEvent(false);
			portGStopped = new AutoResetEvent(false);
			portHStopped = new AutoResetEvent(false);
		}
	}
}
