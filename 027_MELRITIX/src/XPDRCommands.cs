
/*
 * Declares part of a partial class with an empty public constructor.
 */
using TPGEUtilities;



namespace MELRITIX
{
    partial class XPDRCommands
    {
        /// <summary>
        /// Takes no arguments and runs no statements of its own.
        /// </summary>
        public XPDRCommands()
        {

        }
    }
}
