/*
 * Twenty-nine scope channel codes numbered 0 to 28. A cast to or from eScopeChannels keeps the
 * number, not the name.
 */
namespace TPGEUtilities
{
    public enum eScopeChannelsModified
    {
        LogVideoTop, LogVideoBottom, DPSK1030TopDelay,DPSK1030BottomDelay,
        /// <summary>
        /// GenAPulseMod to GenFPulseMod are 4 to 9.
        /// </summary>
        GenAPulseMod,GenBPulseMod,GenCPulseMod,GenDPulseMod,GenEPulseMod,GenFPulseMod,TXDPSKModule1,TXDPSKModule2,TXDPSKModule3,
        I1030Top,I1030Bottom,Q1030Top,Q1030Bottom,I1090Top,I1090Bottom,Q1090Top,Q1090Bottom,
        SuppressionIn,Sync,LogVideo1030AGC,LogVideo1090AGC,DPSKDemod,Plus3dot3V, Plus1dot8V, Plus1dot2V
    }
}
