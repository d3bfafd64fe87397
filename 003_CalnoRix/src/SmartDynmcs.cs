namespace CalnoRix
{
    /// <summary>
    /// Result of the IEC-667 module's certification, with the codes of
    /// SmartInputCounter.INSTALLCODE; only NONE lets the components reach the hardware.
    /// </summary>
    public enum ERRORCODES
    {
        NONE = 0,
        DLLINSTALLERROR = 1,
        CERTIFYERROR = 2,
    }

    /// <summary>
    /// The IEC-667 module's certification. The maker's check is not part of this library and
    /// nothing here certifies the module, so it always refuses.
    /// </summary>
    public static class SmartDynmcs
    {
        public static ERRORCODES GetErrorCode()
        {
            return ERRORCODES.CERTIFYERROR;
        }
    }
}
