// The words the DME and SDX2000 command emulation (frmTMain.DMESetControls, frmTMain.SDX2000Gen, frmTMain.SDX2000Measure) compares and answers with: the command-set marker beside ATCCommand, replies, RF power words, formats, the pages' names.
namespace PelsaDex
{
    public partial class frmTMain
    {
        // the third field names the host's command set, as ATCCommand does for ATC hosts; only SDX hosts get the OK reply
        private const string SDXCommand = "SDX";
        private const string SDXOutput = "OK";
        private const string CrLf = "\r\n";
        private const string SDXEnd = CrLf;
        private const string SDXNotSuported = constants.Strings.Messages.COMMAND_NOT_SUPPORTED;
        private const string SDXNotSuportedForDME = "COMMAND NOT SUPPORTED FOR DME";
        private const string SDXOutOfRange = "OUT OF RANGE";
        private const string SDXRFPwrON = "ON";
        private const string SDXRFPwrOFF = "OFF";
        private const string CmdChannelX_Equal = "CHANNELX=";
        private const string CmdChannelY_Equal = "CHANNELY=";
        // the averaging parameter selected by the SDX AVGPARAMETER command (0 widths .. 5), kept for the next ones
        private byte SDXAvgParamter;
        // the pages' names (as collectionMenus holds them) the emulation checks the current page against
        private readonly MenuNames myMenus = new MenuNames();
    }

    public class MenuNames
    {
        public string GetMenuName(eMenu menu)
        {
            switch (menu)
            {
                case eMenu.mnuTPx_Transponder: return "Transponder Test Menu";
                case eMenu.mnuTPx_TransponderSettings: return "Transponder Settings Menu";
                case eMenu.mnuDME_Main: return "DME Test Menu";
                default: return "DME Settings Menu";
            }
        }
    }

    public static class constants
    {
        public static class Strings
        {
            public static class Format { public const string NO_DECIMAL = "0", ONE_DECIMAL = "0.0", TWO_DECIMALS = "0.00"; }
            public static class Messages { public const string COMMAND_NOT_SUPPORTED = "COMMAND NOT SUPPORTED"; }
        }

        public static class CommString
        {
            public static class Name { public const string X = "X"; }
        }

        public static class ConstantValues
        {
            public static class MLAT
            {
                public static class MEL_CONFIG { public const string MONITOR_ENABLED_STRING_ON = "ON", MONITOR_ENABLED_STRING_OFF = "OFF"; }
            }
        }
    }
}
