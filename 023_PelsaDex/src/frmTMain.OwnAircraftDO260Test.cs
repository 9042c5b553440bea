/*
 * Handles remote scenario commands that set or query the own-aircraft position and Mode S address,
 * move the UI to the own-aircraft, 429 configuration and DO-260 test menus, initialise generators,
 * and read or change DO-260 special-test and timing fields. Payloads arrive as byte arrays, and
 * each handler checks their length with HasBytes before decoding. Scenario commands carry doubles
 * read with BitConverter, 429 data carries four-byte floats passed through mytools.SwapFourBytes,
 * and DO-260 commands carry ASCII text. Decoded values go to a screen control, an UpdateOwn
 * method, or a reply sent through TTG_InstrumentSetting_ReplyToQuery. Most handlers end with
 * doScenarioMember.Set(), early exits included; DO260_StartTest and the menu helpers do not call
 * it. Menu helpers compare the name of collectionMenus[currentMenu] with a target page and only
 * call GoToPageName when it differs.
 */
namespace PelsaDex
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.ServiceModel.Dispatcher;
    using System.Text;
    using System.Threading;
    using System.Windows;
    using System.Windows.Forms;
    using GarneVik;
    using DorbeVan;
    using SoltaVel;
    using TPGEMessage;
    using TPGEUtilities;
    using AlvaLor;
    using TalsaVex;
    using CYVIDOR;
    using TrafficDisplay;

    public partial class frmTMain : Form
    {
        /// <summary>
        /// Checked before DO-260 menu moves; while it reports IsBusy, those moves set
        /// PendingdoMoveToPageSet instead of calling ProceedMovetoPage.
        /// </summary>
        public BackgroundWorker backWaitingForOEM;
        /// <summary>
        /// Set to true at the end of Scenario_GetOwnAircraft429, after the new own-aircraft values
        /// have been applied.
        /// </summary>
        private bool DoBackRangeCalculation;
        /// <summary>
        /// Raised by MoveToDO260TestMenu and MoveToMRDO260TestMenu when backWaitingForOEM is busy,
        /// in place of the ProceedMovetoPage call they then skip.
        /// </summary>
        private bool PendingdoMoveToPageSet;
        /// <summary>
        /// Latest latitude decoded from a 429 payload by Scenario_GetOwnAircraft429; the next three
        /// fields hold longitude, altitude and heading from the same payload.
        /// </summary>
        private double ownLatitude429;
        private double ownLongitude429;
        private double ownAltitude429;
        private double ownHeading429;
        /// <summary>
        /// Incremented by Scenario_GetOwnAircraft429 when latitude, longitude or altitude changes
        /// outside ADS-B, UAT and multi-receiver scenarios; as a ushort it wraps to 0 after 65535.
        /// </summary>
        private ushort pendingReCreateMSPosSquitters;
        /// <summary>
        /// Incremented by Scenario_GetOwnAircraft429 when a different Mode S address arrives, under
        /// the same scenario conditions as the counter above.
        /// </summary>
        private ushort pendingReUpdateGndInterrogationByOwnAddress;
        public TPGETCASMain tcasmainScreen;
        public TPGETCASOwnAircraft tcasOwnAirPosScreen;
        public static TPGETransponder tpgeTransponder;
        public static TPGESysErrors tpgeSysErrors;
        public TPGETxDO260 tpgeTxDO260;
        public TPGEMultiReceiver tpgemulti;
        /// <summary>
        /// Adapter id recorded by DO260_StartTest; reset to eAdapter.TTG once an acknowledgement
        /// has been sent to it.
        /// </summary>
        private byte sourceACT;
        public static eScenarioType scenarioRunning;

        /// <summary>
        /// Payload layout depends on the action. SetPosition needs 40 bytes, with latitude at
        /// offset 0, longitude at 8 and altitude at 32; bytes 16 to 31 are not read here. The
        /// single-value setters need one 8-byte double, and SetMSAddress needs a 4-byte int. A
        /// short payload skips straight to the final signal without any reply.
        /// </summary>
        private void TCASSystemSettings_ScenarioOwnAircraft(byte source, byte action, byte[] data)
        {
            double result = 0;
            switch (action)
            {
                // Unlike the single-value setters below, SetPosition checks neither the control
                // ranges nor OwnInputEnable.
                case (byte)eOwnAircraftAction.SetPosition:
                    if (!HasBytes(data, 40))
                        break;
                    result = BitConverter.ToDouble(data, 0);
                    // When the screen exists and its control holds a different value, only the
                    // control is assigned and no UpdateOwnLatitude call is made here. With no
                    // screen, or with an equal value, UpdateOwnLatitude is called directly with
                    // true. Longitude and altitude follow the same pattern.
                    if (tcasOwnAirPosScreen != null && tcasOwnAirPosScreen.numLatitude.Value != result)
                        tcasOwnAirPosScreen.numLatitude.Value = result;
                    else
                        UpdateOwnLatitude(result, true);

                    result = BitConverter.ToDouble(data, 8);
                    if (tcasOwnAirPosScreen != null && tcasOwnAirPosScreen.numLongitude.Value != result)
                        tcasOwnAirPosScreen.numLongitude.Value = result;
                    else
                        UpdateOwnLongitude(result, true);

                    result = BitConverter.ToDouble(data, 32);
                    if (tcasOwnAirPosScreen != null && tcasOwnAirPosScreen.numAltitude.Value != result)
                        tcasOwnAirPosScreen.numAltitude.Value = result;
                    else
                        UpdateOwnAltitude(result, true);
                    break;

                case (byte)eOwnAircraftAction.SetAltitude:
                    if (!HasBytes(data, 8))
                        break;
                    result = BitConverter.ToDouble(data, 0);
                    // An in-range value is applied only while OwnInputEnable is 0. An in-range
                    // value with input disabled is dropped without a reply. An out-of-range value
                    // gets the current altitude back with no decimals, e.g. 3500.4 replies "3500".
                    if (tcasOwnAirPosScreen != null)
                    {
                        if (tcasOwnAirPosScreen.numAltitude.Range.Contains(result))
                        {
                            if (mytools.OwnInputEnable == 0)
                            {
                                if (tcasOwnAirPosScreen.numAltitude.Value != result)
                                    tcasOwnAirPosScreen.numAltitude.Value = result;
                                else
                                    UpdateOwnAltitude(result, true);
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tcasOwnAirPosScreen.numAltitude.Value.ToString("f0"));
                    }
                    else
                    {
                        // With no screen, a temporary TPGETCASOwnAircraft is built only to read
                        // the altitude control's Range and is disposed by the using block; the
                        // reply then comes from mytools.OwnAltitude instead of a control.
                        using (AlvaLor.TPGETCASOwnAircraft tmp = new AlvaLor.TPGETCASOwnAircraft())
                        {
                            if (tmp.numAltitude.Range.Contains(result))
                            {
                                if (mytools.OwnInputEnable == 0)
                                    UpdateOwnAltitude(result, true);
                            }
                            else
                                TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnAltitude.ToString("f0"));
                        }
                    }
                    break;

                case (byte)eOwnAircraftAction.SetHeading:
                    if (!HasBytes(data, 8))
                        break;
                    result = BitConverter.ToDouble(data, 0);
                    if (tcasOwnAirPosScreen != null)
                    {
                        // An out-of-range heading gets the current heading back with three
                        // decimals, e.g. 90 replies "90.000".
                        if (tcasOwnAirPosScreen.numHeading.Range.Contains(result))
                        {
                            if (mytools.OwnInputEnable == 0)
                            {
                                // The control receives the raw heading, while a direct
                                // UpdateOwnHeading call receives it after
                                // mytools.AdjustTrackTo360Interval.
                                if (tcasOwnAirPosScreen.numHeading.Value != result)
                                    tcasOwnAirPosScreen.numHeading.Value = result;
                                else
                                    UpdateOwnHeading(mytools.AdjustTrackTo360Interval(result));
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tcasOwnAirPosScreen.numHeading.Value.ToString("f3"));
                    }
                    else
                    {
                        using (AlvaLor.TPGETCASOwnAircraft tmp = new AlvaLor.TPGETCASOwnAircraft())
                        {
                            if (tmp.numHeading.Range.Contains(result))
                            {
                                if (mytools.OwnInputEnable == 0)
                                    UpdateOwnHeading(mytools.AdjustTrackTo360Interval(result));
                            }
                            else
                                TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnHeading.ToString("f3"));
                        }
                    }
                    break;

                case (byte)eOwnAircraftAction.SetLatitude:
                    if (!HasBytes(data, 8))
                        break;
                    // Latitude and longitude replies use six decimals, e.g. 1.5 replies
                    // "1.500000"; otherwise this case mirrors SetAltitude.
                    result = BitConverter.ToDouble(data, 0);
                    if (tcasOwnAirPosScreen != null)
                    {
                        if (tcasOwnAirPosScreen.numLatitude.Range.Contains(result))
                        {
                            if (mytools.OwnInputEnable == 0)
                            {
                                if (tcasOwnAirPosScreen.numLatitude.Value != result)
                                    tcasOwnAirPosScreen.numLatitude.Value = result;
                                else
                                    UpdateOwnLatitude(result, true);
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tcasOwnAirPosScreen.numLatitude.Value.ToString("f6"));
                    }
                    else
                    {
                        using (AlvaLor.TPGETCASOwnAircraft tmp = new AlvaLor.TPGETCASOwnAircraft())
                        {
                            if (tmp.numLatitude.Range.Contains(result))
                            {
                                if (mytools.OwnInputEnable == 0)
                                    UpdateOwnLatitude(result, true);
                            }
                            else
                                TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnLatitude.ToString("f6"));
                        }
                    }
                    break;

                case (byte)eOwnAircraftAction.SetLongitude:
                    if (!HasBytes(data, 8))
                        break;
                    result = BitConverter.ToDouble(data, 0);
                    if (tcasOwnAirPosScreen != null)
                    {
                        if (tcasOwnAirPosScreen.numLongitude.Range.Contains(result))
                        {
                            if (mytools.OwnInputEnable == 0)
                            {
                                if (tcasOwnAirPosScreen.numLongitude.Value != result)
                                    tcasOwnAirPosScreen.numLongitude.Value = result;
                                else
                                    UpdateOwnLongitude(result, true);
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tcasOwnAirPosScreen.numLongitude.Value.ToString("f6"));
                    }
                    else
                    {
                        using (AlvaLor.TPGETCASOwnAircraft tmp = new AlvaLor.TPGETCASOwnAircraft())
                        {
                            if (tmp.numLongitude.Range.Contains(result))
                            {
                                if (mytools.OwnInputEnable == 0)
                                    UpdateOwnLongitude(result, true);
                            }
                            else
                                TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnLongitude.ToString("f6"));
                        }
                    }
                    break;

                case (byte)eOwnAircraftAction.SetMSAddress:
                    if (!HasBytes(data, 4))
                        break;
                    // The address is read as an Int32 and held in the double result so
                    // Range.Contains can test it, then cast back to int for UpdateOwnMSAddress.
                    result = BitConverter.ToInt32(data, 0);
                    if (tcasOwnAirPosScreen != null)
                    {
                        // An out-of-range address gets the current address back as six hex digits,
                        // e.g. 11259375 replies "ABCDEF".
                        if (tcasOwnAirPosScreen.numModeSAA.Range.Contains(result))
                        {
                            if (mytools.OwnInputEnable == 0)
                            {
                                if (tcasOwnAirPosScreen.numModeSAA.Value != result)
                                    tcasOwnAirPosScreen.numModeSAA.Value = result;
                                else
                                    UpdateOwnMSAddress((int)result);
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, ((int)tcasOwnAirPosScreen.numModeSAA.Value).ToString("X6"));
                    }
                    else
                    {
                        using (AlvaLor.TPGETCASOwnAircraft tmp = new AlvaLor.TPGETCASOwnAircraft())
                        {
                            if (tmp.numModeSAA.Range.Contains(result))
                            {
                                if (mytools.OwnInputEnable == 0)
                                    UpdateOwnMSAddress((int)result);
                            }
                            else
                                TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnModeSAA.ToString("X6"));
                        }
                    }
                    break;

                case (byte)eOwnAircraftAction.GetCurrentState:
                    // No payload is needed. With latitude 1.5, longitude 2.25, altitude 3000 and
                    // heading 90, the reply is "1.500000,2.250000,3000,90.000".
                    TTG_InstrumentSetting_ReplyToQuery(source, mytools.OwnLatitude.ToString("f6") + "," + mytools.OwnLongitude.ToString("f6") + "," + mytools.OwnAltitude.ToString("f0") + "," + mytools.OwnHeading.ToString("f3"));
                    break;
            }

            // Reached after every case, including short payloads and unknown actions, so the
            // caller is signalled even when nothing changed.
            doScenarioMember.Set();
        }

        /// <summary>
        /// Returns false for a null array or one shorter than count, so the handlers never index
        /// past the end of the payload.
        /// </summary>
        private static bool HasBytes(byte[] data, int count)
        {
            return data != null && data.Length >= count;
        }

        /// <summary>
        /// Page creation and the jump to the named page happen only when TCAS is included;
        /// ProceedMovetoPage runs either way.
        /// </summary>
        private void MoveToOwnAircraftMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                this.CreateTTGTCASMainPage();
                this.GoToPageName("Own Aircraft Menu");
            }
            this.ProceedMovetoPage();
        }

        private void MoveTo429ConfigurationMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
                this.GoToPageName("429 Configuration Menu");
            this.ProceedMovetoPage();
        }

        private void MoveToUATReceivingStationMenu()
        {
            this.GoToPageName("UAT Receiving Station Menu");
            this.ProceedMovetoPage();
        }

        private void MoveToReceivingStationMenu()
        {
            this.GoToPageName("Receiving Station Menu");
            this.ProceedMovetoPage();
        }

        private void MoveToMROwnAircraftMenu()
        {
            this.GoToPageName("Multi-Receiver Own Aircraft Menu");
            this.ProceedMovetoPage();
        }

        /// <summary>
        /// Picks the target menu from the scenario type and navigates only when a menu is current
        /// and differs from it; with currentMenu below 0 or already on the target, only
        /// ProceedMovetoPage runs.
        /// </summary>
        private void OwnAircraftGoTo()
        {
            // Runs before the switch reads scenarioTypeSelected.
            this.Scenario_SetType();
            switch (scenarioTypeSelected)
            {
                case eScenarioType.ADS_B:
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Receiving Station Menu") != 0)
                        this.MoveToReceivingStationMenu();
                    else
                        this.ProceedMovetoPage();
                    break;

                case eScenarioType.UAT:
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("UAT Receiving Station Menu") != 0)
                        this.MoveToUATReceivingStationMenu();
                    else
                        this.ProceedMovetoPage();
                    break;

                case eScenarioType.MULTISCE:
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Own Aircraft Menu") != 0)
                        this.MoveToMROwnAircraftMenu();
                    else
                        this.ProceedMovetoPage();
                    break;

                default:
                    // The default branch covers TCAS and every other type; only TCAS can switch
                    // pages here, and all others simply proceed.
                    if (scenarioTypeSelected == eScenarioType.TCAS && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Own Aircraft Menu") != 0)
                        this.MoveToOwnAircraftMenu();
                    else
                        this.ProceedMovetoPage();
                    break;
            }
        }

        /// <summary>
        /// Same name comparison as OwnAircraftGoTo, fixed to the 429 configuration page.
        /// </summary>
        private void Configuration429GoTo()
        {
            if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("429 Configuration Menu") != 0)
                this.MoveTo429ConfigurationMenu();
            else
                this.ProceedMovetoPage();
        }

        /// <summary>
        /// The checks are exclusive and ordered: TCAS, then multi-receiver, then UAT. The first
        /// included product decides the branch, so a null screen for that product leaves only the
        /// final signal.
        /// </summary>
        private void TCASSystemSettings_InitGens()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                if (tcasmainScreen != null)
                    InitializeGenerators();
            }
            else if (mytools.IsMULTISCEInclude(TTG7000ProductKey))
            {
                if (tpgemulti != null)
                {
                    // The configuration string comes from table index 1, row 0, column 11 with
                    // spaces removed, e.g. "A B" becomes "AB".
                    UpdateGensByMRConfiguration(tpgemulti.datasetMultiRx.Tables[1].Rows[0][11].ToString().Replace(" ", ""), true);
                    TTG7000_MRMode("");
                }
            }
            else if (mytools.IsUATInclude(TTG7000ProductKey) && tpgeUAT != null)
            {
                // The tpgeUAT null check sits in the branch condition, so a UAT product without
                // its screen does nothing here.
                tpgeUAT.SetupNormal(TxReleaseNumber, -1);
                TTG7000_UATMode();
            }
            doScenarioMember.Set();
        }

        private void XPDRSystemSettings_InitGens()
        {
            if (mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                if (tpgeTransponder != null)
                {
                    tpgeTransponder.InitializeXPDRGenerators(TxReleaseNumber);
                    // The test mode index comes from cboTestMode when tpgeXPDRSDX exists, else 0.
                    TTG7000_XPDRMode(tpgeXPDRSDX != null ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
                }
            }
            doScenarioMember.Set();
        }

        /// <summary>
        /// The first 16 bytes hold four 4-byte floats: latitude, longitude, altitude, heading.
        /// Bytes 16 to 19, when present, hold the Mode S address. Shorter payloads only signal.
        /// </summary>
        private void Scenario_GetOwnAircraft429(byte[] data)
        {
            if (!HasBytes(data, 16))
            {
                doScenarioMember.Set();
                return;
            }
            // dest is reused, and each BlockCopy overwrites all four bytes before the swap and
            // conversion, so no value leaks into the next.
            byte[] dest = new byte[4];
            int modeSAA = 0;
            Buffer.BlockCopy(data, 0, dest, 0, 4);
            this.ownLatitude429 = System.BitConverter.ToSingle(mytools.SwapFourBytes(dest), 0);

            Buffer.BlockCopy(data, 4, dest, 0, 4);
            this.ownLongitude429 = System.BitConverter.ToSingle(mytools.SwapFourBytes(dest), 0);

            Buffer.BlockCopy(data, 8, dest, 0, 4);
            this.ownAltitude429 = System.BitConverter.ToSingle(mytools.SwapFourBytes(dest), 0);

            Buffer.BlockCopy(data, 12, dest, 0, 4);
            this.ownHeading429 = System.BitConverter.ToSingle(mytools.SwapFourBytes(dest), 0);

            // With a 16-byte payload, modeSAA takes mytools.OwnModeSAA. The address comparison
            // below then cannot differ, and UpdateOwnMSAddress is skipped.
            if (data.Length >= 20)
            {
                Buffer.BlockCopy(data, 16, dest, 0, 4);
                modeSAA = System.BitConverter.ToInt32(mytools.SwapFourBytes(dest), 0);
            }
            else
                modeSAA = mytools.OwnModeSAA;

            // Contains also matches "Multi-Receiver Own Aircraft Menu". The panel update below
            // runs even when tcasOwnAirPosScreen is null.
            if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().Contains("Own Aircraft Menu"))
            {
                if (tcasOwnAirPosScreen != null)
                {
                tcasOwnAirPosScreen.numLatitude.Value = ownLatitude429;
                tcasOwnAirPosScreen.numLongitude.Value =  ownLongitude429;
                tcasOwnAirPosScreen.numAltitude.Value = ownAltitude429;
                // The displayed heading goes through AdjustTrackTo180Interval, while
                // UpdateOwnHeading below receives the raw 429 heading.
                tcasOwnAirPosScreen.numHeading.Value = mytools.AdjustTrackTo180Interval(ownHeading429);
                if (data.Length >= 20)
                    tcasOwnAirPosScreen.numModeSAA.Value = modeSAA;
                }

                ThruOwnAircraftControlsCollectionPanelMenu_UpdateValues();
            }

            // These comparisons read the mytools values before the UpdateOwn calls below run; a
            // heading change alone raises nothing. A request is counted only when a scenario
            // exists, it is not ADS-B, UAT or multi-receiver, and either nothing is running or the
            // running type is neither TCAS nor RDU.
            if (this.ownAltitude429 != mytools.OwnAltitude || this.ownLatitude429 != mytools.OwnLatitude || this.ownLongitude429 != mytools.OwnLongitude)
            {
                if (currentScenario != null && currentScenario.ScenarioType != eScenarioType.ADS_B && currentScenario.ScenarioType != eScenarioType.UAT && currentScenario.ScenarioType != eScenarioType.MULTISCE)
                {
                    if ((IsScenarioRunning && scenarioRunning != eScenarioType.TCAS && scenarioRunning != eScenarioType.RDU) || !IsScenarioRunning)
                        this.pendingReCreateMSPosSquitters++;
                }
            }
            if (modeSAA != mytools.OwnModeSAA && currentScenario != null && currentScenario.ScenarioType != eScenarioType.ADS_B && currentScenario.ScenarioType != eScenarioType.UAT && currentScenario.ScenarioType != eScenarioType.MULTISCE)
            {
                if ((IsScenarioRunning && scenarioRunning != eScenarioType.TCAS && scenarioRunning != eScenarioType.RDU) || !IsScenarioRunning)
                    this.pendingReUpdateGndInterrogationByOwnAddress++;
            }
            // These calls pass false, where the scenario position commands pass true.
            this.UpdateOwnLatitude(this.ownLatitude429, false);
            this.UpdateOwnLongitude(this.ownLongitude429, false);
            this.UpdateOwnAltitude(this.ownAltitude429, false);
            this.UpdateOwnHeading(this.ownHeading429);
            if (data.Length >= 20)
                this.UpdateOwnMSAddress(modeSAA);
            this.DoBackRangeCalculation = true;
            doScenarioMember.Set();
        }

        /// <summary>
        /// The payload is ignored; the position handling is left to TCASOwnAircraftPosition.
        /// </summary>
        private void TrafficDisplay_ScenarioOwnAircraft(byte[] data)
        {
            this.TCASOwnAircraftPosition();
        }

        /// <summary>
        /// Logs the message in the system errors page and enables its save and clear buttons, then
        /// beeps and shows an error banner. set decides whether doScenarioMember is signalled.
        /// </summary>
        public void TTGInterface_Messages(string smsg, bool set)
        {
            CreateTPGESysErrorsPage();
            tpgeSysErrors.cmdSave.Enabled = true;
            tpgeSysErrors.cmdClear.Enabled = true;
            tpgeSysErrors.listErrors.Items.Add(smsg);
            System.Console.Beep();
            ShowError((int)eErrorType.ERROR, true, "Interface Message Error (go to System>>Errors Log).");
            if (set)
                doScenarioMember.Set();
        }

        /// <summary>
        /// When neither TCAS nor multi-receiver is included, this method does nothing at all.
        /// </summary>
        private void MoveToDO260TestMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                CreateTTGTCASMainPage();
                GoToPageName("RTCA/DO-260 Tests Menu");
                // While backWaitingForOEM is busy, the page name is set but the move is deferred
                // through PendingdoMoveToPageSet.
                if (backWaitingForOEM == null || !backWaitingForOEM.IsBusy)
                {
                    ProceedMovetoPage();
                    return;
                }
                else
                {
                    PendingdoMoveToPageSet = true;
                }
            }
            else if (mytools.IsMULTISCEInclude(TTG7000ProductKey))
                this.MoveToMRDO260TestMenu();
        }

        private void MoveToPelrizaDO260TestMenu()
        {
            this.GoToPageName("PELRIZA RTCA/DO-260 Tests Menu");
            this.ProceedMovetoPage();
        }

        /// <summary>
        /// Uses the same busy check and deferral as the TCAS DO-260 menu.
        /// </summary>
        private void MoveToMRDO260TestMenu()
        {
            this.GoToPageName("Multi-Receiver RTCA/DO-260 Tests");
            if (backWaitingForOEM == null || !backWaitingForOEM.IsBusy)
            {
                ProceedMovetoPage();
                return;
            }
            else
            {
                this.PendingdoMoveToPageSet = true;
            }
        }

        /// <summary>
        /// Unlike OwnAircraftGoTo, this does not call Scenario_SetType first and uses
        /// scenarioTypeSelected as it stands.
        /// </summary>
        private void DO260TestGoTo()
        {
            switch (scenarioTypeSelected)
            {
                case eScenarioType.ADS_B:
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("PELRIZA RTCA/DO-260 Tests Menu") != 0)
                        this.MoveToPelrizaDO260TestMenu();
                    else
                        this.ProceedMovetoPage();
                    break;

                case eScenarioType.MULTISCE:
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver RTCA/DO-260 Tests") != 0)
                        this.MoveToMRDO260TestMenu();
                    else
                        this.ProceedMovetoPage();
                    break;

                default:
                    // Navigates only with TCAS included and a different current menu; every other
                    // case just proceeds.
                    if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey) && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("RTCA/DO-260 Tests Menu") != 0)
                        this.MoveToDO260TestMenu();
                    else
                        this.ProceedMovetoPage();
                    break;
            }
        }

        private void DO260_InitializeTest()
        {
            // ResetTest runs before UpdateProcessorSettings, and both are skipped when the DO-260
            // screen does not exist.
            if (tpgeTxDO260 != null)
            {
                tpgeTxDO260.ResetTest();
                UpdateProcessorSettings();
            }
            doScenarioMember.Set();
        }

        private void DO260_StartTest(byte source)
        {
            // The caller's adapter is stored first, so it stays recorded when the method ends by
            // ticking the start box.
            sourceACT = source;
            // When the screen exists and is not yet started, the box is checked and no
            // acknowledgement is sent here.
            if (tpgeTxDO260 != null && !tpgeTxDO260.chkStartStop.Checked)
                tpgeTxDO260.chkStartStop.Checked = true;
            else
            {
                // This path covers a missing screen or a test already started. A non-TTG caller is
                // acknowledged at once and sourceACT reverts to TTG.
                if (sourceACT != (byte)eAdapter.TTG)
                {
                    // The acknowledgement is "." when OEMSelectIndex is 9, otherwise "*".
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = (byte)eAdapter.TTG;
                }
                // doBackProcess is set only while doBackProcessWaitOne is true.
                if (doBackProcessWaitOne)
                    doBackProcess.Set();
            }
        }

        private void DO260_StopTest()
        {
            if (tpgeTxDO260 != null)
                tpgeTxDO260.chkStartStop.Checked = false;
            doScenarioMember.Set();
        }

        private void DO260_STGenTarget(byte target)
        {
            // target indexes mytools.LowPowerGenerators; with three generators, a target of 3 is
            // skipped and only the signal is sent.
            if (tpgeTxDO260 != null && target < mytools.LowPowerGenerators.Count())
                tpgeTxDO260.UpdateSpecialTestField((byte)eDO260.Test_UniversalPulseGenerator, mytools.LowPowerGenerators[target]);
            doScenarioMember.Set();
        }

        /// <summary>
        /// Byte 0 selects the special test in mytools.SpecialTestName, byte 1 is the field id, and
        /// any remaining bytes form an ASCII value. Failed lookups reply "*" in Control mode and
        /// "?" otherwise.
        /// </summary>
        private void DO260_STUpdateField(byte source, byte[] data)
        {
            bool result = false;
            if (!HasBytes(data, 2))
            {
                TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");
                doScenarioMember.Set();
                return;
            }
            byte idETask = data[0];
            byte stField = data[1];
            // A payload of exactly two bytes yields an empty value, which contains no "QUERY" and
            // so is treated as a set.
            string value = Encoding.ASCII.GetString(data, 2, data.Length - 2);
            if (tpgeTxDO260 != null && idETask < mytools.SpecialTestName.Count())
            {
                // Query detection is a case-insensitive substring test, so "query?" also counts as
                // a query.
                if (value.ToUpper().Contains("QUERY") == false)
                {
                    // Field 0 is set to the test name before the requested field, and the
                    // description is rebuilt after both.
                    tpgeTxDO260.UpdateSpecialTestField(0, mytools.SpecialTestName[idETask]);
                    tpgeTxDO260.UpdateSpecialTestField(stField, value);
                    tpgeTxDO260.PopulateTestDescription();
                }
                else
                {
                    // A query is answered only when the active special test matches the one named
                    // by byte 0.
                    if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[idETask])
                    {
                        string qandValue = "";
                        switch (stField)
                        {
                            //访问Suppression、Side_Lobe_Supression复选框 Bug143
                            case (byte)eDO260.Test_TTG_XPDRSuppression:
                            case (byte)eDO260.Test_TTG_ADSBSuppression:
                                StringBuilder buildSelectedGen = new StringBuilder();
                                // The ten flag ids and the ten name ids are paired by position, so
                                // both arrays must keep the same order and length.
                                byte[] idSuppressions = stField == (byte)eDO260.Test_TTG_XPDRSuppression ? new byte[] { (byte)eDO260.Test_Suppression_ATCRBS_MS, (byte)eDO260.Test_Suppression_Mode_S, (byte)eDO260.Test_Suppression_ADSB_Short, (byte)eDO260.Test_Suppression_ADSB_Long, (byte)eDO260.Test_Suppression_XPDR_113501, (byte)eDO260.Test_Suppression_XPDR_S_113501, (byte)eDO260.Test_Suppression_ADSB_113501, (byte)eDO260.Test_Suppression_ADSB_S_113501, (byte)eDO260.Test_Suppression_UAT_ADSB_113501, (byte)eDO260.Test_Suppression_UAT_V2UR_113501 } : new byte[] { (byte)eDO260.Test_Side_Lobe_ATCRBS_MS, (byte)eDO260.Test_Side_Lobe_Mode_S, (byte)eDO260.Test_Side_Lobe_ADSB_Short, (byte)eDO260.Test_Side_Lobe_ADSB_Long, (byte)eDO260.Test_Side_Lobe_XPDR_113501, (byte)eDO260.Test_Side_Lobe_XPDR_S_113501, (byte)eDO260.Test_Side_Lobe_ADSB_113501, (byte)eDO260.Test_Side_Lobe_ADSB_S_113501, (byte)eDO260.Test_Side_Lobe_UAT_ADSB_113501, (byte)eDO260.Test_Side_Lobe_UAT_V2UR_113501 };
                                byte[] idSuppressionsName = stField == (byte)eDO260.Test_TTG_XPDRSuppression ? new byte[] { (byte)eDO260.Test_Suppression_ATCRBS_MS_Name, (byte)eDO260.Test_Suppression_Mode_S_Name, (byte)eDO260.Test_Suppression_ADSB_Short_Name, (byte)eDO260.Test_Suppression_ADSB_Long_Name, (byte)eDO260.Test_Suppression_XPDR_113501_Name, (byte)eDO260.Test_Suppression_XPDR_S_113501_Name, (byte)eDO260.Test_Suppression_ADSB_113501_Name, (byte)eDO260.Test_Suppression_ADSB_S_113501_Name, (byte)eDO260.Test_Suppression_UAT_ADSB_113501_Name, (byte)eDO260.Test_Suppression_UAT_V2UR_113501_Name } : new byte[] { (byte)eDO260.Test_Side_Lobe_ATCRBS_MS_Name, (byte)eDO260.Test_Side_Lobe_Mode_S_Name, (byte)eDO260.Test_Side_Lobe_ADSB_Short_Name, (byte)eDO260.Test_Side_Lobe_ADSB_Long_Name, (byte)eDO260.Test_Side_Lobe_XPDR_113501_Name, (byte)eDO260.Test_Side_Lobe_XPDR_S_113501_Name, (byte)eDO260.Test_Side_Lobe_ADSB_113501_Name, (byte)eDO260.Test_Side_Lobe_ADSB_S_113501_Name, (byte)eDO260.Test_Side_Lobe_UAT_ADSB_113501_Name, (byte)eDO260.Test_Side_Lobe_UAT_V2UR_113501_Name };
                                for (int i = 0; i < idSuppressions.Length; i++)
                                {
                                    // A flag that does not parse as a bool is skipped as if it
                                    // were false.
                                    if (bool.TryParse(tpgeTxDO260.GetSpecialTestField(idSuppressions[i]), out result))
                                    {
                                        if (result)
                                        {
                                            buildSelectedGen.Append(tpgeTxDO260.GetSpecialTestField(idSuppressionsName[i]));
                                            buildSelectedGen.Append(",");
                                        }
                                    }
                                }
                                // With flags true at positions 0 and 2 whose names are "A" and
                                // "C", the builder holds "A,C," and the reply is "A,C". No
                                // selection, or only one empty name leaving ",", gives "*" or "?".
                                qandValue = buildSelectedGen.ToString().Length > 1 ? buildSelectedGen.ToString().TrimEnd(',') : (ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");
                                break;

                            default:
                                // Other fields are returned exactly as the screen reports them.
                                qandValue = tpgeTxDO260.GetSpecialTestField(stField);
                                break;
                        }

                        TTG_InstrumentSetting_ReplyToQuery(source, qandValue);
                    }
                    else
                        TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");
                }
            }
            else
                TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");

            doScenarioMember.Set();
        }

        /// <summary>
        /// Byte 0 is the timing field id and the rest is an ASCII value. Sets are applied without
        /// any reply, while queries and a missing screen always reply.
        /// </summary>
        private void DO260_TimingUpdateField(byte source, byte[] data)
        {
            if (!HasBytes(data, 1))
            {
                TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");
                doScenarioMember.Set();
                return;
            }
            byte timingField = data[0];
            string value = Encoding.ASCII.GetString(data, 1, data.Length - 1);

            if (tpgeTxDO260 != null)
            {
                switch (timingField)
                {
                    case (byte)eDO260.TriggerMode:
                        if (value.ToUpper().Contains("QUERY") == false)
                        {
                            // While the special test text equals SpecialTestName[1], trigger,
                            // frequency and spacing sets are ignored, and their queries answer "*"
                            // or "?".
                            if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0)
                                tpgeTxDO260.UpdateTimingField(timingField, value);
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0 ? mytools.GetTriggerMode(tpgeTxDO260.GetTimingField(timingField)).ToString() : (ScenarioMode == eTTGScenarioMode.Control ? "*" : "?"));
                        break;

                    case (byte)eDO260.FrequencyMode:
                        if (value.ToUpper().Contains("QUERY") == false)
                        {
                            if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0)
                            {
                                tpgeTxDO260.UpdateTimingField(timingField, value);
                                // A frequency or spacing change also forces the trigger mode to
                                // "Random", and this must follow the field update.
                                tpgeTxDO260.UpdateTimingField((byte)eDO260.TriggerMode, "Random");
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0 ? tpgeTxDO260.GetTimingField(timingField) : (ScenarioMode == eTTGScenarioMode.Control ? "*" : "?"));
                        break;

                    case (byte)eDO260.SpacingMode:
                        if (value.ToUpper().Contains("QUERY") == false)
                        {
                            if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0)
                            {
                                tpgeTxDO260.UpdateTimingField(timingField, value);
                                tpgeTxDO260.UpdateTimingField((byte)eDO260.TriggerMode, "Random");
                            }
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[1]) != 0 ? tpgeTxDO260.GetTimingField(timingField) : (ScenarioMode == eTTGScenarioMode.Control ? "*" : "?"));
                        break;

                    case (byte)eDO260.NumberOfReplays:
                        if (value.ToUpper().Contains("QUERY") == false)
                        {
                            tpgeTxDO260.UpdateTimingField(timingField, value);
                        }
                        else
                        {
                            string qandValue = tpgeTxDO260.GetTimingField(timingField);
                            // "No Limit" is reported as "0"; any other count is returned
                            // unchanged.
                            TTG_InstrumentSetting_ReplyToQuery(source, qandValue.Contains("No Limit") ? "0" : qandValue);
                        }

                        break;
                    // The query reply is upper-cased with spaces removed, e.g. "1090 MHz" becomes
                    // "1090MHZ".
                    case (byte)eDO260.RFFrequency:
                        if (value.ToUpper().Contains("QUERY") == false)
                        {
                            tpgeTxDO260.UpdateTimingField(timingField, value);
                        }
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tpgeTxDO260.GetTimingField(timingField).ToUpper().Replace(" ", ""));
                        break;

                    default:
                        if (value.ToUpper().Contains("QUERY") == false)
                            tpgeTxDO260.UpdateTimingField(timingField, value);
                        else
                            TTG_InstrumentSetting_ReplyToQuery(source, tpgeTxDO260.GetTimingField(timingField));
                        break;
                }

                // The description is rebuilt after every set, including sets that were ignored
                // because of the SpecialTestName[1] lock.
                if (value.ToUpper().Contains("QUERY") == false)
                    tpgeTxDO260.PopulateTestDescription();
            }
            else
                TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == eTTGScenarioMode.Control ? "*" : "?");

            // Signalled on every path, including the short-payload and no-screen replies.
            doScenarioMember.Set();
        }
    }
}
