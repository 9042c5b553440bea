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
        // The kernel's names for the sources above
        DSP = DSPFirmware,
        USB = USBRS232,
        SourceUSB = USBRS232,
        RGS2000 = USBRS232,
        EXTERNALAPI = ExtApplication,
        REMOTE = ExtApplication,
        SourceExtAPI = ExtApplication,
        GPIB488P2 = GPIB,
        SourceStatus = GPIB,
        AIRBUST6 = MelriTixTG,
        // The kernel's own source byte towards the front end (0x06, as its senders write it)
        TTG = MelriTixTG,
        // Sources the kernel names that have no counterpart above
        Local = 9,
        FFS,
        IRSControl,
        GPIBUSBILAN,
        OwnShip_ABTG,
        OwnShip_Simula,
        OwnShip_RTCA,
    }
}
