using Hardware;

namespace SmartLicense
{
    /// <summary>
    /// UART licence: 0 means licensed, which holds only when DeviceDetector finds the module.
    /// </summary>
    internal class LicenseChecker
    {
        public static int CheckUART()
        {
            if (DeviceDetector.GetDeviceState() == DeviceDetector.DeviceState.Installed)
            {
                return 0;
            }
            return 1;
        }
    }
}
