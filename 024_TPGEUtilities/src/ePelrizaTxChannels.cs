namespace TPGEUtilities
{
    /// <summary>
    /// NONE is last (7), so default(ePelrizaTxChannels) is RX11090, not NONE.
    /// </summary>
    public enum ePelrizaTxChannels
    {
        RX11090,
        RX21090,
        RX31090,
        RX41090,
        UATRX1,
        UATRX2,
        RX11030,
        NONE
    }
}
