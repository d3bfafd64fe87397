using System.Runtime.InteropServices;

namespace CalnoRix
{
    /// <summary>
    /// The board's digital-input switch mode, as the IEC-266 driver reports it.
    /// </summary>
    internal class IO_MODE
    {
        public enum SWMode
        {
            OFF = 0,
            DOWN_FALLING = 1
        }

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        public static extern SWMode GetDISWMode();
    }
}
