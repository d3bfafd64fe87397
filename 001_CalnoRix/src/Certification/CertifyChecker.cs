using Hardware;

namespace Certification
{
    /// <summary>
    /// Certifies the IEC-266 module: Success only when DeviceDetector finds it.
    /// </summary>
    internal class CertifyChecker
    {
        public enum CertifyResult
        {
            Success,
            Failed
        }

        public static CertifyResult Check()
        {
            return DeviceDetector.GetDeviceState() == DeviceDetector.DeviceState.Installed ? CertifyResult.Success : CertifyResult.Failed;
        }
    }
}
