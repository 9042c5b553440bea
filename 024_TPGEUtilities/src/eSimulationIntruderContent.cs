namespace TPGEUtilities
{
    /// <summary>
    /// Values are positional, from VCOM = 0 to VSIM = 2.
    /// </summary>
    public enum eSimulationIntruderContent { VCOM, V317, VSIM }
}
