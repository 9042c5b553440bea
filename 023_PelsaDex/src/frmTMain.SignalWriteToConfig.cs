/*
 * Event handlers for the settings screen's signal-generator controls copy each edited frequency,
 * modulation, path, power, phase or rise/fall value into the settings dataset. All but one of them
 * also mirror the value into the main screen's dataset and pass it on through a Set... call for
 * that generator. Each control's Tag holds three comma-separated fields: the generator number, an
 * index that must be non-negative and a column name that must be non-empty. Edits made while the
 * settings page is loading are ignored. A bound control pushes its value through its data binding,
 * an unbound one is written straight into row 0 of the generator's table, and AcceptChanges then
 * marks the affected tables unchanged. The Write...ToConfig helpers separately store one named
 * setting per generator through GarneVik.ApplicationConfig, keyed by config path, a
 * SignalGeneratorA to SignalGeneratorF section and a setting name.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;
using System.ServiceModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using NumericEntry;
using TPGEMessage;
using SoltaVel;
using DorbeVan;
using AlvaLor;
using GarneVik;
using TPGEUtilities;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using UATencoding;
using TPGEReedSol;
using SYTATIX;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {


        /// <summary>
        /// Runs after a frequency NumericEdit changes. With Tag "2,0,col", sarr is {"2","0","col"}:
        /// generator 2 gets the value in menu table SignalGeneratorC, menu table 3 and main table 6
        /// are accepted, and SetSinalFrequency(2, value) is called last.
        /// </summary>
        private void HandleEventSignalFreqOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit st = (NumericEdit)sender;
            // The Tag must have at least three comma-separated fields: a null Tag throws
            // NullReferenceException here, and fewer fields throw IndexOutOfRangeException on the
            // next lines.
            string[] sarr = st.Tag.ToString().Split(',');
            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // outside -32768..32767; indx is only used by the guard below.
            int indx = Convert.ToInt16(sarr[1]);
            // dbcol is only tested for being non-empty; the column actually written is chosen by
            // the enums below, not by this text.
            string dbcol = sarr[2];

            // While LoadingPage is true the whole handler is skipped, so values placed into the
            // controls while the page is being filled are neither stored nor sent on.
            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["Value"] != null && st.DataBindings["Value"].IsBinding)
                {
                    // WriteValue pushes the control's current value into its bound data source, so
                    // the bound row is updated by the binding and the direct assignment in the
                    // else branch is not needed.
                    st.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Convert.ToByte throws OverflowException for negative text or values above
                    // 255; numbers 6 to 255 reach default, so no menu row is written for them.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        // Each generator keeps its settings in row 0 of its own table, so that row
                        // must already exist or the indexer throws.
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Frequency] = st.Value; break;
                        default: break;
                    }
                }
                // This step runs whether the value went through the binding or the direct write.
                // AcceptChanges uses literal indices: generator n accepts menu table n+1 and main
                // table n+4, e.g. generator 0 accepts menu table 1 and main table 4.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        // AcceptChanges commits the pending edits so the rows return to Unchanged
                        // and GetChanges no longer reports them.
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        // The same value is copied into row 0 of the main screen's table,
                        // addressed by the main dataset's own table and column enums rather than
                        // the menu ones.
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.Frequency] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // Called for every generator number that parses, including numbers above 5 that
                // matched no case in either switch.
                SetSinalFrequency(Convert.ToByte(sarr[0]), st.Value);
            }
        }


        /// <summary>
        /// Maps generator 0..5 to section SignalGeneratorA..SignalGeneratorF and stores svalue
        /// under "Modulation" in the config named by pathname; any other txid writes nothing.
        /// </summary>
        private void WriteModulationToConfig(string pathname, byte txid, string svalue)
        {
            switch (txid)
            {
                case 0: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "Modulation", svalue); break;
                case 1: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "Modulation", svalue); break;
                case 2: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "Modulation", svalue); break;
                case 3: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "Modulation", svalue); break;
                case 4: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "Modulation", svalue); break;
                case 5: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "Modulation", svalue); break;
                default: break;

            }

        }
        /// <summary>
        /// Same flow as the frequency handler, for a Switch control whose Value is written to the
        /// Modulation column; the event's Action decides the last argument sent to
        /// SetSignalModulation.
        /// </summary>
        private void HandleEventSignalModulationOnStateChanged(object sender, ActionEventArgs e)
        {
            // The direct cast throws InvalidCastException if this handler is attached to any
            // control other than a Switch.
            NationalInstruments.UI.WindowsForms.Switch st = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            // Same Tag rules and loading guard as the frequency handler.
            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["Value"] != null && st.DataBindings["Value"].IsBinding)
                {
                    st.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Unbound switches write their Value straight into the Modulation column of
                    // row 0 of the generator's menu table.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = st.Value; break;
                        default: break;
                    }
                }
                // Same literal index mapping as before: generator n accepts menu table n+1 and
                // main table n+4.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.Modulation] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // The third argument is true only when the switch reports a Commit action, so
                // SetSignalModulation can tell a committed change from other actions.
                SetSignalModulation(Convert.ToByte(sarr[0]), st.Value, (e.Action == NationalInstruments.UI.Action.Commit) ? true:false);
            }
        }

        /// <summary>
        /// Stores svalue under "Path" in section SignalGeneratorA..SignalGeneratorF for txid 0..5;
        /// other txid values write nothing.
        /// </summary>
        private void WritePathToConfig(string pathname, byte txid, string svalue)
        {
            switch (txid)
            {
                case 0: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "Path", svalue); break;
                case 1: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "Path", svalue); break;
                case 2: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "Path", svalue); break;
                case 3: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "Path", svalue); break;
                case 4: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "Path", svalue); break;
                case 5: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "Path", svalue); break;
                default: break;

            }

        }
        /// <summary>
        /// Runs when the path ComboBox selection changes. It stores the selected item's text and
        /// sends a path derived from the selection's position.
        /// </summary>
        private void HandleEventSignalPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox st = (ComboBox)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["SelectedItem"] != null && st.DataBindings["SelectedItem"].IsBinding)
                {
                    st.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    // Unlike the numeric handlers, this branch addresses tables by literal index
                    // n+1 and the column by literal index 2.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        // SelectedItem.ToString() throws NullReferenceException when nothing is
                        // selected (SelectedIndex -1), and this call is reached before anything is
                        // sent.
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][2] = st.SelectedItem.ToString(); break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][2] = st.SelectedItem.ToString(); break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][2] = st.SelectedItem.ToString(); break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][2] = st.SelectedItem.ToString(); break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][2] = st.SelectedItem.ToString(); break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][2] = st.SelectedItem.ToString(); break;
                        default: break;
                    }
                }
                // The item text is accepted in menu table n+1, then copied into column 2 of main
                // table n+4 and accepted there too.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        // The main table receives the same text that went into the menu table, at
                        // the same literal column 2.
                        tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                         break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // The tables hold the item's text, but the value sent is
                // mytools.GetPath(TxReleaseNumber, SelectedIndex). The path therefore depends on
                // the item's position in the list and on TxReleaseNumber, so reordering the combo
                // items changes what is sent while the stored text stays the same.
                SetSignalPath(Convert.ToByte(sarr[0]), mytools.GetPath(TxReleaseNumber, st.SelectedIndex));
            }
        }

        /// <summary>
        /// Stores the power under "Power" for generators 0..5. double.ToString() uses the current
        /// culture, so 2.5 is written as "2,5" under a comma-decimal culture.
        /// </summary>
        private void WritePowerToConfig(string pathname, byte txid, double svalue)
        {
            switch (txid)
            {
                case 0: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "Power", svalue.ToString()); break;
                case 1: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "Power", svalue.ToString()); break;
                case 2: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "Power", svalue.ToString()); break;
                case 3: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "Power", svalue.ToString()); break;
                case 4: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "Power", svalue.ToString()); break;
                case 5: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "Power", svalue.ToString()); break;
                default: break;

            }

        }
        /// <summary>
        /// Same flow as the frequency handler, writing the NumericEdit's value to the Power column
        /// and then calling SetSignalPower.
        /// </summary>
        private void HandleEventSignalPowerOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit st = (NumericEdit)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            // Same Tag rules and loading guard as the other handlers.
            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["Value"] != null && st.DataBindings["Value"].IsBinding)
                {
                    st.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Unbound controls write to the Power column of row 0 in the generator's menu
                    // table, chosen by the menu enums.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Power] = st.Value; break;
                        default: break;
                    }
                }
                // The literal index mapping is unchanged: generator n accepts menu table n+1 and
                // main table n+4.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.Power] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // The power is passed on as the control's double value, with no rounding or cast.
                SetSignalPower(Convert.ToByte(sarr[0]), st.Value);
            }
        }


        /// <summary>
        /// Stores the phase under "Phase" for generators 0..5, with the same culture-dependent
        /// double.ToString() formatting as the power writer.
        /// </summary>
        private void WritePhaseToConfig(string pathname, byte txid, double svalue)
        {
            switch (txid)
            {
                case 0: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "Phase", svalue.ToString()); break;
                case 1: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "Phase", svalue.ToString()); break;
                case 2: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "Phase", svalue.ToString()); break;
                case 3: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "Phase", svalue.ToString()); break;
                case 4: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "Phase", svalue.ToString()); break;
                case 5: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "Phase", svalue.ToString()); break;
                default: break;

            }

        }
        /// <summary>
        /// Same flow as the power handler, writing the NumericEdit's value to the Phase column and
        /// then calling SetSignalPhase.
        /// </summary>
        private void HandleEventSignalPhaseOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit st = (NumericEdit)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            // Same Tag rules and loading guard as the other handlers.
            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["Value"] != null && st.DataBindings["Value"].IsBinding)
                {
                    st.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Unbound controls write to the Phase column of row 0 in the generator's menu
                    // table.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Phase] = st.Value; break;
                        default: break;
                    }
                }
                // Generator n accepts menu table n+1 and main table n+4, as in the other handlers.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.Phase] = st.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // The (UInt16) cast drops the fractional part, so 89.9 is sent as 89 while both
                // datasets keep 89.9.
                SetSignalPhase(Convert.ToByte(sarr[0]), (UInt16)st.Value);
            }
        }


        /// <summary>
        /// Stores svalue under "RiseFall" in section SignalGeneratorA..SignalGeneratorF for txid
        /// 0..5; other txid values write nothing.
        /// </summary>
        private void WriteRiseFallToConfig(string pathname, byte txid, string svalue)
        {
            switch (txid)
            {
                case 0: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "RiseFall", svalue); break;
                case 1: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "RiseFall", svalue); break;
                case 2: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "RiseFall", svalue); break;
                case 3: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "RiseFall", svalue); break;
                case 4: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "RiseFall", svalue); break;
                case 5: GarneVik.ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "RiseFall", svalue); break;
                default: break;

            }

        }
        /// <summary>
        /// For a rise/fall Switch, the handler only pushes the bound value and accepts the menu
        /// dataset. It writes nothing to the main dataset and calls no Set... method. The switch
        /// must have a "Value" binding, because the indexer returns null when there is none and
        /// WriteValue would then throw.
        /// </summary>
        private void HandleEventSignalRiseFallOnStateChanged(object sender, ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch st = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                st.DataBindings["Value"].WriteValue();
                // AcceptChanges on the whole dataset commits pending edits in every table, not
                // only this generator's.
                tcasSettingScreen.datasetTCASMenu.AcceptChanges();
            }
        }

        /// <summary>
        /// Runs when the rise/fall ComboBox selection changes. It follows the path handler's
        /// pattern but uses literal column 8 and sends the raw selected index.
        /// </summary>
        private void HandleEventSignalRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox st = (ComboBox)sender;
            string[] sarr = st.Tag.ToString().Split(',');
            int indx = Convert.ToInt16(sarr[1]);
            string dbcol = sarr[2];

            if (indx >= 0 && dbcol.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // update unbound table rows
                if (st.DataBindings["SelectedItem"] != null && st.DataBindings["SelectedItem"].IsBinding)
                {
                    st.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    // Unbound combos write the item text into column 8 of menu table n+1 by
                    // literal index.
                    switch (Convert.ToByte(sarr[0]))
                    {
                        // This throws NullReferenceException when no item is selected, the same as
                        // in the path handler.
                        case 0: tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][8] = st.SelectedItem.ToString(); break;
                        case 1: tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][8] = st.SelectedItem.ToString(); break;
                        case 2: tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][8] = st.SelectedItem.ToString(); break;
                        case 3: tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][8] = st.SelectedItem.ToString(); break;
                        case 4: tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][8] = st.SelectedItem.ToString(); break;
                        case 5: tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][8] = st.SelectedItem.ToString(); break;
                        default: break;
                    }
                }
                // The text is accepted in menu table n+1, copied into column 8 of main table n+4
                // and accepted there.
                switch (Convert.ToByte(sarr[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;
                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;
                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;
                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;
                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;
                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][8] = st.SelectedItem.ToString();
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        break;
                    default: break;
                }
                // The tables hold the item's text, but the generator receives its position:
                // selecting the first item sends 0. Reordering the list therefore changes what is
                // sent.
                SetSignalRiseFall(Convert.ToByte(sarr[0]), (byte)st.SelectedIndex);
            }
        }


    }
}
