/*
 * Gives 28 names the explicit values 0 to 27. Names from scopeT (18) onward are lower-case or
 * mixed-case, and they form pairs and groups: the y1 and y2 sizes, positions and moves each sit
 * next to each other, for example y1Pos at 24 and y2Pos at 25.
 */
namespace AlvaLor
{
    public enum eTCASMeasurementTableCols
    {
        InstMode = 0,
        Measurement = 1,
        PulseChar = 2,
        Ch1Source = 3,
        Ch2Source = 4,
        SPR = 5,
        Ch1 = 6,
        Ch2 = 7,
        TriggerSource = 8,
        Antenna = 9,
        TriggerMode = 10,
        TriggerLevel = 11,
        WS = 12,
        Edge = 13,
        PortSource = 14,
        HScale = 15,
        AA = 16,
        Quadrant = 17,
        scopeT = 18,
        blkCnt = 19,
        xSize = 20,
        y1Size = 21,
        y2Size = 22,
        xPos = 23,
        y1Pos = 24,
        y2Pos = 25,
        y1Move = 26,
        y2Move = 27
    }
}
