/*
 * Wraps four hardware input counters, exposed as the nested classes CInputCounterB1,
 * CInputCounterB2, CInputCounterA1 and CInputCounterA2, and each class calls its own set of entry
 * points in a native library through P/Invoke. The component constructor reads an error code once,
 * turns it into an INSTALLCODE and gives the same code to all four counters, and each counter
 * initializes its native side as soon as it is built. Each counter keeps its own port mode, data
 * width and init speed. Setting PortMode to anything other than NotUsed re-initializes the counter
 * and sends the mode, and most reads and resets do nothing until then. Counter reads choose the
 * 32- or 64-bit native call from the stored data width and report a failed read with
 * CheckSumErrorException.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalnoRix
{
	public partial class SmartInputCounter : System.ComponentModel.Component
	{
		/// <summary>
		/// Builds the four counters before InitializeComponent runs. Each counter constructor calls
		/// its native Initialize immediately, so the native library is loaded as soon as this
		/// component is created.
		/// </summary>
		public SmartInputCounter()
		{
			// ERRORCODES.NONE maps to INSTALLCODE.SUCCESS (3). Any other error code is cast into
			// INSTALLCODE by its underlying number, and the counters compare the result only
			// against SUCCESS.
			ERRORCODES errorCode = SmartDynmcs.GetErrorCode();
			INSTALLCODE installCode = (errorCode == ERRORCODES.NONE) ? INSTALLCODE.SUCCESS : (INSTALLCODE)errorCode;
			// All four counters receive this one code and store it. It is never read again from
			// SmartDynmcs afterwards.
			inputCounterB1 = new CInputCounterB1(installCode);
			inputCounterB2 = new CInputCounterB2(installCode);
			inputCounterA1 = new CInputCounterA1(installCode);
			inputCounterA2 = new CInputCounterA2(installCode);
			InitializeComponent();
		}

		/// <summary>
		/// Returns the instance built in the constructor. Nothing replaces that instance, so
		/// settings such as PortMode and CounterDataWidth persist between reads of this property;
		/// the same holds for the three properties below.
		/// </summary>
		public SmartInputCounter.CInputCounterB1 InputCounterB1
		{
			get
			{
				return inputCounterB1;
			}
		}

		public SmartInputCounter.CInputCounterB2 InputCounterB2
		{
			get
			{
				return inputCounterB2;
			}
		}

		public SmartInputCounter.CInputCounterA1 InputCounterA1
		{
			get
			{
				return inputCounterA1;
			}
		}

		public SmartInputCounter.CInputCounterA2 InputCounterA2
		{
			get
			{
				return inputCounterA2;
			}
		}

		/// <summary>
		/// Exception for Check Sum Error
		/// </summary>
		public class CheckSumErrorException : Exception
		{
			/// <summary>
			/// Thrown by the CounterPin1 and CounterPin2 getters when the native read returns
			/// false. The EncoderCounterCh1 getters throw it too, but they catch it themselves.
			/// </summary>
			public CheckSumErrorException() : base()
			{
			}

			public CheckSumErrorException(string message) : base(message)
			{
			}

			public CheckSumErrorException(string message, Exception inner) : base(message, inner)
			{
			}
		}

		/// <summary>
		/// Installation Code
		/// </summary>
		 public enum INSTALLCODE : byte
		{
			/// <summary>
			/// DLL Install Success
			/// </summary>
			SUCCESS = 3,
			/// <summary>
			/// DLL Install Error
			/// </summary>
			DLLINSTALLERROR = 1,
			/// <summary>
			/// Certify Error
			/// </summary>
			CERTIFYERROR = 2,
		}

		/// <summary>
		/// The values 1 and 2 are passed as ints to the native SetCounterDataWidth call. The
		/// counter getters use the 32-bit read for _32BIT and the 64-bit read for any other value.
		/// </summary>
		public enum DATAWIDTH : int
		{
			_32BIT = 1,
			_64BIT = 2
		}

		/// <summary>
		/// Used (1) and NotUsed (2) are compared by the gates in every counter class. Only a mode
		/// other than NotUsed is ever passed to the native SetMode call.
		/// </summary>
		public enum PORTMODES : int
		{
			Used = 1,
			NotUsed = 2
		}

		/// <summary>
		/// Holds the managed state for one counter block and forwards each operation to the
		/// InputCounterB1_* entry points. Pins 1 and 2 are the counter inputs and channel 1 is the
		/// encoder.
		/// </summary>
		public class CInputCounterB1
		{
			#region Imported DLL function

			/// <summary>
			/// With SetLastError set, a caller can read the native error code with
			/// Marshal.GetLastWin32Error right after any of these calls.
			/// </summary>
			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_Initial(int speed);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB1_Firmware();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_SetMode(int mode);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB1_GetMode();

			/// <summary>
			/// The bool result reports whether the read succeeded. The count itself comes back
			/// through the ref argument.
			/// </summary>
			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_ReadCounter32(int pin, ref uint value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_ReadCounter64(int pin, ref ulong value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB1_ResetCounter(int pin);

			/// <summary>
			/// The second argument is 1 to pause and 0 to run, as the Pause and Run methods below
			/// pass it.
			/// </summary>
			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB1_PauseCounter(int pin, int pause);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB1_ReadPinStatus(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_ReadEncoderCounter(int channel, ref int value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB1_ResetEncoderCounter(int channel);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB1_SetCounterDataWidth(int width);

			#endregion
			/// <summary>
			/// The counter getters check this value, and anything but SUCCESS makes them return 0
			/// without calling native code.
			/// </summary>
			INSTALLCODE installCode;
			/// <summary>
			/// Holds the last speed given to Initialize. The PortMode setter reuses it, so a custom
			/// speed is kept across a mode change.
			/// </summary>
			int iSpeedInit;

			/// <summary>
			/// Starts as NotUsed. While it is NotUsed, most members skip native calls and return 0
			/// or false.
			/// </summary>
			private PORTMODES portmode;
			/// <summary>
			/// Selects which native read the counter getters use. Only the CounterDataWidth setter
			/// changes it after construction.
			/// </summary>
			private DATAWIDTH datawidth;	//1->32bit,  2->64bit

			public PORTMODES PortMode
			{
				// While the mode is NotUsed, the cached value is returned with no native call.
				// Otherwise the native mode is read, cast and written back into the cache, so a
				// native value outside 1 and 2 is kept as a bare number. If the native call
				// throws, the cache keeps its old value.
				get
				{
					try
					{
						if (portmode == PORTMODES.NotUsed)
						{
							portmode = PORTMODES.NotUsed;
						}
						else
						{
							portmode = (PORTMODES)InputCounterB1_GetMode();
						}
					}
					catch
					{
					}

					return portmode;
				}

				// Stores the value first. For any mode other than NotUsed, it re-initializes with
				// iSpeedInit and only then sends the mode, so the mode reaches a freshly
				// initialized native side. Setting NotUsed sends nothing and only stops later
				// native calls. Exceptions, such as a DllNotFoundException, are caught and
				// ignored.
				set
				{
					
					try
					{
						portmode = value;

						if (portmode != PORTMODES.NotUsed)
						{
							this.Initialize(iSpeedInit);
						}

						if (portmode != PORTMODES.NotUsed)
						{
							InputCounterB1_SetMode((int)portmode);
						}
					}
					catch
					{
					}
				}
			}

			public DATAWIDTH CounterDataWidth
			{
				get
				{
					return datawidth;
				}

				// The field changes even when the native call fails. While the port is NotUsed,
				// the width is only stored, so the getter reports the stored value rather than one
				// read from hardware.
				set
				{
					try
					{
						datawidth = value;

						// Any value other than _32BIT sends _64BIT. For example, a cast value of
						// (DATAWIDTH)5 takes the 64-bit branch.
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterB1_SetCounterDataWidth((int)DATAWIDTH._32BIT))
								{
									// This message box is the only failure signal; the setter
									// neither throws nor restores the previous width.
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
						else
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterB1_SetCounterDataWidth((int)DATAWIDTH._64BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
					}
					catch
					{
					}
				}
			}

			/// <summary>
			/// The defaults are speed 10, mode NotUsed and 32-bit width. Initialize() runs even
			/// when installCode is not SUCCESS, and its bool result is discarded.
			/// </summary>
			public CInputCounterB1(INSTALLCODE InstallCode)
			{
				iSpeedInit = 10;
				installCode = InstallCode;
				portmode = PORTMODES.NotUsed;
				datawidth = DATAWIDTH._32BIT;
				this.Initialize();
			}

			/// <summary>
			/// Resets the stored speed to 10 before initializing, so a later PortMode set uses 10
			/// rather than any speed given earlier to Initialize(int).
			/// </summary>
			public bool Initialize()
			{
				iSpeedInit = 10;
				return InputCounterB1_Initial(iSpeedInit);
			}

			/// <summary>
			/// Stores the speed before the native call, so the speed is remembered even if the
			/// native init returns false.
			/// </summary>
			public bool Initialize(int iSpeed)
			{
				this.iSpeedInit = iSpeed;
				return InputCounterB1_Initial(iSpeed);
			}

			/// <summary>
			/// Returns 0 while the mode is NotUsed, without touching native code.
			/// </summary>
			public int GetFirmwareVersion()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					return InputCounterB1_Firmware();
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// Resets are ignored while the mode is NotUsed.
			/// </summary>
			public void ResetCounterPin1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB1_ResetCounter(1);
				}
			}

			public void ResetCounterPin2()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB1_ResetCounter(2);
				}
			}

			public void ResetEncoderCounterCh1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB1_ResetEncoderCounter(1);
				}
			}

			/// <summary>
			/// Unlike the reset methods, the pause and run methods call native code in every port
			/// mode.
			/// </summary>
			public void PauseCounterPin1()
			{
				InputCounterB1_PauseCounter(1,1);
			}

			public void RunCounterPin1()
			{
				InputCounterB1_PauseCounter(1,0);
			}

			public void PauseCounterPin2()
			{
				InputCounterB1_PauseCounter(2,1);
			}

			public void RunCounterPin2()
			{
				InputCounterB1_PauseCounter(2,0);
			}

			/// <summary>
			/// Returns true only when the mode is Used and the native pin status is exactly 1. Any
			/// other status, a port that is not Used, or an exception gives false.
			/// </summary>
			public bool StatusCounterPin1
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB1_ReadPinStatus(1) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			public bool StatusCounterPin2
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB1_ReadPinStatus(2) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			/// <summary>
			/// Returns 0 when installation did not succeed or the mode is not Used. In 32-bit mode
			/// the uint result widens to ulong unchanged, so 4294967295 stays 4294967295; in 64-bit
			/// mode the full value is returned. A false native result throws
			/// CheckSumErrorException, which this getter does not catch.
			/// </summary>
			public ulong CounterPin1
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					// The install check comes before the mode check, so a failed install never
					// reaches a native read.
					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterB1_ReadCounter32(1,ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterB1_ReadCounter64(1, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}


			/// <summary>
			/// Follows the same rules as CounterPin1, for pin 2.
			/// </summary>
			public ulong CounterPin2
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterB1_ReadCounter32(2, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterB1_ReadCounter64(2, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}

			/// <summary>
			/// The native int widens to long with its sign kept, so -5 stays -5. When the mode is
			/// not Used, iValue keeps its initial value, so the result is 0.
			/// </summary>
			public long EncoderCounterCh1
			{
				get
				{
					long iCount = 0;
					try
					{
						int iValue = 0;
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB1_ReadEncoderCounter(1, ref iValue))
							{
								iCount = iValue;
							}
							else
							{
								// The catch just below takes this exception, so a failed encoder
								// read reaches the caller as 0, the same result as a port that is
								// not Used.
								throw (new CheckSumErrorException("Encoder Counter CheckSum Error"));
							}
						}
						else
						{
							iCount = iValue;
						}
					}
					catch
					{
						iCount = 0;
					}

					return iCount;
				}
			}
		}

		/// <summary>
		/// Same layout and rules as CInputCounterB1, but every call goes to the InputCounterB2_*
		/// entry points. The class keeps its own mode, width and speed.
		/// </summary>
		public class CInputCounterB2
		{
			#region Imported DLL function

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_Initial(int speed);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB2_Firmware();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_SetMode(int mode);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB2_GetMode();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_ReadCounter32(int pin, ref uint value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_ReadCounter64(int pin, ref ulong value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB2_ResetCounter(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB2_PauseCounter(int pin, int pause);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterB2_ReadPinStatus(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_ReadEncoderCounter(int channel, ref int value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterB2_ResetEncoderCounter(int channel);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterB2_SetCounterDataWidth(int width);

			#endregion
			/// <summary>
			/// Holds the code passed in by the component constructor; all four counter objects hold
			/// the same value.
			/// </summary>
			INSTALLCODE installCode;
			int iSpeedInit;

			private PORTMODES portmode;
			private DATAWIDTH datawidth;	//1->32bit,  2->64bit

			public PORTMODES PortMode
			{
				// Reading this property can replace the cached mode with the one the native side
				// reports, and that new value then drives every later gate in this class.
				get
				{
					try
					{
						if (portmode == PORTMODES.NotUsed)
						{
							portmode = PORTMODES.NotUsed;
						}
						else
						{
							portmode = (PORTMODES)InputCounterB2_GetMode();
						}
					}
					catch
					{
					}

					return portmode;
				}

				set
				{
					
					try
					{
						portmode = value;

						if (portmode != PORTMODES.NotUsed)
						{
							// Uses the speed from the last Initialize call. Right after
							// construction, that speed is 10.
							this.Initialize(iSpeedInit);
						}

						if (portmode != PORTMODES.NotUsed)
						{
							InputCounterB2_SetMode((int)portmode);
						}
					}
					catch
					{
					}
				}
			}

			public DATAWIDTH CounterDataWidth
			{
				get
				{
					return datawidth;
				}

				set
				{
					try
					{
						datawidth = value;

						if (datawidth == DATAWIDTH._32BIT)
						{
							if (portmode != PORTMODES.NotUsed)
							{
								// Only the native result is checked here; datawidth already holds
								// the new value from the assignment above.
								if (!InputCounterB2_SetCounterDataWidth((int)DATAWIDTH._32BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
						else
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterB2_SetCounterDataWidth((int)DATAWIDTH._64BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
					}
					catch
					{
					}
				}
			}

			public CInputCounterB2(INSTALLCODE InstallCode)
			{
				iSpeedInit = 10;
				installCode = InstallCode;
				portmode = PORTMODES.NotUsed;
				datawidth = DATAWIDTH._32BIT;
				// Runs during SmartInputCounter construction, before InitializeComponent.
				this.Initialize();
			}

			public bool Initialize()
			{
				iSpeedInit = 10;
				return InputCounterB2_Initial(iSpeedInit);
			}

			public bool Initialize(int iSpeed)
			{
				this.iSpeedInit = iSpeed;
				return InputCounterB2_Initial(iSpeed);
			}

			public int GetFirmwareVersion()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					return InputCounterB2_Firmware();
				}
				else
				{
					return 0;
				}
			}

			public void ResetCounterPin1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB2_ResetCounter(1);
				}
			}

			public void ResetCounterPin2()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB2_ResetCounter(2);
				}
			}

			public void ResetEncoderCounterCh1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterB2_ResetEncoderCounter(1);
				}
			}

			/// <summary>
			/// The pin number comes first, followed by 1 to pause.
			/// </summary>
			public void PauseCounterPin1()
			{
				InputCounterB2_PauseCounter(1,1);
			}

			public void RunCounterPin1()
			{
				InputCounterB2_PauseCounter(1,0);
			}

			public void PauseCounterPin2()
			{
				InputCounterB2_PauseCounter(2,1);
			}

			public void RunCounterPin2()
			{
				InputCounterB2_PauseCounter(2,0);
			}

			public bool StatusCounterPin1
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB2_ReadPinStatus(1) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			public bool StatusCounterPin2
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB2_ReadPinStatus(2) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			/// <summary>
			/// With installCode SUCCESS, mode Used and 64-bit width, a native value of 5000000000
			/// is returned as is. In 32-bit width the value can reach at most 4294967295.
			/// </summary>
			public ulong CounterPin1
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterB2_ReadCounter32(1, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterB2_ReadCounter64(1, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}


			public ulong CounterPin2
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterB2_ReadCounter32(2, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterB2_ReadCounter64(2, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}

			public long EncoderCounterCh1
			{
				get
				{
					long iCount = 0;
					try
					{
						int iValue = 0;
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterB2_ReadEncoderCounter(1, ref iValue))
							{
								iCount = iValue;
							}
							else
							{
								// The catch just below takes this exception, so callers never see
								// it from the encoder getter.
								throw (new CheckSumErrorException("Encoder Counter CheckSum Error"));
							}
						}
						else
						{
							iCount = iValue;
						}
					}
					catch
					{
						iCount = 0;
					}

					return iCount;
				}
			}
		}

		/// <summary>
		/// Same contract as the other counter classes, bound to the InputCounterA1_* entry points.
		/// </summary>
		public class CInputCounterA1
		{
			#region Imported DLL function

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_Initial(int speed);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA1_Firmware();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_SetMode(int mode);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA1_GetMode();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_ReadCounter32(int pin, ref uint value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_ReadCounter64(int pin, ref ulong value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA1_ResetCounter(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA1_PauseCounter(int pin, int pause);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA1_ReadPinStatus(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_ReadEncoderCounter(int channel, ref int value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA1_ResetEncoderCounter(int channel);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA1_SetCounterDataWidth(int width);

			#endregion
			/// <summary>
			/// Any value other than SUCCESS makes both counter getters return 0.
			/// </summary>
			INSTALLCODE installCode;
			int iSpeedInit;

			private PORTMODES portmode;
			private DATAWIDTH datawidth;	//1->32bit,  2->64bit

			public PORTMODES PortMode
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.NotUsed)
						{
							portmode = PORTMODES.NotUsed;
						}
						else
						{
							// The native result is cast straight into PORTMODES without any range
							// check.
							portmode = (PORTMODES)InputCounterA1_GetMode();
						}
					}
					catch
					{
					}

					return portmode;
				}

				set
				{
					
					try
					{
						portmode = value;

						if (portmode != PORTMODES.NotUsed)
						{
							this.Initialize(iSpeedInit);
						}

						if (portmode != PORTMODES.NotUsed)
						{
							InputCounterA1_SetMode((int)portmode);
						}
					}
					catch
					{
					}
				}
			}

			public DATAWIDTH CounterDataWidth
			{
				get
				{
					return datawidth;
				}

				set
				{
					try
					{
						datawidth = value;

						// For example, setting _32BIT while the mode is Used sends 1 to the native
						// side, and setting _64BIT sends 2.
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterA1_SetCounterDataWidth((int)DATAWIDTH._32BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
						else
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterA1_SetCounterDataWidth((int)DATAWIDTH._64BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
					}
					catch
					{
					}
				}
			}

			public CInputCounterA1(INSTALLCODE InstallCode)
			{
				iSpeedInit = 10;
				installCode = InstallCode;
				portmode = PORTMODES.NotUsed;
				datawidth = DATAWIDTH._32BIT;
				// The init result is ignored here; a later PortMode set initializes the counter
				// again.
				this.Initialize();
			}

			public bool Initialize()
			{
				iSpeedInit = 10;
				return InputCounterA1_Initial(iSpeedInit);
			}

			public bool Initialize(int iSpeed)
			{
				this.iSpeedInit = iSpeed;
				return InputCounterA1_Initial(iSpeed);
			}

			public int GetFirmwareVersion()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					return InputCounterA1_Firmware();
				}
				else
				{
					return 0;
				}
			}

			/// <summary>
			/// The reset is skipped while the mode is NotUsed, so the hardware count is left as it
			/// was.
			/// </summary>
			public void ResetCounterPin1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA1_ResetCounter(1);
				}
			}

			public void ResetCounterPin2()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA1_ResetCounter(2);
				}
			}

			public void ResetEncoderCounterCh1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA1_ResetEncoderCounter(1);
				}
			}

			public void PauseCounterPin1()
			{
				InputCounterA1_PauseCounter(1,1);
			}

			public void RunCounterPin1()
			{
				InputCounterA1_PauseCounter(1,0);
			}

			public void PauseCounterPin2()
			{
				InputCounterA1_PauseCounter(2,1);
			}

			public void RunCounterPin2()
			{
				InputCounterA1_PauseCounter(2,0);
			}

			/// <summary>
			/// The gate checks for Used exactly, so a cached mode that holds some other number from
			/// the native side also gives false.
			/// </summary>
			public bool StatusCounterPin1
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterA1_ReadPinStatus(1) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			public bool StatusCounterPin2
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterA1_ReadPinStatus(2) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

            public ulong CounterPin1
            {
                get
                {
                    uint iValue32 = 0;
                    ulong iValue64 = 0;

                    // When installation failed, the getter returns 0 before it looks at the mode
                    // or the width.
                    if (installCode != INSTALLCODE.SUCCESS)
                    {
                        return 0;
                    }

                    if (portmode == PORTMODES.Used)
                    {
                        if (datawidth == DATAWIDTH._32BIT)
                        {
                            if (InputCounterA1_ReadCounter32(1, ref iValue32))
                            {
                                return iValue32;
                            }
                            else
                            {
                                throw (new CheckSumErrorException("Counter CheckSum Error"));
                            }
                        }
                        else
                        {
                            if (InputCounterA1_ReadCounter64(1, ref iValue64))
                            {
                                return iValue64;
                            }
                            else
                            {
                                throw (new CheckSumErrorException("Counter CheckSum Error"));
                            }
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }


            public ulong CounterPin2
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterA1_ReadCounter32(2, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterA1_ReadCounter64(2, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}

			public long EncoderCounterCh1
			{
				get
				{
					long iCount = 0;
					try
					{
						int iValue = 0;
						if (portmode == PORTMODES.Used)
						{
							// True from the native call means iValue holds a valid count for
							// channel 1.
							if (InputCounterA1_ReadEncoderCounter(1, ref iValue))
							{
								iCount = iValue;
							}
							else
							{
								throw (new CheckSumErrorException("Encoder Counter CheckSum Error"));
							}
						}
						else
						{
							iCount = iValue;
						}
					}
					catch
					{
						iCount = 0;
					}

					return iCount;
				}
			}
		}

		/// <summary>
		/// Same contract as the other counter classes, bound to the InputCounterA2_* entry points,
		/// with its own independent state.
		/// </summary>
		public class CInputCounterA2
		{
			#region Imported DLL function

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_Initial(int speed);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA2_Firmware();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_SetMode(int mode);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA2_GetMode();

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_ReadCounter32(int pin, ref uint value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_ReadCounter64(int pin, ref ulong value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA2_ResetCounter(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA2_PauseCounter(int pin, int pause);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern int InputCounterA2_ReadPinStatus(int pin);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_ReadEncoderCounter(int channel, ref int value);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern void InputCounterA2_ResetEncoderCounter(int channel);

			[DllImport(@"\Windows\IEC667HWCON.dll", SetLastError = true)]
			static extern bool InputCounterA2_SetCounterDataWidth(int width);

			#endregion
			INSTALLCODE installCode;
			int iSpeedInit;

			private PORTMODES portmode;
			private DATAWIDTH datawidth;	//1->32bit,  2->64bit

			public PORTMODES PortMode
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.NotUsed)
						{
							portmode = PORTMODES.NotUsed;
						}
						else
						{
							// This call runs only after PortMode has been set to a mode other than
							// NotUsed.
							portmode = (PORTMODES)InputCounterA2_GetMode();
						}
					}
					catch
					{
					}

					return portmode;
				}

				set
				{
					
					try
					{
						portmode = value;

						// The native mode is not sent for NotUsed; only the cached field changes.
						if (portmode != PORTMODES.NotUsed)
						{
							this.Initialize(iSpeedInit);
						}

						if (portmode != PORTMODES.NotUsed)
						{
							InputCounterA2_SetMode((int)portmode);
						}
					}
					catch
					{
					}
				}
			}

			public DATAWIDTH CounterDataWidth
			{
				get
				{
					return datawidth;
				}

				set
				{
					try
					{
						datawidth = value;

						if (datawidth == DATAWIDTH._32BIT)
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterA2_SetCounterDataWidth((int)DATAWIDTH._32BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
						else
						{
							if (portmode != PORTMODES.NotUsed)
							{
								if (!InputCounterA2_SetCounterDataWidth((int)DATAWIDTH._64BIT))
								{
									System.Windows.Forms.MessageBox.Show("Counter Data Width Change Fail!!!");
								}
							}
						}
					}
					catch
					{
					}
				}
			}

			/// <summary>
			/// Like the other counters, this one starts as NotUsed and 32-bit, so its reads return
			/// 0 until PortMode is set to Used.
			/// </summary>
			public CInputCounterA2(INSTALLCODE InstallCode)
			{
				iSpeedInit = 10;
				installCode = InstallCode;
				portmode = PORTMODES.NotUsed;
				datawidth = DATAWIDTH._32BIT;
				this.Initialize();
			}

			public bool Initialize()
			{
				iSpeedInit = 10;
				return InputCounterA2_Initial(iSpeedInit);
			}

			public bool Initialize(int iSpeed)
			{
				this.iSpeedInit = iSpeed;
				return InputCounterA2_Initial(iSpeed);
			}

			public int GetFirmwareVersion()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					return InputCounterA2_Firmware();
				}
				else
				{
					return 0;
				}
			}

			public void ResetCounterPin1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA2_ResetCounter(1);
				}
			}

			public void ResetCounterPin2()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA2_ResetCounter(2);
				}
			}

			/// <summary>
			/// Only encoder channel 1 is reset, and the call is ignored while the mode is NotUsed.
			/// </summary>
			public void ResetEncoderCounterCh1()
			{
				if (portmode != PORTMODES.NotUsed)
				{
					InputCounterA2_ResetEncoderCounter(1);
				}
			}

			public void PauseCounterPin1()
			{
				InputCounterA2_PauseCounter(1,1);
			}

			public void RunCounterPin1()
			{
				InputCounterA2_PauseCounter(1,0);
			}

			public void PauseCounterPin2()
			{
				InputCounterA2_PauseCounter(2,1);
			}

			public void RunCounterPin2()
			{
				InputCounterA2_PauseCounter(2,0);
			}

			public bool StatusCounterPin1
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterA2_ReadPinStatus(1) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			public bool StatusCounterPin2
			{
				get
				{
					try
					{
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterA2_ReadPinStatus(2) == 1)
							{
								return true;
							}
						}

						return false;
					}
					catch
					{
						return false;
					}
				}
			}

			/// <summary>
			/// A false native read throws here, so a caller polling this property must catch
			/// CheckSumErrorException.
			/// </summary>
			public ulong CounterPin1
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterA2_ReadCounter32(1, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterA2_ReadCounter64(1, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}


			public ulong CounterPin2
			{
				get
				{
					uint iValue32 = 0;
					ulong iValue64 = 0;

					if (installCode != INSTALLCODE.SUCCESS)
					{
						return 0;
					}

					if (portmode == PORTMODES.Used)
					{
						if (datawidth == DATAWIDTH._32BIT)
						{
							if (InputCounterA2_ReadCounter32(2, ref iValue32))
							{
								return iValue32;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
						else
						{
							if (InputCounterA2_ReadCounter64(2, ref iValue64))
							{
								return iValue64;
							}
							else
							{
								throw (new CheckSumErrorException("Counter CheckSum Error"));
							}
						}
					}
					else
					{
						return 0;
					}
				}
			}

			public long EncoderCounterCh1
			{
				get
				{
					long iCount = 0;
					try
					{
						int iValue = 0;
						// A mode that is not Used skips the native read and leaves iValue at 0.
						if (portmode == PORTMODES.Used)
						{
							if (InputCounterA2_ReadEncoderCounter(1, ref iValue))
							{
								iCount = iValue;
							}
							else
							{
								throw (new CheckSumErrorException("Encoder Counter CheckSum Error"));
							}
						}
						else
						{
							iCount = iValue;
						}
					}
					catch
					{
						// Any exception in the block above, including the checksum exception,
						// results in 0.
						iCount = 0;
					}

					return iCount;
				}
			}
		}
	}
}
