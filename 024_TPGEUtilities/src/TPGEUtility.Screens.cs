// What the front end's screens (018, 023) look up on TPGEUtility: generators, channels and paths by name, rise/fall, power codes, antenna switch, TIS-B position type, UAT payload lengths.
using System;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        // Paths in the order of PELRIZAPathLoss (the path loss file's T1..T4, B1..B4).
        private static readonly string[] PathLossPaths = { "T1", "T2", "T3", "T4", "B1", "B2", "B3", "B4" };

        // Loss detection: a static intruder's reply location carries its airborne state (bit 7); off by default.
        public bool isLossDet;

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
        /// The antenna of a path (its name, coded by GetPath): 0 top (codes below 8), 1 bottom, on either series.
        /// </summary>
        public int GetTopBotPath(byte releasenumber, string path)
        {
            return GetPath(releasenumber, path) < 8 ? 0 : 1;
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

        #region "Lists by name"
        public byte GetUATPFTC(string name)
        {
            return IndexOf(UATPFTC, name, 0);
        }

        public ushort GetUATGUplinkIFTypes(string name)
        {
            return IndexOf(UATGUplinkIFTypes, name, 0);
        }

        /// <summary>
        /// The payload type code of a UAT payload name ("Payload 12" is 12); 0 when it names none.
        /// </summary>
        public byte GetUATPLCode(string name)
        {
            byte code;
            return byte.TryParse(name.Replace("Payload", "").Trim(), out code) ? code : (byte)0;
        }

        /// <summary>
        /// Index of a UAT test mode name in UATTestMode, -1 when it is not one.
        /// </summary>
        public int GetUATTestMode(string name)
        {
            return Array.IndexOf(UATTestMode, name);
        }

        /// <summary>
        /// The RGS-2000 version of a version text, in RGS2000Versions order (eRGS2000Versions); V11 when it is not one.
        /// </summary>
        public int GetRGSVersion(string version)
        {
            return IndexOf(RGS2000Versions, version, 0);
        }

        /// <summary>
        /// The 5000 series path (TTG5000TxPaths) of a path: bottom paths (B1..B4, Bottom) 1, any other top 0.
        /// </summary>
        public int GetGenPath5000(string path)
        {
            return path.StartsWith("B") ? 1 : 0;
        }

        /// <summary>
        /// The DO-260 special test a name gives (eSpecialTests: None 0, ST1 1...), -1 when it is not one.
        /// </summary>
        public int GetDO260SpecialTest(string name)
        {
            return Enum.IsDefined(typeof(eSpecialTests), name) ? (int)Enum.Parse(typeof(eSpecialTests), name) : -1;
        }

        /// <summary>
        /// The timing trigger mode code of a name in DO260TimingTriggerModes (bits 0-1), Delay + when it is not one.
        /// </summary>
        public ushort GetTriggerMode(string name)
        {
            return IndexOf(DO260TimingTriggerModes, name, 0);
        }

        /// <summary>
        /// Number of transmissions of a DO-260 test; 0 (no limit) when the text is not a number.
        /// </summary>
        public short GetNoTransmissions(string text)
        {
            short count;
            return short.TryParse(text, out count) ? count : (short)0;
        }

        /// <summary>
        /// A DO-260 random start in ns as the count of 25 ns the test features take, as the random width.
        /// </summary>
        public short GetDO260RandomStart(int nsecs)
        {
            return (short)(nsecs / 25);
        }

        /// <summary>
        /// Index of a generator name in CompactGenerators, its spaces dropped ("Gen A" is GenA 0); -1 when it is not one.
        /// </summary>
        public int GetCompactGenName(string name)
        {
            return Array.IndexOf(CompactGenerators, name.Replace(" ", ""));
        }

        public int GetPelrizaScenarioMode(string name)
        {
            return IndexOf(IModePELRIZAScenario, name, 0);
        }

        /// <summary>
        /// The own RF power source a scenario stores by name (PowerModeName); Low Power when it is not one.
        /// </summary>
        public byte GetOwnSourceValue(string name)
        {
            return IndexOf(PowerModeName, name, 0);
        }

        public string GetOwnSourceName(byte value)
        {
            return PowerModeName[value];
        }

        public byte GetScopeIndex(string name)
        {
            return IndexOf(ScopeName, name, 0);
        }

        public byte GetATESourceIndex(string name)
        {
            return IndexOf(ATELineSource, name, 0);
        }

        public byte GetCPREncodingIndex(string name)
        {
            return IndexOf(CPREncoding, name, 0);
        }

        /// <summary>
        /// A waypoint word's ON/OFF value: 1 for ON, 0 otherwise.
        /// </summary>
        public ushort GetOnOffValue(string value)
        {
            return (ushort)(value.Trim().ToUpper() == TURNON ? 1 : 0);
        }

        /// <summary>
        /// Names of the velocity waypoints (VT_VelocityParametersName).
        /// </summary>
        public System.Collections.ArrayList GetVelocityWPCollections()
        {
            return new System.Collections.ArrayList(VT_VelocityParametersName);
        }

        /// <summary>
        /// The identification register, BDS 2,0.
        /// </summary>
        public bool IsIdentBDSRegister(short bds)
        {
            return bds == 0x20;
        }
        #endregion

        #region "Values and text"
        /// <summary>
        /// The value to the nearest multiple of step.
        /// </summary>
        public decimal GetCoercionValue(decimal value, decimal step)
        {
            return Math.Round(value / step) * step;
        }

        /// <summary>
        /// A 12-bit Mode A/C code in reply order (C1 A1 C2 A2 C4 A4 B1 D1 B2 D2 B4 D4) as the octal digits ABCD.
        /// </summary>
        public int TransmissionCodetoABCD(ushort code)
        {
            Func<int, int, int, int> digit = (b4, b2, b1) => (((code >> b4) & 1) << 2) | (((code >> b2) & 1) << 1) | ((code >> b1) & 1);
            return (digit(6, 8, 10) << 9) | (digit(1, 3, 5) << 6) | (digit(7, 9, 11) << 3) | digit(0, 2, 4);
        }

        /// <summary>
        /// Hex I-frame data grown by count zero bytes (count 0 only evens its digits).
        /// </summary>
        public string IncreaseIFrameData(string hexdata, int count)
        {
            return (hexdata.Length % 2 == 1 ? "0" + hexdata : hexdata).ToUpper() + new string('0', count * 2);
        }

        /// <summary>
        /// Hex I-frame data less its last count bytes.
        /// </summary>
        public string DecreaseIFrameData(string hexdata, int count)
        {
            return hexdata.Substring(0, Math.Max(0, hexdata.Length - count * 2));
        }

        /// <summary>
        /// Text held to size characters: a longer one keeps its end behind "...".
        /// </summary>
        public string FixStringToSize(string text, int size)
        {
            return text.Length <= size ? text : "..." + text.Substring(text.Length - size + 3);
        }

        /// <summary>
        /// Whether a host answers a ping within a second (the support site being reachable).
        /// </summary>
        public bool OkWebPingRequest(string host)
        {
            try
            {
                return new System.Net.NetworkInformation.Ping().Send(host, 1000).Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
