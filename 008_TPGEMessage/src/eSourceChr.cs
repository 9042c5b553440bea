namespace TPGEMessage
{
    /// <summary>
    /// Identifies where a message came from. None is 8, not 0, so a zeroed field reads as
    /// DSPFirmware.
    /// </summary>
    public enum eSourceChr : int
    {
        DSPFirmware = 0,
        UIApplication = 1,
        USBRS232 = 2,
        GPIBRS232 = 3,
        ExtApplication = 4,
        GPIB = 5,
        MelriTixTG = 6,
        RealSimula = 7,
        None = 8,
    }
}
