/*
 * Gates each message kind on the installed feature set. Every method is a parameterless private
 * static predicate that reads availability checks on Utility and the flag array
 * frmTMain.PKeyIncludeFunctionality, indexed by casting an eProdkeyItem value to int. Each returns
 * true when at least one of its feature clauses holds. The clauses recur in a few fixed shapes
 * (TCAS, PELRIZA, UAT and MultiSce), so methods in the same run answer alike. These methods store
 * nothing and re-read the current state on each call, and because && and || short-circuit, later
 * checks run only while the result is still open.
 */
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class Parser
    {
        /// <summary>
        /// Needs three things at once: TCAS available, a TCAS scenario available, and the TCAS
        /// product-key flag set. If any is false the result is false, and a false from
        /// TCASAvailable skips the other two checks.
        /// </summary>
        private static bool msgFromDev2TPGEChangeCoArea()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// Same three-part TCAS condition as the method above; PELRIZA or MultiSce availability
        /// alone never makes this true.
        /// </summary>
        private static bool msgFromTPGE2DevAltABNLimit()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// TCAS-only gate. With TCASAvailable and TCASScenarioAvailable both true but the TCAS key
        /// flag false, the result is false.
        /// </summary>
        private static bool msgFromDev2TPGEAltABNLimit()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// Identical TCAS-only test, evaluated as availability, then scenario, then the product-key
        /// flag, which is read last.
        /// </summary>
        private static bool msgFromTPGE2DevAltBLW()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// This and the previous method return the same value for any state, since their
        /// expressions match.
        /// </summary>
        private static bool msgFromDev2TPGEAltBLW()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// Returns true only when all three TCAS checks pass. The flag is looked up by casting
        /// eProdkeyItem.TCAS to int, so that enum value must stay a valid index into
        /// PKeyIncludeFunctionality.
        /// </summary>
        private static bool msgFromTPGE2DevMinAltRange()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// Same TCAS-only rule as its neighbours; a state where only PELRIZA is available yields
        /// false.
        /// </summary>
        private static bool msgFromDev2TPGEMinAltRange()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// TCAS-only, like every method from msgFromDev2TPGEChangeCoArea down to here.
        /// </summary>
        private static bool msgFromTPGE2DevMaxAltRange()
        {
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() &&
                    frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]);
        }

        /// <summary>
        /// Unlike the methods above, no product-key flag takes part in this result.
        /// </summary>
        private static bool msgFromDev2TPGEMaxAltRange()
        {
            // Because && binds tighter than ||, this reads as (TCASAvailable &&
            // TCASScenarioAvailable) || PELRIZAAvailable. Example: TCAS not available and PELRIZA
            // available gives true. TCAS and its scenario both available also gives true, without
            // PELRIZAAvailable being called.
            return (Utility.TCASAvailable() &&
                    Utility.TCASScenarioAvailable() ||
                    Utility.PELRIZAAvailable());
        }

        //PELRIZA Messages
        //STATUS
        private static bool msgFromTPGE2DevStartPELRIZAStatus()
        {
            // Two alternative clauses: the full TCAS check, or PELRIZA available with the PELRIZA
            // key flag set. Unlike the PELRIZA clauses further down, this one does not call
            // PELRIZAScenarioAvailable. If the TCAS clause is true, the PELRIZA clause is not
            // evaluated.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }

        private static bool msgFromDev2TPGEStopPELRIZAStatus()
        {
            // No product-key flag is consulted. The result is true when TCAS and its scenario are
            // both available, or when PELRIZA is available, whatever the flags in
            // PKeyIncludeFunctionality hold.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable()) || Utility.PELRIZAAvailable());
        }
        private static bool msgFromDev2TPGEResetMaster()
        {
            // Same two-clause shape as msgFromTPGE2DevStartPELRIZAStatus. Example: PELRIZA
            // available with its key set and PELRIZAScenarioAvailable false still gives true
            // through the second clause.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }

        private static bool msgFromDev2TPGESELEXStatus()
        {
            // Here the PELRIZA branch also requires PELRIZAScenarioAvailable. So PELRIZA available
            // with its key set but no scenario gives false unless the TCAS branch holds.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }


        //CONFIG UPLOAD
        private static bool msgFromTPGE2DevPelrizaModeSAControl()
        {
            // Either the full TCAS clause or the full PELRIZA clause (availability, scenario and
            // key flag) must hold; the four methods in this run share that exact expression.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromDev2TPGEPelrizaModeSAControl()
        {
            // Pairs with the method above and returns the same value for every state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromTPGE2DevChangePELRIZAAntenna()
        {
            // TCAS or PELRIZA, each fully checked; MultiSce or UAT availability alone gives false
            // here.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromDev2TPGEChangePELRIZAAntenna()
        {
            // Same expression as msgFromTPGE2DevChangePELRIZAAntenna, so the pair always agrees.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        //END CONFIG UPLOAD

        //PELRIZA CONFIGURATION STATE
        private static bool msgFromTPGE2DevPelrizaSensConfigState()
        {
            // Same two-clause TCAS-or-PELRIZA rule as the config upload run above.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromDev2TPGEPelrizaSensConfigState()
        {
            // Example: TCAS unavailable, PELRIZA and its scenario available, PELRIZA key flag set.
            // The first clause fails at TCASAvailable and the second returns true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromTPGE2DevPelrizaSensTxMode()
        {
            // Two clauses only. Unlike its counterpart below, this one has no UAT or MultiSce
            // branch, so a setup where only UAT is available gets false here.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS]) || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA]));
        }
        private static bool msgFromDev2TPGEPelrizaSensTxMode()
        {
            // One of four methods here with four alternative clauses, any of which suffices. The
            // UAT clause checks only UATAvailable and the UAT key flag, with no scenario call.
            // Example: with only UAT available and its flag set, the first two clauses fail, the
            // third returns true, and the MultiSce clause is never evaluated.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.UAT])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
        //END PELRIZA CONFIGURATION STATE


        //SENSOR CONFIG
        private static bool msgFromTPGE2DevPelrizaSensConfigIdList()
        {
            // Same four-clause rule as msgFromDev2TPGEPelrizaSensTxMode. Clauses are tried in the
            // order TCAS, PELRIZA, UAT, MultiSce, and evaluation stops at the first one that is
            // true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.UAT])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEPelrizaSensConfigIdList()
        {
            // Identical four-clause condition. A MultiSce setup needs MRAvailable,
            // MultiSceAvailable and the MultiSce key flag together, so MRAvailable alone is not
            // enough.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.UAT])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
        private static bool msgFromTPGE2DevPelrizaSensConfigIdSensID()
        {
            // Four-clause gate again. The method right below it accepts PELRIZA only, so the two
            // can disagree for TCAS, UAT or MultiSce setups.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.UAT])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
        private static bool msgFromDev2TPGEPelrizaSensConfigIdSensID()
        {
            // PELRIZA only. The key flag is read first, so when it is false neither Utility call
            // is made; otherwise both PELRIZAAvailable and PELRIZAScenarioAvailable must return
            // true.
            return (frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA] && Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable());
        }
        //END SENSOR CONFIG


        //TX Capsule Config
        private static bool msgFromDev2TPGEPelrizaSensTxCapsuleConfig()
        {
            // Same PELRIZA-only three-part test in the same order, so TCAS, UAT or MultiSce
            // availability never makes it true.
            return (frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA] && Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable());
        }

        private static bool msgFromTPGE2DevPelrizaSensTxCapsuleConfig()
        {
            // PELRIZA-only; pairs with the method above and returns the same value for every
            // state.
            return (frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA] && Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable());
        }
        //END TX Capsule Config

        //Pelriza - Acquisition State
        private static bool msgFromDev2TPGEPelrizaSensAcquisitionState()
        {
            // PELRIZA-only, like the two TX capsule methods; if the PELRIZA key flag is false, the
            // result is false at once.
            return (frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA] && Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable());
        }

        //Compatibility Mode

        private static bool msgFromTPGE2DevCompModeState()
        {
            // Three clauses (TCAS, PELRIZA and MultiSce), each with its availability checks and
            // key flag. UAT plays no part in this or any method below.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECompModeState()
        {
            // Example: MRAvailable true, MultiSceAvailable false, MultiSce key set, with the TCAS
            // and PELRIZA clauses false. The third clause stops at MultiSceAvailable and the
            // result is false.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCompNumHits()
        {
            // Same three-clause expression. This shape is shared by every method from
            // msgFromTPGE2DevCompModeState down to msgFromTPGE2DevCSDAContinuous.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECompNumHits()
        {
            // Pairs with the method above and returns the same value for every state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCompPriorAnsDet()
        {
            // Three-clause TCAS, PELRIZA or MultiSce gate. A key flag set without its availability
            // checks, for example the TCAS flag alone, gives false.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECompPriorAnsDet()
        {
            // Matches msgFromTPGE2DevCompPriorAnsDet exactly.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCompThreshOffset()
        {
            // Example: TCAS available with scenario and key flag set. The first clause is true, so
            // no PELRIZA or MR call is made.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECompThreshOffset()
        {
            // Same expression as the method above. The key flags are read through frmTMain on
            // every call, so a change to a flag is seen by the next call.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEPelrizaConfigUploadDone()
        {
            // Same three-clause gate as the compatibility mode methods. It takes no input and does
            // not depend on any other predicate here having been called first.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        //END PELRIZA

        private static bool msgFromDev2TPGECOAreaError()
        {
            // Three-clause gate. With none of TCAS, PELRIZA or MR available, the result is false
            // whatever the key flags hold.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }


        private static bool msgFromDev2TPGENoConnection()
        {
            // Same three-clause expression. The second and third clauses are evaluated only when
            // every clause before them is false.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEHeartbeatReceived()
        {
            // Three-clause gate. When every clause fails only at its key flag, one call makes six
            // Utility calls and three flag reads.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEPermissionStateChanged()
        {
            // Same three-clause rule. Example: only PELRIZA available, with scenario and key flag:
            // the first clause fails at TCASAvailable and the second returns true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2TouchActionCmd()
        {
            // Same condition as its neighbours. Since the method takes no arguments, nothing here
            // inspects the message itself.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEDoFPEncoder()
        {
            // Same three-clause gate. A MultiSce setup passes only when MRAvailable,
            // MultiSceAvailable and the MultiSce key flag are all true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEDoFPEncoderHeartbeat()
        {
            // Returns the same value as msgFromDev2TPGEDoFPEncoder for every state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGELowRangeEncoder()
        {
            // Example: TCAS available but TCASScenarioAvailable false, PELRIZA unavailable, MR and
            // MultiSce available with the MultiSce flag set. The third clause makes the result
            // true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGELowRangeEncoderHeartbeat()
        {
            // Same expression as msgFromDev2TPGELowRangeEncoder.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        //MR
        private static bool msgFromDev2TPGEMRRangeTgtResult()
        {
            // The MR run below keeps the three-clause shape, so TCAS or PELRIZA setups pass these
            // checks as well as MultiSce ones.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRTgtFPHit()
        {
            // Same three-clause gate. The TCAS key flag is read only after TCASAvailable and
            // TCASScenarioAvailable have both returned true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRRangeTgtTest()
        {
            // Three-clause gate; any one fully satisfied clause is enough.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRRangeTgtHeartbeat()
        {
            // Same value as msgFromDev2TPGEMRRangeTgtTest for every state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRRangeTgtContinuous()
        {
            // Three-clause gate. Example: all Utility checks true but every key flag false gives
            // false.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRRangeTgtContinuousHeartbeat()
        {
            // Same expression as the continuous method above.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRReflectivity()
        {
            // Three-clause gate; PELRIZA passes here only when PELRIZAScenarioAvailable is also
            // true.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEMRReflectivityHeartbeat()
        {
            // Same value as msgFromDev2TPGEMRReflectivity.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevMRRangeTgtControl()
        {
            // Three-clause gate, giving the same outcome as the MR predicates above for any state.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevMRRangeTgtTest()
        {
            // Same three-clause rule as msgFromDev2TPGEMRRangeTgtTest.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevMRRangeTgtContinuous()
        {
            // Same rule as msgFromDev2TPGEMRRangeTgtContinuous.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevMRReflectivityTest()
        {
            // Last of the MR run, with the same three-clause gate.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
        //END MR

        //START IFF
        private static bool msgFromDev2TPGECSDAResult()
        {
            // The IFF run keeps the same three-clause gate as the MR run, so any state that passes
            // one passes the other.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECSDATest()
        {
            // Same expression. Example: with TCAS fully set up, the result is true after three
            // checks and the other clauses are skipped.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECSDAHeartbeat()
        {
            // Same value as msgFromDev2TPGECSDATest.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECSDAContinuous()
        {
            // Three-clause gate; UAT availability has no effect on it.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGECSDAContinuousHeartbeat()
        {
            // Same value as msgFromDev2TPGECSDAContinuous.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCSDAControl()
        {
            // Three-clause gate, matching the CSDA predicates above.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCSDATest()
        {
            // Same rule as msgFromDev2TPGECSDATest.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromTPGE2DevCSDAContinuous()
        {
            // Last method with the three-clause shape; the methods below drop the TCAS clause.
            return ((Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.TCAS])
                || (Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
        //END IFF
        private static bool msgFromDev2TPGERelease()
        {
            // Only PELRIZA or MultiSce can make this true. With no TCAS clause, a state where only
            // TCAS is available, with its scenario and key flag, gives false. The PELRIZA clause
            // needs availability, scenario and key flag; the MultiSce clause needs MRAvailable,
            // MultiSceAvailable and its key flag.
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        //Starting GPS
        private static bool msgFromDev2TPGEImuGPSResult()
        {
            // Same two-clause PELRIZA-or-MultiSce gate as msgFromDev2TPGERelease.
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEGpsGSResult()
        {
            // Example: PELRIZA unavailable, MR and MultiSce available, MultiSce flag set. The
            // first clause fails at PELRIZAAvailable and the second returns true.
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }

        private static bool msgFromDev2TPGEImuGPSTest()
        {
            // Same two-clause gate; false whenever neither PELRIZA nor MultiSce is fully available
            // with its key flag set.
            return ((Utility.PELRIZAAvailable() && Utility.PELRIZAScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.PELRIZA])
                || (Utility.MRAvailable() && Utility.MultiSceAvailable() && frmTMain.PKeyIncludeFunctionality[(int)eProdkeyItem.MultiSce]));
        }
    }
}
