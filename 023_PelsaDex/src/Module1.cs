// Module1: the product-key indexes and which of the test set's modules are fitted, read from the product key.
global using static PelsaDex.Module1;
using TPGEUtilities;

namespace PelsaDex
{
    public static class Module1
    {
        /// <summary>
        /// Indexes of frmTMain.PKeyIncludeFunctionality (the numbers its callers give).
        /// </summary>
        public enum Functionality
        {
            SELEXIACEForge = 10,
            UATForge = 13,
            Extended_XPDRForge = 20,
            MultiThreatForge = 21,
            TCASIIForge = 23
        }

        /// <summary>
        /// Which modules and options the unit has. Each is given by the product key, so a module is
        /// fitted only while the key is valid (frmTMain.IsValidKey) and carries it; with no valid key
        /// every answer is "not fitted", as the product-key check answers.
        /// </summary>
        public static class Utility
        {
            private static bool Fitted(bool included)
            {
                return frmTMain.IsValidKey && included;
            }

            private static string Key
            {
                get { return frmTMain.TTG7000ProductKey; }
            }

            public static bool TCASAvailable()
            {
                return Fitted(frmTMain.mytools.IsTCASInclude(frmTMain.TxReleaseNumber, Key));
            }

            public static bool TCASScenarioAvailable()
            {
                return TCASAvailable();
            }

            public static bool TCASSimulaScenarioAvailable()
            {
                return TCASScenarioAvailable() && frmTMain.mytools.IsSIMInclude(Key);
            }

            public static bool TCASRTCAScenarioAvailable()
            {
                return TCASScenarioAvailable() && frmTMain.mytools.IsRTCA317Include(Key);
            }

            public static bool TCASABTGScenarioAvailable()
            {
                return TCASScenarioAvailable() && frmTMain.mytools.IsTGModeInclude(Key);
            }

            public static bool TCASDO260Available()
            {
                return TCASAvailable() && frmTMain.mytools.IsDO260TESTInclude(Key);
            }

            /// <summary>
            /// The key has no option of its own for PELRIZA: its IACE flag stands for it.
            /// </summary>
            public static bool PELRIZAAvailable()
            {
                return Fitted(frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge]);
            }

            public static bool PELRIZAScenarioAvailable()
            {
                return PELRIZAAvailable();
            }

            public static bool SELEXDO260Available()
            {
                return PELRIZAAvailable() && frmTMain.mytools.IsDO260TESTInclude(Key);
            }

            /// <summary>
            /// The multi-receiver comes with the key's multi-scenario option.
            /// </summary>
            public static bool MRAvailable()
            {
                return Fitted(frmTMain.mytools.IsMULTISCEInclude(Key));
            }

            public static bool MultiSceAvailable()
            {
                return MRAvailable();
            }

            public static bool MRDO260Available()
            {
                return MRAvailable() && frmTMain.mytools.IsDO260TESTInclude(Key);
            }

            public static bool MRTxBlockAvailable()
            {
                return MRAvailable();
            }

            public static bool UATAvailable()
            {
                return Fitted(frmTMain.mytools.IsUATInclude(Key));
            }

            public static bool XPDRAvailable()
            {
                return Fitted(frmTMain.mytools.IsXPDRInclude(frmTMain.TxReleaseNumber, Key));
            }

            public static bool XPDRModeAvailable()
            {
                return XPDRAvailable();
            }

            public static bool XPDRSDXAvailable()
            {
                return XPDRAvailable() && (frmTMain.mytools.IsSDX2000Include(Key) || frmTMain.mytools.IsATC5000NG(frmTMain.TxReleaseNumber));
            }

            public static bool XPDRDBLInterrAvailable()
            {
                return XPDRAvailable();
            }

            public static bool XPDRTxBlockAvailable()
            {
                return XPDRAvailable();
            }

            public static bool MLatTxBlockAvailable()
            {
                return Fitted(frmTMain.mytools.IsMLatInclude(Key));
            }

            public static bool DMEAvailable()
            {
                return Fitted(frmTMain.mytools.IsDMEInclude(Key));
            }

            /// <summary>
            /// The fruit table has no option of its own: any valid key has it.
            /// </summary>
            public static bool SFruitTableAvailable()
            {
                return Fitted(true);
            }

            /// <summary>
            /// A scenario type is offered when the module that plays it is fitted.
            /// </summary>
            public static bool IsSceTypeAvailable(eScenarioType type)
            {
                switch (type)
                {
                    case eScenarioType.SceTcas: return TCASAvailable();
                    case eScenarioType.SceElex: return PELRIZAAvailable();
                    case eScenarioType.SceXpdr: return XPDRAvailable();
                    default: return false;
                }
            }
        }
    }
}
