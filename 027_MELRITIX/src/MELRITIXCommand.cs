/*
 * Turns ASCII remote-command text into kernel command byte arrays, one per command.
 * IdentifyCommand splits the text into parsed entries, and FindId tags each entry with an id whose
 * boxed type (UInt16, eParserCommand or int) decides which command group DecodeCommand hands it
 * to. Groups build their output with the shared decoders, which store it in the static command
 * field. IdentifyCommand resets that field before each entry and collects it right after, so that
 * order must hold. The field is static and shared by every instance.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using TPGEUtilities;

namespace MELRITIX
{
    /// <summary>
    /// Parses one line of the remote command set into entries { id, arguments, text, header, query
    /// flag } and hands each to its command group, which leaves the kernel command in command.
    /// Only the headers named in the enums below are known by name.
    /// </summary>
    public class MELRITIXCommand
    {
        public enum eParserCommand
        {
            SET_SCOPE_MODE, SET_SCOPE_TRIG_SOURCE, SET_SCOPE_TRIG_THRESHOLD, SET_SCOPE_DELAY, SET_SCOPE_ARM, SET_SCOPE_TRIG,
            SET_SCOPE_TRIG_SLOPE, SET_SAMPLES_PER_SCAN, SET_SCOPE_CHARACTERISTIC_FORCE, SET_SCOPE_MANTISSA, SET_SCOPE_ACCELERATION_MODE,
            SET_SCOPE_PULSE_CAPTURE_COUNT, SET_SCOPE_ONELEVEL_PULSE_SET, MEASURE_SINGLE, PULSE_WIDTH, PULSE_RISETIME, PULSE_FALLTIME,
            PULSE_SPACING, PULSE_POWER, PHASE_VALUE, FREQ_COMP, SET_SCOPE_DATAFORMAT
        }

        /// <summary>
        /// These option ids all lie at 1520 or above, the range DecodeCommand sends to M429Commands
        /// for a uint id.
        /// </summary>
        public const uint OPTION_SEL_M429_CHANNEL_CONFIG_ARINC = 1520;
        public const uint OPTION_SEL_M429_CHANNEL_CONFIG_TX_SCH_ARINC = 1521;
        public const uint OPTION_SEL_M429_LATITUDE_WORD = 1522;
        public const uint OPTION_SEL_M429_CHANNEL_CONFIG_RX_SCH_ARINC = 1523;
        public const uint OPTION_SEL_M429_LONGITUDE_WORD = 1524;
        public const uint OPTION_SEL_M429_CHANNEL_CONFIG_TX_RATE = 1525;
        public const uint OPTION_SEL_M429_HEADING_WORD = 1526;

        public struct OwnAircraft
        {
            public double latitude, longitude, altitude, heading;
        }

        /// <summary>
        /// The shown decoders replace this array rather than write into it, so arrays already added
        /// to a result list keep their bytes.
        /// </summary>
        public static byte[] command = new byte[1024];
        public static TPGEUtility mytools = new TPGEUtility();
        public static OwnAircraft own_aircraft = new OwnAircraft();
        /// <summary>
        /// ProductKey reads and writes this static field, so every instance sees the same key.
        /// </summary>
        public static string _pkey = "";

        public string ProductKey { get { return _pkey; } set { _pkey = value; } }
        public bool IsDO260CIncluded { get; set; }
        public bool IsDO282CIncluded { get; set; }

        /// <summary>
        /// Splits input at ';' into commands "HEADER[?] arg arg". Each gives one entry in the list
        /// returned: the kernel command its group built, or NODECODE for an unknown header.
        /// </summary>
        public ArrayList IdentifyCommand(byte[] input, ref eRGSTypeOfQuery query)
        {
            ArrayList lcommand = new ArrayList();
            ArrayList lparsed = new ArrayList();
            // Groups can change query through the same reference for every entry, so the value
            // returned is the last one set.
            query = eRGSTypeOfQuery.Cmd;
            // Empty pieces are skipped, so "A;;B;" gives two entries.
            foreach (string text in Encoding.ASCII.GetString(input).Split(';'))
            {
                string[] words = text.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                // Only the header is upper-cased, and TrimEnd drops every trailing '?'; arguments
                // keep their case. For example, "set_scope_mode? 1" gives header SET_SCOPE_MODE,
                // arguments ["1"] and query flag true.
                string header = words[0].ToUpper().TrimEnd('?');
                // The groups index into this entry layout: [0] is the id or null, [1] the
                // arguments, [2] the trimmed text for error messages, [3] the header and [4] the
                // query flag.
                lparsed.Add(new object[] { FindId(header), new ArrayList(words).GetRange(1, words.Length - 1), text.Trim(), header, words[0].EndsWith("?") });
            }
            for (int i = 0; i < lparsed.Count; i++)
            {
                // A group that writes nothing leaves NODECODE. So does a null id, which matches
                // none of DecodeCommand's branches.
                command = Encoding.ASCII.GetBytes("NODECODE");
                DecodeCommand(lparsed, i, ref lcommand, ref query);
                lcommand.Add(command);
            }
            return lcommand;
        }

        /// <summary>
        /// The id of a header, boxed as its group unboxes it, or null when the header is unknown.
        /// </summary>
        private static object FindId(string header)
        {
            // Names are compared without regard to letter case: eParmeters first, then
            // eParserCommand, then myCommands with "cmd" in front. The first match wins, so
            // "sfruitonoff" finds cmdSFRUITONOFF and is returned as int 0.
            foreach (Type ids in new Type[] { typeof(eParmeters), typeof(eParserCommand), typeof(myCommands) })
                foreach (string name in Enum.GetNames(ids))
                    if (string.Compare(name, (ids == typeof(myCommands) ? "cmd" : "") + header, true) == 0)
                    {
                        object id = Enum.Parse(ids, name);
                        // DecodeCommand dispatches on this boxed type.
                        return ids == typeof(eParmeters) ? (UInt16)(eParmeters)id : ids == typeof(myCommands) ? (int)(myCommands)id : id;
                    }
            return null;
        }

        /// <summary>
        /// Hands one parsed entry to the group its id belongs to.
        /// </summary>
        public static void DecodeCommand(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            object id = ((object[])lparsed[command_no])[0];
            if (id is UInt16)
                SystemCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
            else if (id is eParserCommand)
                MeasureCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
            else if (id is int)
            {
                // Contains looks anywhere in the name, so cmdLOADSFRUIT and cmdSAVESFRUIT go to
                // SFruitCommands too. Names such as cmdV317ON go to SimulationCommands.
                if (((myCommands)id).ToString().Contains("SFRUIT"))
                    SFruitCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else
                    SimulationCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
            }
            else if (id is uint)
            {
                uint n = (uint)id;
                // Dispatch is by range: 0 to 10 receiver, 11 to 69 settings, 70 to 77 own
                // aircraft, 78 to 1080 DME, 1081 to 1519 MLAT, and 1520 up M429. For example, 1080
                // goes to DMECommands and 1081 to MLATCommands.
                if (n <= 10)
                    ReceiverCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else if (n <= 69)
                    SettingsCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else if (n <= 77)
                    OWNCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else if (n <= 1080)
                    DMECommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else if (n < 1520)
                    MLATCommands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
                else
                    M429Commands.DecodeCommands(lparsed, command_no, ref lcommand, ref query);
            }
        }

        /// <summary>
        /// One argument from validlist, any letter case: prefix id,ARGUMENT suffix.
        /// </summary>
        public static void SingleParameterDecoder(object[] parsed, ArrayList validlist, string prefix, byte id, string suffix)
        {
            ArrayList args = (ArrayList)parsed[1];
            // validlist must hold upper-case entries, since the argument is upper-cased before the
            // lookup. With prefix "P", id 5 and suffix ";", the argument "on" gives "P5,ON;". Zero
            // or several arguments give an error.
            if (args.Count == 1 && validlist.Contains(args[0].ToString().ToUpper()))
                command = Encoding.ASCII.GetBytes(prefix + id + "," + args[0].ToString().ToUpper() + suffix);
            else
                SendError(parsed, "Invalid Argument");
        }

        public static void ByteSingleParameterDecoder(object[] parsed, double minimum, double maximum, string prefix, byte id, string suffix, short queryvalue = -1)
        {
            byte value;
            // byte.TryParse rejects "3.5", "-1" and "300", so these are Invalid Argument rather
            // than Out of Range. minimum and maximum narrow the range further.
            NumberDecoder(parsed, minimum, maximum, prefix, id, suffix, queryvalue, s => byte.TryParse(s, out value) ? value : null);
        }

        public static void IntegerSingleParameterDecoder(object[] parsed, int minimum, int maximum, string prefix, byte id, string suffix, short queryvalue = -1)
        {
            int value;
            // Parses in the current culture, unlike the double decoder.
            NumberDecoder(parsed, minimum, maximum, prefix, id, suffix, queryvalue, s => int.TryParse(s, out value) ? value : null);
        }

        public static void DoubleSingleParameterDecoder(object[] parsed, double minimum, double maximum, string prefix, byte id, string suffix, short queryvalue = -1)
        {
            double value;
            // Parses in the invariant culture with thousands separators, so "1,000.5" is 1000.5
            // and is written back as "1000.5".
            NumberDecoder(parsed, minimum, maximum, prefix, id, suffix, queryvalue, s => double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) ? value : null);
        }

        /// <summary>
        /// One number within minimum..maximum: prefix id,value suffix. Text that is no such number
        /// is an Invalid Argument, a number outside is Out of Range. Without one argument, a query
        /// (flag [4]) sends queryvalue in place of the value where the command has one.
        /// </summary>
        private static void NumberDecoder(object[] parsed, double minimum, double maximum, string prefix, byte id, string suffix, short queryvalue, Func<string, double?> parse)
        {
            ArrayList args = (ArrayList)parsed[1];
            // With a double range of 0 to 100, "150" is Out of Range, "abc" is Invalid Argument,
            // and "42" gives prefix, id, ",42" and suffix.
            if (args.Count == 1)
            {
                double? value = parse(args[0].ToString());
                if (value == null)
                    SendError(parsed, "Invalid Argument");
                else if (value < minimum || value > maximum)
                    SendError(parsed, "Out of Range");
                else
                    command = Encoding.ASCII.GetBytes(prefix + id + "," + value.Value.ToString(CultureInfo.InvariantCulture) + suffix);
            }
            else if ((bool)parsed[4] && queryvalue >= 0)
                command = Encoding.ASCII.GetBytes(prefix + id + "," + queryvalue + suffix);
            else
                SendError(parsed, "Invalid Argument");
        }

        private static void SendError(object[] parsed, string error)
        {
            // The message carries the trimmed command text, e.g. "ACKCMDERROR <SET_SCOPE_DELAY
            // 150> Out of Range".
            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)parsed[2] + "> " + error);
        }
    }

    /// <summary>
    /// Declaration order gives the int ids FindId returns, from 0 for cmdSFRUITONOFF up to 23 for
    /// cmdLiveStream. Inserting a member shifts the ids of every member after it.
    /// </summary>
    enum myCommands
    {
        cmdSFRUITONOFF, cmdSFRUITClearAll, cmdLOADSFRUIT, cmdSAVESFRUIT, cmdSFRUITStop, cmdSFRUITOnAllOneElement,
        cmdSFRUITOnAllOneElementMultiApex, cmdSFRUITFreq, cmdSFRUITPulseWidth, cmdSFRUITBearCoeff,
        cmdDO260Connected, cmdVCOMStreamOut, cmdSIMULAAutoConnectSend, cmdSIMULABStreamOut, cmdV317ON, cmdV317OFF,
        cmdV317OWNSOURCE, cmdSIMULAConnected, cmdSIMULAStreamOut, cmdSIMULAON, cmdSIMULAOFF, cmdSIMULAOWNSOURCE,
        cmdSIMULAStmStatus, cmdLiveStream
    }

    enum eSFruitCommands
    {
        SFRUIT_STOP, SFRUIT_ClearAll, SFRUIT_StartInjectionAllOneElement, SFRUIT_StartInjectionAllSameElementMultiApex,
        SFRUIT_SetFrequency, SFRUIT_SetPW, SFRUIT_SetBearingCoefficients
    }

    enum eSFruitStandardBearCoeff { SFBearCoeffUnits, SFBearCoeff5Pairs, SFBearCoeff2Degrees, SFBearCoeff4Degrees, SFBearCoeff5Degrees }

    enum eRGSM429Options { ChannelConfigArinc, ChannelConfigTxSchArinc, ChannelConfigRxSchArinc, ChannelConfigTxRate, Command }

    enum eRGSM429OptionTypes { Channel, Word }
}
