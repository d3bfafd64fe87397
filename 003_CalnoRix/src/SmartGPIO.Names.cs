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
		private static Control NewPortControl()
		{
			Control dest = new Control();
			dest.CreateControl();
			return dest;
		}

		// While nonzero, setting one pin's direction rebuilds and sends the whole port's byte;
		// nothing in this build sets it.
		private byte ioMode;
		// Watch stop flags, one per port.
		private bool portAStop, portBStop, portCStop, portDStop, portEStop, portFStop, portGStop, portHStop;

		// Port A
		private bool PortARevThrEnable { get { return portAThread != null && portAThread.IsAlive; } }

		// Port B
		private bool PortBRevThrEnable { get { return portBThread != null && portBThread.IsAlive; } }

		// Port C

		// Port D

		// Port E

		// Port F

		// Port G

		// Port H
	}
}
