/*
 * Connects the main form to the screen objects that load and save test setups, scenarios,
 * transmitter and multilateration blocks, fruit tables, error logs and reports, and it copies
 * settings between the TCAS main dataset and the current scenario. Most load and save wrappers do
 * the same steps in order. They show the wait cursor, call the owner's load or save with a ref
 * message string, report a false result with a timestamp, then set the cursor to Hand or Default
 * based on ActivatedTouchCtrls. Scenario and block loaders write own-ship position, velocity, Mode
 * S address and heading straight into mytools fields by ref. The last method parses a Mode C
 * static intruder packet into scenario rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Linq;
using System.IO.Ports;
using System.ServiceModel;
using System.ServiceModel.Description;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using DorbeVan;
using SoltaVel;
using TPGEMessage;
using TPGEReedSol;
using GarneVik;
using TPGEUtilities;
using TPGEExportData;
using AlvaLor;

namespace PelsaDex
{
    /// <summary>
    /// Summary description for frmTMain.
    /// </summary>
    public partial class frmTMain : Form
    {
        #region Scenario related

        /// <summary>
        /// Saves the multi-range scenario, passing the own-ship values that are held in mytools so
        /// they are stored with the intruders. The cursor is restored before any error is reported,
        /// so the message appears with the normal cursor. Failure is only reported: nothing is
        /// returned to the caller.
        /// </summary>
        public void DoSaveMRScenario(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            // msg is filled in by the save call and is only read when the result is false.
            bool result =
                    tpgemultiscenario.SaveMRScenario(
                        pathname,
                        mytools.OEMSelectIndex,
                        mytools.OwnLatitude,
                        mytools.OwnLongitude,
                        mytools.OwnAltitude,
                        mytools.OwnNSVelocity,
                        mytools.OwnEWVelocity,
                        mytools.OwnVerticalRate,
                        mytools.OwnModeSAA,
                        mytools.OwnHeading,
                        ref msg);
            // The Hand cursor is used while touch controls are active and the Default cursor
            // otherwise. Every wrapper below restores the cursor with this same expression.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }

        /// <summary>
        /// Loads a multi-range scenario and returns whether it succeeded. On success the own-ship
        /// values read from the file are pushed into myContainer, and the intruder list, map and
        /// controls are refreshed so the screen matches the new file.
        /// </summary>
        public bool DoLoadMRScenario(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            // The current scenario is reset before loading, so data from an earlier scenario is
            // not left mixed with the rows from the new file.
            MRSystem_ScenarioReset(false);

            // Convert.ToString(0xFFFFFFFF, 2) already gives 32 '1' characters, so PadLeft(32, '0')
            // leaves the string unchanged. The ref arguments let the loader overwrite the mytools
            // own-ship fields directly.
            bool result = tpgemultiscenario.LoadMRScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'), TxReleaseNumber, mytools.OEMSelectIndex,
                ref mytools.OwnLatitude,
                ref mytools.OwnLongitude,
                ref mytools.OwnAltitude,
                ref mytools.OwnNSVelocity,
                ref mytools.OwnEWVelocity,
                ref mytools.OwnVerticalRate,
                ref mytools.OwnModeSAA,
                ref mytools.OwnHeading,
                ref msg);
            if (result == true)
            {
                // Only altitude, latitude, longitude, Mode S address and heading are forwarded
                // here. The velocities and vertical rate stay in mytools and are not pushed to
                // myContainer on this path.
                myContainer.SetOwnAltitude(mytools.OwnAltitude);
                myContainer.SetOwnLatitude(mytools.OwnLatitude);
                myContainer.SetOwnLongitude(mytools.OwnLongitude);
                myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);
                myContainer.SetOwnHeading(mytools.OwnHeading);

                // Intruders are renumbered for two intruder types, 0 and ETrueMBufferStatic,
                // before the map is redrawn. Redrawing afterwards means the map shows the final
                // numbering.
                tpgemultiscenario.ReNumIntruder(0, "", false);
                tpgemultiscenario.ReNumIntruder(eIType.ETrueMBufferStatic, "", false);
                tpgemultiscenario.RefreshScenarioMap((byte)eScenarioMapType.All);
                tpgemultiscenario.EnableSaveStartStop();
                tpgemultiscenario.EnableIntruders();

                // Soft keys are re-enabled last, after the scenario controls have been switched
                // on.
                ThruCollectionForEnablingSoftKeys();
            }
            else
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Loads a TrueMLat scenario into currentScenario and returns whether it succeeded. The
        /// scenario is initialised first with squitter spacing, power limits and readiness flags,
        /// so the loader starts from a known state.
        /// </summary>
        public bool DoLoadTrueMLatScenario(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            // A table with Altitude, Latitude, Longitude, Power and OnOff columns is built and
            // handed to the loader by ref.
            DataTable dt = new DataTable();
            dt.Columns.Add("Altitude");
            dt.Columns.Add("Latitude");
            dt.Columns.Add("Longitude");
            dt.Columns.Add("Power");
            dt.Columns.Add("OnOff");

            // The minimum and maximum power come from row 1 of TTG7000PwrRanges, at the power mode
            // of the selected processor. Element 0 of that entry is the lower bound and element 1
            // is the upper bound.
            currentScenario.InitializeScenario(TxReleaseNumber, false,
                                               mytools.TCASSquitterSpacingMin,
                                               mytools.TCASSquitterSpacingMax,
                                               200,
                                               mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(byte)WhichEProcessor], 0],
                                               mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(byte)WhichEProcessor], 1],
                                               Ready25ByEProcessor[4],
                                               ReadyVeryLowByEProcessor[4]);

            // The call writes own-ship values into the mytools fields by ref, like the multi-range
            // loader, but it also receives the table built above.
            bool result = currentScenario.LoadTrueMLatScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'), TxReleaseNumber, mytools.OEMSelectIndex, ref mytools.OwnLatitude, ref mytools.OwnLongitude,
                                                 ref mytools.OwnAltitude, ref mytools.OwnNSVelocity, ref mytools.OwnEWVelocity,
                                                 ref mytools.OwnVerticalRate, ref mytools.OwnModeSAA, ref mytools.OwnHeading,
                                                 ref dt, ref msg);
            if (result == true)
            {
                // Unlike the multi-range path, this path pushes all eight own-ship values into
                // myContainer, including the NS/EW velocities and the vertical rate.
                myContainer.SetOwnAltitude(mytools.OwnAltitude);
                myContainer.SetOwnLatitude(mytools.OwnLatitude);
                myContainer.SetOwnLongitude(mytools.OwnLongitude);
                myContainer.SetOwnNSVelocity(mytools.OwnNSVelocity);
                myContainer.SetOwnEWVelocity(mytools.OwnEWVelocity);
                myContainer.SetOwnVerticalRate(mytools.OwnVerticalRate);
                myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);
                myContainer.SetOwnHeading(mytools.OwnHeading);

                // The four enable counters are recalculated from the loaded data, so they reflect
                // the file rather than the earlier screen values.
                currentScenario.numStaticEnable.Value = currentScenario.StaticIntrudersEnable();
                currentScenario.numDynamicEnable.Value = currentScenario.DynamicIntruderEnable();
                currentScenario.numGndEnable.Value = currentScenario.GndStationsEnable();
                currentScenario.numVTEnable.Value = currentScenario.GetVTsEnable();
            }
            else
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }
        #endregion

        #region XPDRTest

        /// <summary>
        /// Loads a DO-260 test setup and returns whether it succeeded. On success,
        /// UpdateProcessorSettings runs so the processor settings match the file.
        /// </summary>
        public bool DoLoadDO260Test(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            // LoadingTest stays true across both InitializeTest and the load. On both the success
            // and the failure path it is cleared again after the result is handled.
            tpgeTxDO260.LoadingTest = true;
            tpgeTxDO260.InitializeTest();
            bool result = tpgeTxDO260.LoadDO260Test(pathname, ref msg);
            if (result == true)
            {
                UpdateProcessorSettings();
            }
            else
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            tpgeTxDO260.LoadingTest = false;
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Saves the DO-260 test setup to pathname. A failure is reported but not returned.
        /// </summary>
        public void DoSaveDO260Test(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeTxDO260.SaveDO260Test(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }
        #endregion

        #region Transmitter
        /// <summary>
        /// Saves the transmitter block under the given title, together with the own-ship values
        /// from mytools. Errors are reported with the timestamp and the message only.
        /// </summary>
        public void DoSaveTxBlock(string pathname, string title)
        {
            string msg = "";
            this.Cursor = Cursors.WaitCursor;
            bool result = transmitterScreen.SaveBlock(pathname, title, mytools.OEMSelectIndex, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, mytools.OwnNSVelocity, mytools.OwnEWVelocity, mytools.OwnVerticalRate, mytools.OwnModeSAA, mytools.OwnHeading, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + msg, false);
            }
        }

        /// <summary>
        /// Loads a titled transmitter block and returns whether it succeeded. Own-ship values are
        /// written back into mytools by ref.
        /// </summary>
        public bool DoLoadTxBlock(string pathname, string title)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = transmitterScreen.LoadBlock(pathname, title, mytools.OEMSelectIndex, ref mytools.OwnLatitude, ref mytools.OwnLongitude, ref mytools.OwnAltitude, ref mytools.OwnNSVelocity, ref mytools.OwnEWVelocity, ref mytools.OwnVerticalRate, ref mytools.OwnModeSAA, ref mytools.OwnHeading, ref msg);
            if (result == true)
            {
                // The transmitter controls are enabled only when the grid holds at least one row.
                // For example, a block file with no rows loads successfully but leaves the
                // controls disabled.
                transmitterScreen.SetEnableControls(transmitterScreen.dgdTransmitter.Rows.Count > 0);
                ThruCollectionForEnablingSoftKeys();
            }
            else
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }
        #endregion

        #region Single Mode Lat
        /// <summary>
        /// Saves the single-mode multilateration block. DoMLatList runs first so the list is up to
        /// date before SaveBlock writes it.
        /// </summary>
        public void DoSaveMLatBlock(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            DoMLatList();
            bool result = tpgeSMLat.SaveBlock(pathname, mytools.OEMSelectIndex, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }

        /// <summary>
        /// Loads a multilateration block and returns whether it succeeded. Setting docursor to
        /// false lets a caller that manages the cursor itself skip both cursor changes. readpulse
        /// is passed straight through to LoadBlock.
        /// </summary>
        public bool DoLoadMLatBlock(String pathname, bool docursor, bool readpulse)
        {
            string msg = "";

            if (docursor == true)
                this.Cursor = Cursors.WaitCursor;

            bool result = tpgeSMLat.LoadBlock(pathname, readpulse, mytools.OEMSelectIndex, ref msg);
            if (result == true)
            {
                // MLatMap slots 0 to 4 are filled from the doublet AA, doublet AC, Mode A, Mode C
                // and Mode S numeric controls, using the values those controls hold after the
                // load.
                tpgeSMLat.MLatMap[0] = (ushort)tpgeSMLat.numDoubletsAA.Value;
                tpgeSMLat.MLatMap[1] = (ushort)tpgeSMLat.numDoubletsAC.Value;
                tpgeSMLat.MLatMap[2] = (ushort)tpgeSMLat.numModeA.Value;
                tpgeSMLat.MLatMap[3] = (ushort)tpgeSMLat.numModeC.Value;
                tpgeSMLat.MLatMap[4] = (ushort)tpgeSMLat.numModeS.Value;
            }
            else
            {
                // Unlike most wrappers, a failure here goes to RefreshControls on mainScreen with
                // the code string "241" instead of TTGInterface_Messages.
                RefreshControls(mainScreen, System.Convert.ToString((short)241), msg, "", false);
            }

            if (docursor == true)
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

            return result;
        }
        #endregion

        #region XPDR Test

        /// <summary>
        /// Loads a transponder test setup and returns whether it succeeded. The message is reported
        /// before the cursor is restored.
        /// </summary>
        public bool DoLoadLoadXPDRTest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRTx.LoadXPDRTest(pathname, ref msg);
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Saves the transponder test setup. A failure is reported but not returned.
        /// </summary>
        public void DoSaveXPDRTest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRTx.SaveXPDRTest(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }
        #endregion

        #region XPDR Double Interrogation Test

        /// <summary>
        /// Loads a transponder double-interrogation test and returns whether it succeeded.
        /// </summary>
        public bool DoLoadXPDRDBLInterrTest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRDBLInterr.LoadXPDRBDLInterrTest(pathname, ref msg);
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Saves the transponder double-interrogation test. A failure is reported but not returned.
        /// </summary>
        public void DoSaveXPDRDBLInterrTest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRDBLInterr.SaveXPDRDBLInterrTest(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }
        #endregion

        #region XPDR SDx 2000
        /// <summary>
        /// Loads an SDX transponder test and then always reapplies the power range and general
        /// settings, even when the load failed. The result of the load is returned.
        /// </summary>
        public bool DoLoadXPDRSDX(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRSDX.LoadXPDRSDXTest(pathname, ref msg);
            // When a combo box has no selected item or its SelectedIndex is negative, index 0 is
            // used. For example, an empty cboPMode with SelectedIndex -1 gives
            // SetPowerRange(testMode, 0).
            tpgeXPDRSDX.SetPowerRange(tpgeXPDRSDX.cboTestMode.SelectedItem != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0,
                                       tpgeXPDRSDX.cboPMode.SelectedItem != null && tpgeXPDRSDX.cboPMode.SelectedIndex >= 0 ? tpgeXPDRSDX.cboPMode.SelectedIndex : 0);
            // The general settings use the same fallback to index 0 as the test-mode argument
            // above.
            TTG7000_XPDR_GenSettings(tpgeXPDRSDX.cboTestMode.SelectedItem != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Saves the SDX transponder test and returns the result, unlike most of the other save
        /// wrappers.
        /// </summary>
        public bool DoSaveXPDRSDX(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeXPDRSDX.SaveXPDRSDXTest(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            return result;
        }

        #endregion

        #region Single Mode S
        /// <summary>
        /// Loads a Mode S fruit table without changing the cursor. A failure is reported through
        /// RefreshControls with code "241", as the multilateration block load does.
        /// </summary>
        public bool DoLoadSFruitTable(string pathname)
        {
            string msg = "";

            bool result = tpgeSFruitTable.LoadFruitTable(pathname, ref msg);
            if (result == false)
            {
                RefreshControls(mainScreen, System.Convert.ToString((short)241), msg, "", false);
            }
            return result;
        }

        /// <summary>
        /// Saves the Mode S fruit table. A failure is reported but not returned.
        /// </summary>
        public void DoSaveSFruitTable(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeSFruitTable.SaveFruitTable(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }
        #endregion

        #region DME
        /// <summary>
        /// Loads a DME test setup and returns whether it succeeded.
        /// </summary>
        public bool DoLoadDMETest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeDMETx.LoadDMETest(pathname, ref msg);
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            return result;
        }

        /// <summary>
        /// Saves the DME test setup and returns the result.
        /// </summary>
        public bool DoSaveDMETest(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tpgeDMETx.SaveDMETest(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
            return result;
        }
        #endregion

        #region External Commands scenario control
        /// <summary>
        /// Starts compiling scenario data only when the background worker exists and is idle. A
        /// request that arrives while a compile is running is dropped rather than queued.
        /// </summary>
        public void DoCompileScenarioData(byte source)
        {
            if (
                backExternalCmdsCompile != null
                && backExternalCmdsCompile.IsBusy == false
                )
                BeginCompileScenarioData(source);
        }
        #endregion

        #region Error log
        /// <summary>
        /// Writes the system error log to pathname. No result or message is checked here.
        /// </summary>
        public void DoSaveErrorsLog(string pathname)
        {
            this.Cursor = Cursors.WaitCursor;
            tpgeSysErrors.SaveErrorsLog(pathname);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #endregion

        #region Reports
        /// <summary>
        /// Builds the active and passive intruder report from the traffic display and reports any
        /// failure message.
        /// </summary>
        public void DoReportActivePassiveIntruders(string pathname)
        {
            string msg = "";

            this.Cursor = Cursors.WaitCursor;
            bool result = tcasdisplayScreen.trafficDisplay.CreateReport(pathname, ref msg);
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (result == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + "" + msg, false);
            }
        }
        #endregion

        #region private copy scenario/tcas data to transmitter controls

        /// <summary>
        /// Copies column 8 of row 0 of TCAS main tables 4 to 9 into column 2 of the first matching
        /// pulse row. Generator k pairs with table 4+k, so generator 0 uses table 4 and generator 5
        /// uses table 9.
        /// </summary>
        private void UpdateScenarioPulsesRiseFall()
        {
            DataRow dr;

            //Update the active ATC/RBS pulses
            DataRow[] ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[0]);
            // Generators with no pulse row, or with an empty row, are skipped. The TCAS table must
            // still have a row 0 when a pulse exists.
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[1]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[2]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[3]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[4]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[5]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            // The same six tables are applied a second time to the Mode S pulses, so each
            // generator's ATC/RBS and Mode S pulses end up with the same value.
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[0]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[1]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[2]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[3]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[4]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
            ar = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[5]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0];
                ar[0].BeginEdit();
                ar[0][2] = dr[8];
                ar[0].EndEdit();
            }
        }

        /// <summary>
        /// Pushes TCAS main settings into the scenario. Table 3 column 8 goes into the scenario's
        /// TA column, and table 3 column 9 goes in as a source name. The pulse values are then
        /// copied over.
        /// </summary>
        private void UpdateScenarioFromMainScreen()
        {
            DataRow dr;

            this.Cursor = Cursors.WaitCursor;
            //Update the main scenario with other data and settings
            dr = currentScenario.dataSetScenario.Tables[0].Rows[0];
            dr.BeginEdit();
            dr[(int)eScenarioDataSetColumns.TA] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][8];
            // Column 9 holds a numeric source that Convert.ToByte must accept. GetOwnSourceName
            // turns that number into the name stored in the scenario.
            dr[(int)eScenarioDataSetColumns.PowerRF] = mytools.GetOwnSourceName(Convert.ToByte(tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][9]));
            dr.EndEdit();

            UpdateScenarioPulsesRiseFall();

            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// The reverse of UpdateScenarioFromMainScreen. Pulse column 2 is copied back into column 8
        /// of TCAS tables 4 to 9, but only from the ATC/RBS pulses.
        /// </summary>
        private void UpdateTCASSettingFromScenario()
        {
            DataRow dr;
            this.Cursor = Cursors.WaitCursor;

            //Update the active ATC/RBS pulses
            DataRow[] ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[0]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[1]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[2]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[3]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[4]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }
            ar = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[5]);
            if (ar.Length > 0 && ar[0] != null && ar[0].ItemArray.Length > 0)
            {
                dr = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0];
                dr.BeginEdit();
                dr[8] = ar[0][2];
                dr.EndEdit();
            }

            //Update other items
            dr = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];
            dr.BeginEdit();
            // The stored PowerRF name is turned back into a number with GetOwnSourceValue. This
            // mirrors the GetOwnSourceName conversion used when writing to the scenario.
            dr[9] = (short)mytools.GetOwnSourceValue(currentScenario.dataSetScenario.Tables[0].Rows[0][(int)eScenarioDataSetColumns.PowerRF].ToString());
            dr.EndEdit();

            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Scenario_UpdateModeCStaticIntruder
        /// </summary>
        /// <param name="data">byte[]</param>
        public void Scenario_UpdateModeCStaticIntruder(byte[] data)
        {
            // Any parse error, including a packet shorter than 41 bytes, is caught and shown. The
            // finally block then sets doScenarioMember whatever the outcome.
            try
            {
                byte[] tmpfloat = new byte[4];

                // Bytes 0 and 1 form a big-endian index. For example, 0x01 and 0x2C give 300.
                short IntruderIndex = (short)(((data[0]) << 8) | ((data[1]) & 0xFF));
                byte Enabled = data[2];
                byte CharacterIndex = data[3];

                int Id;

                byte Range1090;
                byte AzimuthComponent1090;
                byte Range1030;
                byte AzimuthComponent1030;
                byte Bearing;
                byte Range;

                double RangeData;
                double TrackData;
                double LatitudeData = 0d;
                double LongitudeData = 0d;
                double AltitudeData;

                byte LTA;
                byte SpecialAltitudeReply;
                byte ReplyRange1030;
                byte ReplyRangeAzimuthComponent1030;

                double StaticRange;
                double StaticAzimuth;
                double StaticAltitude;

                System.Data.DataRow[] dr;

                // The wire character code in data[3] is remapped by release number. For releases 1
                // to 9, 20, 21, 50 to 55, 80 and 85, 0 maps to 0, 1 to 2, 2 to 3 and anything else
                // to 0. Release 0 maps 0 to 1 and uses 1 as the default. Any other release keeps
                // data[3] unchanged.
                switch (TxReleaseNumber)
                {
                    case 0:
                        switch (data[3])
                        {
                            case 0: CharacterIndex = 1; break;
                            case 1: CharacterIndex = 2; break;
                            case 2: CharacterIndex = 3; break;
                            default: CharacterIndex = 1; break;
                        }
                        break;

                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 20:
                    case 21:
                        switch (data[3])
                        {
                            case 0: CharacterIndex = 0; break;
                            case 1: CharacterIndex = 2; break;
                            case 2: CharacterIndex = 3; break;
                            default: CharacterIndex = 0; break;
                        }
                        break;

                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 80:
                    case 85:
                        switch (data[3])
                        {
                            case 0: CharacterIndex = 0; break;
                            case 1: CharacterIndex = 2; break;
                            case 2: CharacterIndex = 3; break;
                            default: CharacterIndex = 0; break;
                        }
                        break;
                }

                // Bytes 4 to 7 are read with BitConverter, so they are decoded in the platform's
                // byte order rather than the big-endian order used for the index.
                Buffer.BlockCopy(data, 4, tmpfloat, 0, 4);
                Id = BitConverter.ToInt32(tmpfloat, 0);

                Range1090 = data[8];
                AzimuthComponent1090 = data[9];
                Range1030 = data[10];
                AzimuthComponent1030 = data[11];

                Bearing = data[12];
                Range = data[13];
                // Bytes 14 and 15 form a big-endian track value. For example, 0x01 and 0x68 give
                // 360, which is then stored as -360.
                TrackData = (double)((data[14] * 256.0d) + data[15]);
                TrackData *= -1.0d;  // -it to be clock-wise

                // Three 4-byte floats follow, at offsets 16, 20 and 24, for the static range,
                // azimuth and altitude. Byte 28 is not read.
                Buffer.BlockCopy(data, 16, tmpfloat, 0, 4);
                StaticRange = BitConverter.ToSingle(tmpfloat, 0);

                Buffer.BlockCopy(data, 20, tmpfloat, 0, 4);
                StaticAzimuth = BitConverter.ToSingle(tmpfloat, 0);

                Buffer.BlockCopy(data, 24, tmpfloat, 0, 4);
                StaticAltitude = BitConverter.ToSingle(tmpfloat, 0);

                // LTA is byte 29 and is followed by two more floats, altitude at 30 and range at
                // 34. The three single reply bytes at 38, 39 and 40 end the packet.
                LTA = data[29];
                Buffer.BlockCopy(data, 30, tmpfloat, 0, 4);
                AltitudeData = BitConverter.ToSingle(tmpfloat, 0);

                Buffer.BlockCopy(data, 34, tmpfloat, 0, 4);
                RangeData = BitConverter.ToSingle(tmpfloat, 0);

                SpecialAltitudeReply = data[38];
                ReplyRange1030 = data[39];
                ReplyRangeAzimuthComponent1030 = data[40];

                // Every row matching this index among the static buffer intruders receives the
                // same values. If there is no match, nothing is written.
                dr = currentScenario.GetIntruder(IntruderIndex, eIType.ETrueMBufferStatic);
                for (int i = 0; i < dr.Length; i++)
                {
                    dr[i].BeginEdit();
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.IType] = "Mode C";
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Enable] = Convert.ToBoolean(Enabled);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.PowerRF] = mytools.GetTxChannelName(CharacterIndex);
                    // Id is split into four 3-bit digits and an SPI bit. For example, Id 0x4251
                    // gives A=1, B=2, C=1, D=1 and SPI true.
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ModeAABCodeA] = (short)(Id & 0x07);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ModeAABCodeB] = (short)((Id & 0x38) >> 3);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ModeAABCodeC] = (short)((Id & 0x1C0) >> 6);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ModeAABCodeD] = (short)((Id & 0xE00) >> 9);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.SPI] = Convert.ToBoolean((short)((Id & 0x4000) >> 14));
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Range1090] = Range1090;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Range1030] = AzimuthComponent1030;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ReplyRange1030Description] = mytools.GetReplyLocationName(AzimuthComponent1090);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ReplyRangeOffsetDescription] = mytools.GetReplyQuadrantName(Range1030);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ReplyFineAzimuthDescription] = mytools.GetReplyLocationName(Bearing);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.ReplyFineAzimuthQuadrantDescription] = mytools.GetReplyQuadrantName(Range);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Track_Heading] = TrackData;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.TrackWant_Heading] = TrackData;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.StaticRange] = StaticRange;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.StaticAzimuthComponent] = StaticAzimuth;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.StaticAltitude] = StaticAltitude;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.FollowMe] = true;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Options] = Convert.ToBoolean(LTA);
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.AltitudeWant_PPM] = AltitudeData;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.RangeWant_PPM] = RangeData;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.SpecialAltitudeReply] = Convert.ToBoolean(SpecialAltitudeReply);
                    // Columns 60 and 61 are addressed by raw position, not through the column
                    // enum.
                    dr[i][60] = ReplyRange1030;
                    dr[i][61] = ReplyRangeAzimuthComponent1030;
                    // Latitude and longitude are derived from the static range, azimuth and
                    // altitude relative to own ship. The slant-range checkbox decides how the
                    // range is interpreted, and the result is written back through the two ref
                    // values.
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, StaticRange, StaticAzimuth, StaticAltitude, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref LatitudeData, ref LongitudeData);

                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Latitude] = LatitudeData;
                    dr[i][(int)eTrueMLatIntruderDataSetColumns.Longitude] = LongitudeData;
                    dr[i].EndEdit();
                }
            }
            catch(Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Scenario Message Packet Parse - Update Mode C Static -" + ex.Message, "Commands Failed", true);
            }
            finally
            {
                // doScenarioMember is set on success and after a caught error alike.
                doScenarioMember.Set();
            }

        }
        #endregion
    }
}
