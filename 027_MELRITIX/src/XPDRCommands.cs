using NP.Ensemble;
using NP.NECommon;
using NP.NECommon.Communication;

using TPGEUtilities;


using NLog;

namespace MELRITIX
{
    partial class XPDRCommands
    {
        /// <summary>
        /// Parameterless and empty, so construction does no setup here.
        /// </summary>
        public XPDRCommands()
        {

        }
    }
}
