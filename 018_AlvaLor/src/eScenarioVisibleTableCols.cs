/*
 * Assigns explicit values 0 to 63 to 64 names. Each number is written out, so reordering lines
 * keeps the values, but a new name must not reuse one. Several names also appear in other enums
 * with different numbers, such as ScenarioMode and OwnSource.
 */
namespace AlvaLor
{
    public enum eScenarioVisibleTableCols
    {
        GndStation = 0,
        NGndStations = 1,
        Fruits = 2,
        TISI = 3,
        SlantRange = 4,
        CRInterval = 5,
        SpecialTest = 6,
        WaypointsAt = 7,
        AntennaConfig = 8,
        ATCRBSPulse = 9,
        ModeSPulse = 10,
        Capture = 11,
        SquittersBlock = 12,
        StaticIntruders = 13,
        NStaticIntruders = 14,
        DynIntruders = 15,
        NDynIntruders = 16,
        OwnInput = 17,
        SquittersSpacing = 18,
        ScenarioMode = 19,
        OwnSource = 20,
        StaticTM = 21,
        VideoBlocks = 22,
        SConfiguration = 23,
        AutoSpacing = 24,
        S1030Block = 25,
        MSOStep = 26,
        TOMR = 27,
        UTCGPS = 28,
        /// <summary>
        /// The three four-receiver groups run from 29, 33 and 37, so receiver n of a group has that
        /// base plus n − 1; for example, NS1090Rx3 is 33 + 2 = 35.
        /// </summary>
        ND1090Rx1 = 29,
        ND1090Rx2 = 30,
        ND1090Rx3 = 31,
        ND1090Rx4 = 32,
        NS1090Rx1 = 33,
        NS1090Rx2 = 34,
        NS1090Rx3 = 35,
        NS1090Rx4 = 36,
        Spacing1090Rx1 = 37,
        Spacing1090Rx2 = 38,
        Spacing1090Rx3 = 39,
        Spacing1090Rx4 = 40,
        Compile = 41,
        NVTs = 42,
        VTDataBit = 43,
        /// <summary>
        /// The UAT RX1 and RX2 settings alternate, with RX1 on even values and RX2 on the next odd
        /// value: sweep enable is 44/45, rate 46/47 and interval 48/49.
        /// </summary>
        UATRX1SweepEnable = 44,
        UATRX2SweepEnable = 45,
        UATRX1SweepRate = 46,
        UATRX2SweepRate = 47,
        UATRX1SweepInterval = 48,
        UATRX2SweepInterval = 49,
        RandomSpacing = 50,
        DisplayIntruders = 51,
        UATTestMode = 52,
        PWidth = 53,
        PPower = 54,
        Frequency = 55,
        PlusShift = 56,
        ModFrequency = 57,
        ManualWS = 58,
        IQFilter = 59,
        HSpacing = 60,
        ScopeTrigger = 61,
        GPSTimeMark = 62,
        LoopTest = 63
    }
}
