/*
 * Supplies parameterless bool predicates that answer, at the moment of the call, whether a tab,
 * menu or control group may be shown or used, with regions grouping them by screen area. Each one
 * combines some of these inputs: option availability from Utility, the licence slots in
 * frmTMain.PKeyIncludeFunctionality indexed by a Functionality value, frmTMain.IsScenarioRunning,
 * frmTMain.scenarioTypeSelected, and release or product-key checks through frmTMain.mytools. None
 * of these methods stores anything, so every call rereads that shared state and a result changes
 * as soon as the state does. Many predicates repeat one expression, so changing a rule means
 * editing every copy in its region. Every method is static except ang, which needs a Parser
 * instance.
 */
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
    public partial class Parser
    {

      
        #region TP2154 Visibility and Enabled states for TCAS II, PELRIZA IACE, UAT and MR tab
        /// <summary>
        /// True when at least one of TCAS, PELRIZA, UAT or MR is both available on the unit and set
        /// in PKeyIncludeFunctionality. Availability without the slot, or the slot without
        /// availability, does not count. Example: UAT available with its UATForge slot false, plus
        /// MR licensed but not available, returns false. PKeyIncludeFunctionality must hold an
        /// entry for every Functionality value cast as an index in this class, or the lookup throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static bool all()
        {
            // The MR clause has no parentheses of its own, but && binds tighter than || in C#, so
            // it groups exactly like the three bracketed clauses. Evaluation stops at the first
            // clause that is true, so with TCAS available and licensed the PELRIZA, UAT and MR
            // checks are never called.
            return ((Module1.Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                 (Module1.Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                  (Module1.Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                   Module1.Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]);
        }

        /// <summary>
        /// Same expression as all(), clause for clause, so at any moment both return the same
        /// value. A change to one that should also hold for the other has to be made in both.
        /// </summary>
        private static bool alm()
        {
            // Within each clause the availability call runs before the slot is read. When an
            // option is unavailable its slot is never indexed, and an option that is available but
            // unlicensed makes only that clause false.
            return ((Module1.Utility.TCASAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                (Module1.Utility.PELRIZAAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                 (Module1.Utility.UATAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                  Module1.Utility.MRAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]);
        }
        #endregion

        #region utcScreen1 Tcas2Tab
        /// <summary>
        /// Returns a constant true. No unit, licence or scenario state changes the result.
        /// </summary>
        private static bool aln()
        { return true; }

        /// <summary>
        /// Also a constant true, like aln, with nothing read.
        /// </summary>
        private static bool alo()
        { return true; }

        /// <summary>
        /// True only while no scenario is running. Licence slots and option availability play no
        /// part, so a unit without TCAS still gets true here whenever it is idle.
        /// </summary>
        private static bool alp()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Same running-state rule as alp. Both flip together when IsScenarioRunning changes.
        /// </summary>
        private static bool alq()
        { return (!frmTMain.IsScenarioRunning); }
        #endregion

        #region  UAT
        /// <summary>
        /// The UAT region returns a constant true. Neither UAT availability nor the UATForge slot
        /// is consulted here.
        /// </summary>
        private static bool alr()
        {
            return true;
        }

        /// <summary>
        /// Constant true, matching alr.
        /// </summary>
        private static bool als()
        {
            return true;
        }
        #endregion

        #region ASA MR
        /// <summary>
        /// Needs the Is7000 check on TxReleaseNumber and all four options available at once, an AND
        /// across them where all() needs only one. Licence slots and running state are not read.
        /// Example: Is7000 true with TCAS, PELRIZA and UAT available but MR not gives false.
        /// </summary>
        private static bool alt()
        {
            // Is7000 is evaluated first. When it is false none of the four availability calls run,
            // and each later call runs only if every earlier one returned true.
            return frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber) &&
            Utility.TCASAvailable() && Utility.PELRIZAAvailable() &&
            Utility.UATAvailable() && Utility.MRAvailable();
        }

        /// <summary>
        /// Same rule as alt, so both predicates always agree.
        /// </summary>
        private static bool alu()
        {
            return frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber) &&
            Utility.TCASAvailable() && Utility.PELRIZAAvailable() &&
            Utility.UATAvailable() && Utility.MRAvailable();
        }
        #endregion

        #region TP4359
        /// <summary>
        /// Depends on nothing but the running state. True when idle, false during a run.
        /// </summary>
        private static bool alv()
        {
            return !frmTMain.IsScenarioRunning;
        }

        /// <summary>
        /// Same as alv.
        /// </summary>
        private static bool alw()
        {
            return !frmTMain.IsScenarioRunning;
        }
        #endregion

        #region ADS-B Enable/Disable controls
        /// <summary>
        /// Constant true for this ADS-B control.
        /// </summary>
        private static bool alx()
        {
            return true;
        }

        /// <summary>
        /// Constant true, like alx.
        /// </summary>
        private static bool aly()
        {
            return true;
        }

        /// <summary>
        /// This and the five predicates after it share one rule: enabled only while no scenario is
        /// running. They read no licence or availability state.
        /// </summary>
        private static bool alz()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Same running-state rule as alz.
        /// </summary>
        private static bool ama()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Same running-state rule as alz.
        /// </summary>
        private static bool amb()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Same running-state rule as alz.
        /// </summary>
        private static bool amc()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Same running-state rule as alz.
        /// </summary>
        private static bool amd()
        { return (!frmTMain.IsScenarioRunning); }

        /// <summary>
        /// Last of the six running-state predicates in this region.
        /// </summary>
        private static bool ame()
        { return (!frmTMain.IsScenarioRunning); }
        #endregion

        #region SDX Assets utcScreen1 controls
        /// <summary>
        /// False while a scenario runs. Otherwise it reads only the TCAS, PELRIZA, UAT and MR licence
        /// slots and not option availability, so a set slot for an option that is absent still
        /// gives true. The running check comes first, so the slots are not read during a run.
        /// </summary>
        private static bool amf()
        {
            // Example: idle, with only the MultiThreatForge slot set, gives true even when
            // MRAvailable() would return false, because availability is never asked.
            return (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
             (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
              (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
               (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]));
        }

        /// <summary>
        /// Looks only at the Extended_XPDRForge slot, after the running check. XPDR availability is
        /// not tested, so a licensed slot on a unit without XPDR still gives true while idle.
        /// </summary>
        private static bool amg()
        {
            return (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]));
        }

        /// <summary>
        /// Adds the Extended_XPDRForge slot to the four slots amf reads. Example: idle with only
        /// Extended_XPDRForge set makes this true while amf returns false.
        /// </summary>
        private static bool amh()
        {
            return (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]) ||
              (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) || (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
               (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]));
        }

        /// <summary>
        /// No running check, so unlike the other predicates in this region the result stays the
        /// same when a scenario starts. TCAS must be available, TCASScenarioAvailable() must hold,
        /// and the TCASIIForge slot must be set, in that order.
        /// </summary>
        private static bool ami()
        {
            // Short-circuit order means TCASScenarioAvailable() is only called when
            // TCASAvailable() is true, and the slot is only read when both are true.
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/];
        }

        /// <summary>
        /// Same three-part TCAS rule as ami.
        /// </summary>
        private static bool amj()
        {
            return Utility.TCASAvailable() && Utility.TCASScenarioAvailable() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/];
        }

        /// <summary>
        /// XPDR must be available, at least one of the Mode or SDX capabilities must be available,
        /// and the Extended_XPDRForge slot must be set. Example: XPDR available, Mode false, SDX
        /// true, slot set gives true. With Mode and SDX both false it gives false whatever the slot
        /// holds.
        /// </summary>
        private static bool amk()
        {
            // The inner parentheses around the Mode/SDX pair matter. Without them && would bind
            // first and the expression would become (XPDR and Mode) or (SDX and slot), letting SDX
            // plus the slot pass without XPDR availability.
            return (Module1.Utility.XPDRAvailable() && (Module1.Utility.XPDRModeAvailable() || Module1.Utility.XPDRSDXAvailable()) &&
                frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]);
        }

        /// <summary>
        /// Same rule as amk, with no running-state check.
        /// </summary>
        private static bool aml()
        {
            // Short-circuit order: if XPDRAvailable() is false, neither capability call nor the
            // slot lookup runs.
            return (Module1.Utility.XPDRAvailable() && (Module1.Utility.XPDRModeAvailable() || Module1.Utility.XPDRSDXAvailable()) &&
                frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]);
        }

        /// <summary>
        /// Same expression as amf: false during a run, otherwise any of the four TCAS, PELRIZA, UAT
        /// or MR slots.
        /// </summary>
        private static bool amm()
        {
            return (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                    (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                    (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]));
        }

        /// <summary>
        /// Puts the Is7000 release check in front of amm's rule. Example: Is7000 false gives false
        /// without reading the running flag or any slot. Is7000 true, idle, UAT slot set gives
        /// true.
        /// </summary>
        private static bool amn()
        {
            // The outer parentheses around the four slot reads are needed. Without them && would
            // attach only to the TCAS slot, and a set PELRIZA, UAT or MR slot would return true
            // even during a run or on a non-7000 release.
            return frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber) &&
                (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]));
        }

        /// <summary>
        /// Same rule as amn, so both always agree.
        /// </summary>
        private static bool amo()
        {
            return frmTMain.mytools.Is7000(frmTMain.TxReleaseNumber) &&
                (!frmTMain.IsScenarioRunning) && ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]));
        }
        #endregion

        #region Message Rate Menu
        /// <summary>
        /// Constant true for this message-rate item.
        /// </summary>
        private static bool amp()
        {
            return true;
        }

        /// <summary>
        /// Running-state only. True when idle.
        /// </summary>
        private static bool amq()
        {
            return !frmTMain.IsScenarioRunning;
        }

        /// <summary>
        /// False during a run. Otherwise it needs the UAT or the Extended XPDR slot. TCAS II, PELRIZA
        /// and MR slots do not count here.
        /// </summary>
        private static bool amr()
        {
            // Example: idle, UATForge false and Extended_XPDRForge true gives true. During a run
            // neither slot is read.
            return !frmTMain.IsScenarioRunning  && 
                        ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                        (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]));
        }

        /// <summary>
        /// Same rule as amr.
        /// </summary>
        private static bool ams()
        {
            return !frmTMain.IsScenarioRunning &&
                        ((frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.UATForge/*13*/]) ||
                         (frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.Extended_XPDRForge/*20*/]));
        }
        /// <summary>
        /// Reads only TCAS availability. It ignores the TCASIIForge slot and running state, so an
        /// unlicensed TCAS on the unit still gives true, even during a run.
        /// </summary>
        private static bool amt()
        {
            return (Utility.TCASAvailable());
        }
        #endregion

        #region PELRIZA Menu controls
        /// <summary>
        /// The three PELRIZA menu predicates return true unconditionally. PELRIZA availability and
        /// licence are not read.
        /// </summary>
        private static bool amu()
        {
            return true;
        }

        private static bool amv()
        {
            return true;
        }

        private static bool amw()
        {
            return true;
        }
        #endregion

        #region  XPDR Menu Contols

        /// <summary>
        /// The three XPDR menu predicates return a constant true. XPDR availability and the
        /// Extended_XPDRForge slot are not consulted.
        /// </summary>
        private static bool amx()
        {
            return true;
        }

        /// <summary>
        /// Constant true, as amx.
        /// </summary>
        private static bool amy()
        {
            return true;
        }

        /// <summary>
        /// Constant true, as amx.
        /// </summary>
        private static bool amz()
        {
            return true;
        }
        #endregion

        #region DO260 Menu

        /// <summary>
        /// Shared DO-260 gate, repeated unchanged by every predicate in this region. A path opens
        /// only when all three of its checks hold: the option is available, its DO-260 capability
        /// is available, and its PKeyIncludeFunctionality slot is set. Only the TCAS, PELRIZA and MR
        /// paths exist. A UAT licence or UAT availability never enables a DO-260 control. Example:
        /// TCAS available and licensed but TCASDO260Available() false, with PELRIZA and MR absent,
        /// returns false without consulting the product key.
        /// </summary>
        private static bool ana()
        {
            // The if only decides whether the product key is consulted at all. Passing it does not
            // by itself make the method return true.
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||              
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                // Once a DO-260 path qualifies, the result is whatever IsDO260TESTInclude reports
                // for TTG7000ProductKey. Example: TCAS fully qualified but that check false gives
                // false.
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            // Reached when no TCAS, PELRIZA or MR path qualifies. The product key is never
            // examined on this branch.
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana, so both return the same value at the same
        /// moment.
        /// </summary>
        private static bool anb()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                 
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                // The product-key call decides the result here, as in ana.
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same DO-260 gate as ana. The clauses are tried TCAS, then PELRIZA, then MR, stopping at
        /// the first that holds.
        /// </summary>
        private static bool anc()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate as ana. A PELRIZA path qualifies only when SELEXDO260Available() holds, not a
        /// PELRIZA-named check.
        /// </summary>
        private static bool ane()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                    
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anf()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Declared without static, so unlike every other predicate here it must be called on a
        /// Parser instance. It adds one condition to the shared gate: myform.IsTTGResetRunning must
        /// be false.
        /// </summary>
        private bool ang()
        {
            if ((Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||               
                (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                // && evaluates left to right, so IsTTGResetRunning is read only after
                // IsDO260TESTInclude returns true. Example: gate passes, key includes DO-260,
                // reset running gives false.
                return ((frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey)) &&
                    (myform.IsTTGResetRunning == false));
            }
            // No qualifying path gives false without reading the product key or the reset flag.
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anh()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                    
                   (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool ani()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana. The MR path needs MRDO260Available() as well as
        /// MR availability and the MultiThreatForge slot.
        /// </summary>
        private static bool anj()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                   (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool ank()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anl()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anm()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana. Running state is not read, so the result holds
        /// during a scenario run.
        /// </summary>
        private static bool ann()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool ano()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anp()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anq()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anr()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                  
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool ans()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana. The UATForge slot appears in no clause.
        /// </summary>
        private static bool ant()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anu()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anv()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                 
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anw()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                    
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anx()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool any()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool anz()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool aoa()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool aob()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                 
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

       

        /// <summary>
        /// Same gate and product-key check as ana.
        /// </summary>
        private static bool aoc()
        {
            if (
                    (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                    (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }

        /// <summary>
        /// Last DO-260 predicate, again the gate and product-key check from ana. Any change to that
        /// rule has to be repeated here and in every copy above.
        /// </summary>
        private static bool aod()
        {
            if (
                     (Utility.TCASAvailable() && Utility.TCASDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.TCASIIForge/*23*/]) ||
                     (Utility.PELRIZAAvailable() && Utility.SELEXDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.SELEXIACEForge/*10*/]) ||                   
                    (Utility.MRAvailable() && Utility.MRDO260Available() && frmTMain.PKeyIncludeFunctionality[(int)Module1.Functionality.MultiThreatForge/*21*/]))
            {
                return frmTMain.mytools.IsDO260TESTInclude(frmTMain.TTG7000ProductKey);
            }
            return false;
        }
        #endregion


        #region Channel1 Menu
        /// <summary>
        /// False whenever the selected scenario type is DO260, whatever is licensed. Otherwise any
        /// one of the TCAS II, PELRIZA, MR or Extended XPDR slots is enough. A UAT slot alone does
        /// not count, and option availability is not checked. IsScenarioRunning is not read either,
        /// so the result does not change when a run starts.
        /// </summary>
        private static bool aoe()
        {
            // The scenario-type test is first, so a DO260 selection returns false before any slot
            // is indexed. Example: scenario not DO260 with only Extended_XPDRForge set gives true.
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));

        }
        /// <summary>
        /// Same rule as aoe.
        /// </summary>
        private static bool aof()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));

        }
        /// <summary>
        /// Uses option availability instead of licence slots and, unlike aoe, counts XPDR and UAT.
        /// Example: only UATAvailable() true and scenario not DO260 gives true, where aoe would
        /// give false for a UAT-only licence.
        /// </summary>
        private static bool aog()
        {
            // The availability calls run before the scenario-type test, so they are still made
            // when DO260 is selected, stopping at the first option that reports available.
            return ((Utility.TCASAvailable() ||
                Utility.PELRIZAAvailable() ||
                Utility.XPDRAvailable() ||
                Utility.UATAvailable() ||
                Utility.MRAvailable() )&& (frmTMain.scenarioTypeSelected != eScenarioType.DO260));                
                

        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aoh()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aoi()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same availability rule as aog, with the same evaluation order.
        /// </summary>
        private static bool aoj()
        {
            return ((Utility.TCASAvailable() ||
                Utility.PELRIZAAvailable() ||
                Utility.XPDRAvailable() ||
                Utility.UATAvailable() ||
                Utility.MRAvailable())
                  && (frmTMain.scenarioTypeSelected != eScenarioType.DO260));


        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aok()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aol()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aom()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe. Option availability is not read, so a licensed but absent
        /// option still enables it.
        /// </summary>
        private static bool aon()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aoo()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aop()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aoq()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Same licence-slot rule as aoe.
        /// </summary>
        private static bool aor()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        /// <summary>
        /// Last Channel1 predicate, with aoe's rule. The DO260 exclusion and the four-slot set have
        /// to be edited here too if they change.
        /// </summary>
        private static bool aos()
        {
            return ((frmTMain.scenarioTypeSelected != eScenarioType.DO260) &&
               (((frmTMain.PKeyIncludeFunctionality[(int)Functionality.TCASIIForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.SELEXIACEForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.MultiThreatForge] ||
                  frmTMain.PKeyIncludeFunctionality[(int)Functionality.Extended_XPDRForge]))));
        }
        #endregion


    }
}
