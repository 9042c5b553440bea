namespace TPGEUtilities
{
    /// <summary>
    /// NONE is 7, so default(ePelrizaTxChannels) is RX11090, not NONE. The front end's channel and
    /// channel-grouping names follow it.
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
        NONE,
        RX1, RX2, RX3, RX4, MICHIGAN, CLEVELAND, MINNESOTA, IL_IND_MO, CIN_KEN_TN, KANSAS, TxCH1, TxCH2, TxCH3,
        TxCH4, Q1090TX1, Q1090TX2, Q1090TX3, Q1090TX4, Channel_1, Channel_2, Channel_3, Channel_4, Chnl_1030_1,
        Chnl_1030_2, Chnl_1030_3, Chnl_1030_4, CHANNEL1, CHANNEL2, CHANNEL3, CHANNEL4, TX001, TX002, TX003,
        TX004, UAT1, UAT2, Rx1, Rx2, Rx3, Rx4
    }
}
