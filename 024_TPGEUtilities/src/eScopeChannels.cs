/*
 * Thirty-two scope channel codes numbered 0 to 31 in declaration order, from S1090LogVideoTop to
 * Plus1dot2V.
 */
namespace TPGEUtilities
{
    public enum eScopeChannels
    {
        S1090LogVideoTop, S1030LogVideoTop, S1090LogVideoBottom, S1030LogVideoBottom,
        DPSK1030TopDelay, DPSK1030BottomDelay, TX1PulseMod, TX2PulseMod, TX3PulseMod,
        TX4PulseMod, TX5PulseMod, TX6PulseMod, TXDPSKModule1, TXDPSKModule2, TXDPSKModule3,
        /// <summary>
        /// I1030Top is 15 here and 13 in eScopeChannelsModified, so convert between the two enums
        /// by name and not by number.
        /// </summary>
        I1030Top,
        I1030Bottom,
        Q1030Top, Q1030Bottom, I1090Top, I1090Bottom, Q1090Top, Q1090Bottom, SuppressionIn,
        ReceiverFPGATest, TransmitterFPGATest, LogVideo1030AGC, LogVideo1090AGC, DPSKDemod,
        Plus3dot3V, Plus1dot8V, Plus1dot2V
    }
}
