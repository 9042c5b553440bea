using System;

namespace TPGEUtilities
{
    /// <summary>
    /// Kind of transmit list a transmitter panel edits; it picks the panel's message modes, transmitter IDs and power ranges.
    /// </summary>
    public enum eTxType
    {
        Cut,
        FFS,
        HPGenerator,
        Interrogation,
        LPGenerator,
        Mode1030,
        ModeS,
        MultiBlock,
        MultilaterationGenerator,
        OTH,
        RFT,
        TX,
        Transponder,
        TxBlock,
        UATParrot,
        WLD,
        XPDR1030,
        eTx1090Mode_4,
        eTx1090Mode_4A,
        eTx1090Mode_4B
    }
}
