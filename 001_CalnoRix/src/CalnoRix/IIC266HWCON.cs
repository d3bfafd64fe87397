using Hardware;

namespace CalnoRix
{
    /// <summary>
    /// Opens the IEC-266 hardware port: the driver library is released by DeviceDetector, so the
    /// port opens only when the module is detected.
    /// </summary>
    internal class IIC266HWCON
    {
        public enum enuPORT_ERROR
        {
            NOERROR = 0,
            OPENFAIL = 1
        }

        public static enuPORT_ERROR icOPENPORT()
        {
            return DeviceDetector.GetDeviceState() == DeviceDetector.DeviceState.Installed ? enuPORT_ERROR.NOERROR : enuPORT_ERROR.OPENFAIL;
        }
    }
}
