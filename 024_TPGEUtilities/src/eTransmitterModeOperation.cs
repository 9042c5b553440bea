namespace TPGEUtilities
{
    public enum eTransmitterModeOperation
    {
        /// <summary>
        /// PELRIZAVeryLow is 15, appended last rather than next to the low-power (5) and high-power
        /// (6) entries, so the values do not follow power order.
        /// </summary>
        TCAS, GroundStationScenario, MultilaterationScenario, HighPwrScenario, T260A, PELRIZALowPower,
        PELRIZAHighPower, TXBLOCK, XPDRATCRBS, XPDRModeS, PELRIZAFruitTable, DME,
        TCASTX, UAT, XPDRTXBLOCK, PELRIZAVeryLow
    }
}
