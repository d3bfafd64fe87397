/*
 * Checks for the IEC-266 module by opening its driver and comparing the identifier it returns, and
 * on the first positive check writes an embedded byte array to HardwareLibraryPath. The Smart
 * components call GetDeviceState from their constructors. It runs IsDevicePresent every time, so a
 * missing driver shows a message box for each component created. Installed has the value 0, which
 * is why callers compare the state with 0.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Hardware
{
    /// <summary>
    /// 检测IEC-266硬件模组是否存在，并释放硬件控制库。
    /// </summary>
    internal class DeviceDetector
    {
        /// <summary>
        /// 硬件模组状态: Installed 表示模组可使用, NotInstalled 表示模组未安装。
        /// </summary>
        public enum DeviceState : byte
        {
            Installed = 0,
            /// <summary>
            /// Callers treat any nonzero state as absent.
            /// </summary>
            NotInstalled = 2
        }

        private const string DriverDeviceName = "DRIVER_DEVICE_NAME";
        private const string DriverMissingMessage = "DRIVER_MISSING_MESSAGE";
        private const string ExpectedDeviceId = "EXPECTED_DEVICE_ID";
        private const string HardwareLibraryPath = "HARDWARE_LIBRARY_PATH";

        /// <summary>
        /// GENERIC_READ and GENERIC_WRITE combined.
        /// </summary>
        private const uint GENERIC_READ_WRITE = 0xC0000000;
        private const uint OPEN_EXISTING = 3;
        private const uint IOCTL_GET_DEVICE_ID = 4098;
        /// <summary>
        /// Bytes read and decoded: 72 bytes give 36 UTF-16 characters.
        /// </summary>
        private const int DeviceIdLength = 72;

        /// <summary>
        /// Set before the write is tried, so a failed write is not retried in this process.
        /// </summary>
        private static bool _libraryWritten;

        [DllImport("coredll", EntryPoint = "CreateFile")]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("coredll", EntryPoint = "CloseHandle")]
        private static extern int CloseHandle(IntPtr hObject);

        [DllImport("coredll", EntryPoint = "DeviceIoControl")]
        private static extern int DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, IntPtr lpInBuffer, uint nInBufferSize, IntPtr lpOutBuffer, uint nOutBufferSize, byte[] lpBytesReturned, IntPtr lpOverlapped);

        /// <summary>
        /// 通过驱动程序读取设备识别码，判断是否为IEC-266。
        /// </summary>
        public static bool IsDevicePresent()
        {
            byte[] buffer = new byte[DeviceIdLength];
            string deviceId;
            IntPtr handle = CreateFile(DriverDeviceName, GENERIC_READ_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            // CreateFile reports failure as INVALID_HANDLE_VALUE, which is -1.
            if (handle == new IntPtr(-1))
            {
                MessageBox.Show(DriverMissingMessage);
                return false;
            }
            // A nonzero result means the control call succeeded; the buffer passed in the
            // lpBytesReturned position is then decoded.
            if (DeviceIoControl(handle, IOCTL_GET_DEVICE_ID, IntPtr.Zero, 0, IntPtr.Zero, 0, buffer, IntPtr.Zero) != 0)
            {
                deviceId = Encoding.Unicode.GetString(buffer, 0, DeviceIdLength);
                // All 36 characters, trailing NULs included, must match. On every return after the
                // open succeeded, the handle is closed.
                if (deviceId == ExpectedDeviceId)
                {
                    CloseHandle(handle);
                    return true;
                }
            }
            CloseHandle(handle);
            return false;
        }

        /// <summary>
        /// 取得硬件模组状态; 首次检测到模组时写出硬件控制库。
        /// </summary>
        public static DeviceState GetDeviceState()
        {
            if (!IsDevicePresent())
            {
                return DeviceState.NotInstalled;
            }
            try
            {
                if (!_libraryWritten)
                {
                    _libraryWritten = true;
                    // FileMode.Create replaces any existing file at that path.
                    FileStream stream = new FileStream(HardwareLibraryPath, FileMode.Create);
                    stream.Write(global::i4ErCoIN9aEXjIvfry.Fjm7fnxSId2A6vhu8f.IEC266HWCON, 0, global::i4ErCoIN9aEXjIvfry.Fjm7fnxSId2A6vhu8f.IEC266HWCON.Length);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // A failed write still reports Installed, because the device check itself passed.
                return DeviceState.Installed;
            }
            return DeviceState.Installed;
        }
    }
}
