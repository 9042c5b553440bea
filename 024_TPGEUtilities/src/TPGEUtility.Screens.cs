// What the front end's screens (018, 023) look up on TPGEUtility: generators, channels and paths by name, rise/fall, power codes, antenna switch, TIS-B position type, UAT payload lengths.
using System;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        // Paths in the order of PELRIZAPathLoss (the path loss file's T1..T4, B1..B4).
        private static readonly string[] PathLossPaths = { "T1", "T2", "T3", "T4", "B1", "B2", "B3", "B4" };

        /// <summary>
        /// Position of a name in a list as a byte, or none when it is not there.
        /// </summary>
        private static byte IndexOf(string[] names, string name, byte none)
        {
            int i = Array.IndexOf(names, name);
            return i < 0 ? none : (byte)i;
        }

        #region "Rise/fall and paths"
        /// <summary>
        /// A rise/fall name of RiseFallModes.
        /// </summary>
        public bool ValidRiseFall(string name)
        {
            return Array.IndexOf(RiseFallModes, name) >= 0;
        }

        /// <summary>
        /// The rise/fall code of a name (its eRiseFallIndex position in RiseFallModes); Nominal when it is not one.
        /// </summary>
        public byte GetRiseFall(string name)
        {
            return IndexOf(RiseFallModes, name, (byte)eRiseFallIndex.RFNominal);
        }

        /// <summary>
        /// A generator path name of the 7000 (TxPaths) or 5000 series (TTG5000TxPaths).
        /// </summary>
        public bool ValidPath(string name)
        {
            return Array.IndexOf(TxPaths, name) >= 0 || Array.IndexOf(TTG5000TxPaths, name) >= 0;
        }

        /// <summary>
        /// Index in PELRIZAPathLoss of a path name (T1..T4, B1..B4); T1 when it is not one.
        /// </summary>
        public byte GetPathLoss(string path)
        {
            return IndexOf(PathLossPaths, path, 0);
        }

        /// <summary>
        /// The antenna of a path code (GetPath): 0 top (codes below 8), 1 bottom, on either series.
        /// </summary>
        public int GetTopBotPath(byte releasenumber, byte path)
        {
            return path < 8 ? 0 : 1;
        }

        /// <summary>
        /// Index of a receiver path name in RxPathCombiner (the paths without the combiner come first); the first when it is not one.
        /// </summary>
        public byte GetReceiverPath(string name)
        {
            return IndexOf(RxPathCombiner, name, 0);
        }
        #endregion

        #region "Generators and channels"
        /// <summary>
        /// Generator number of a Tx channel name (Gen A 0 .. Gen F 5); Gen A when it is not one.
        /// </summary>
        public byte GetTxChannel(string name)
        {
            return IndexOf(LowPowerGenerators, name, 0);
        }

        public string GetTxChannelName(byte channel)
        {
            return LowPowerGenerators[channel];
        }

        /// <summary>
        /// A receiver channel by name in PELRIZAAllChannels (the order of ePelrizaTxChannels); NONE when it is not one.
        /// </summary>
        public byte GetPelrizaChannel(string name)
        {
            return IndexOf(PELRIZAAllChannels, name, (byte)ePelrizaTxChannels.NONE);
        }

        /// <summary>
        /// The static squitter FIFO of a receiver channel: one a channel, in ePelrizaTxChannels order.
        /// </summary>
        public byte GetSStaticFifo(string channel)
        {
            return GetPelrizaChannel(channel);
        }

        public string GetS1090ChannelName(int index)
        {
            return PELRIZA1090Channels[index];
        }

        public string GetS1030ChannelName(int index)
        {
            return PELRIZA1030Channels[index];
        }

        /// <summary>
        /// Index of a 1090 receiver channel name; the first when it is not one.
        /// </summary>
        public byte GetS1090Channel(string name)
        {
            return IndexOf(PELRIZA1090Channels, name, 0);
        }

        /// <summary>
        /// Index of a UAT receiver channel name; the first when it is not one.
        /// </summary>
        public byte GetSUATChannel(string name)
        {
            return IndexOf(SELEXUATChannels, name, 0);
        }
        #endregion

        #region "Power"
        /// <summary>
        /// The power code of a generator: 1 dB steps below the top of the power mode's range (very low
        /// power only where the processor is ready for it, else low), held within the range.
        /// </summary>
        public short GetPower(byte releasenumber, short power, eScenarioMode powermode, bool ready25, bool readyverylow)
        {
            short minpower = 0, maxpower = 0;
            GetPowerRange(releasenumber, ready25, powermode == eScenarioMode.VeryLow && !readyverylow ? eScenarioMode.Low : powermode, ref minpower, ref maxpower);
            return (short)(maxpower - GetCorrectPower(minpower, maxpower, power));
        }

        /// <summary>
        /// Power at a receiver channel's generator: the power asked for plus the path loss of its path.
        /// </summary>
        public double GetPELRIZAPower(double power, int pathloss)
        {
            return power + pathloss;
        }

        /// <summary>
        /// Index of an antenna power switch name in AntennaPowerSwitchName (Normal 0); Normal when it is not one.
        /// </summary>
        public int GetAntennaPowerSwitch(string name)
        {
            return IndexOf(AntennaPowerSwitchName, name, 0);
        }

        /// <summary>
        /// The pulse width mode byte the system settings message carries.
        /// </summary>
        public byte GetWidthMode(short width)
        {
            return (byte)width;
        }
        #endregion

        #region "Squitter and UAT fields"
        /// <summary>
        /// Index of a TIS-B position type name in TISBPosTypes; ADS-B position when it is not one.
        /// </summary>
        public byte GetTISBPosTypeIndex(string name)
        {
            return IndexOf(TISBPosTypes, name, 0);
        }

        /// <summary>
        /// Payload length in bytes of a UAT payload frame length code name (UATPFTLC); 0 for Invalid.
        /// </summary>
        public int GetUATPFTLCValue(string name)
        {
            int length;
            return int.TryParse(name, out length) ? length : 0;
        }
        #endregion
    }
}
