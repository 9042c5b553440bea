// Stand-in for the SDX2000 instrument add-in (its remote command set); no SDX2000 is attached here.
using System.Collections;

using TPGEUtilities;

namespace SDX2000
{
    /// <summary>Sub-IDs of the kernel's SDX2000 replies to the screens, one per SetXXX request of eSDX2000MessageSubID.</summary>
    public enum eSDX2000
    {
        ReachATCRBS = 0x02,
        ReachModeS = 0x03,
        ReachPulse = 0x04,
        ReachGen = 0x05,
        ReachMeas = 0x06,
        ReachDatalink = 0x07
    }

    public class SDX2000Commands
    {
        /// <summary>
        /// Identifies an SDX2000 remote command. With no instrument add-in here no command is
        /// recognized: the list stays empty and the query type is left as it was.
        /// </summary>
        public ArrayList IdentifyCommand(byte[] input, ref eRGSTypeOfQuery query)
        {
            return new ArrayList();
        }
    }
}
