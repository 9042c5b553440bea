/*
 * Event handlers and helpers that keep an intruder's waypoint grid, its detail controls and the
 * scenario data set in step. Each detail-control handler splits its Tag on commas. It acts only
 * when part 1 is non-negative and part 2 is non-empty, then writes its value into a fixed column
 * of the selected grid row, pushes its binding and commits the data set. The row-enter handler
 * goes the other way: it loads a row into the detail data set while ChangingRow keeps those
 * handlers out of the grid. UpdateIntruderPosWaypoints rebuilds the intruder's position-waypoint
 * and parameter rows in the scenario from the position grid.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYVIDOR;
using TalsaVex;
using TPGEMessage;
using TPGEUtilities;
using DorbeVan;
using SYTATIX;
using TPGEFruitPower;
using AlvaLor;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Data;
using System.Net.Sockets;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using System.IO.Compression;
using Microsoft.Win32;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Compared with the page of the Parameter Name soft key. The row-enter handler redefines
        /// the Parameter Value soft key only when this page is past it, or at or past it for an
        /// unmatched name.
        /// </summary>
        private byte currentPage;
        /// <summary>
        /// Editor whose grid dgdWaypoints is the row store that the handlers below read and write.
        /// Its ChangingRow and PopulatingGrid flags decide whether they act.
        /// </summary>
        public EVMENIAWaypoints tcasWaypoints;
        /// <summary>
        /// Position-waypoint editor read by UpdateIntruderPosWaypoints. Row 0 of its
        /// dataSetPosWaypoints also receives three intruder values from
        /// UpdatePosWaypointsDisplayFromIntruderDisplay.
        /// </summary>
        public EVMENIAPosWaypoints tcasPosWaypoints;
        /// <summary>
        /// Static, so one scenario is shared by every instance of this form.
        /// UpdateIntruderPosWaypoints removes and adds rows in its dataSetScenario, so it must be
        /// set before that call.
        /// </summary>
        public static TPGEScenario currentScenario = null;

        /// <summary>
        /// Indexed by currentMenu. Each element is itself an ArrayList whose items are cast to
        /// SoftKey, addressed by the row that IsSoftKeyInCollectionMenu returns.
        /// </summary>
        public ArrayList collectionSoftkeyByMenu; // contains all Soft keys user control sorted by Menu
        /// <summary>
        /// Picks the cursor restored at the end of UpdateIntruderPosWaypoints: Hand when true,
        /// Default otherwise.
        /// </summary>
        public bool ActivatedTouchCtrls = false;
        /// <summary>
        /// Caption of the confirmation box shown before a waypoint is removed.
        /// </summary>
        public string AppTitle = "";

        
        #region Waypoint Display Land
        /// <summary>
        /// Runs on every text change of the remove button and acts only when the text contains
        /// "Removing". Both answers set the text back to "Remove", which raises this event again,
        /// but that text no longer contains "Removing", so the second call does nothing. An
        /// exception, such as one from a null CurrentRow, ends in the catch below, which only reads
        /// the message.
        /// </summary>
        private void HandleEventRemoveWaypointOnTextChanged(object sender, EventArgs e)
        {
            Button x = (Button)sender;
            try
            {
                //Remove Button
                if (x.Text.ToString().Contains("Removing"))
                {
                    // Captured before the dialog, so the row removed is the one that was current
                    // when removal was requested.
                    int CurrentRowIndex = tcasWaypoints.dgdWaypoints.CurrentRow.Index;
                    DialogResult ctrlDialog;
                    string strContent;

                    strContent = "Are you sure want to remove the waypoint selected?";
                    ctrlDialog = MessageBox.Show(strContent, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ctrlDialog == DialogResult.Yes)
                    {
                        tcasWaypoints.dgdWaypoints.Rows.RemoveAt(CurrentRowIndex);
                        // Renumbers the remaining rows from 1. Removing the second of three rows
                        // leaves the first column reading "1" and "2".
                        for (int i = 0; i < tcasWaypoints.dgdWaypoints.Rows.Count; i++)
                        {
                            tcasWaypoints.dgdWaypoints[0, i].Value = ((short)(i + 1)).ToString();
                        }
                        x.Text = "Remove";
                        // Mirrors the reset button text into the data set cell.
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // With no rows left there is nothing to edit, so the detail controls are
                        // disabled before the soft keys are walked.
                        if (tcasWaypoints.dgdWaypoints.Rows.Count <= 0)
                        {
                            tcasWaypoints.SetEnableControls(false);
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        x.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception Ex)
            {
                string a;
                a = Ex.Message;
            }
        }
        /// <summary>
        /// Stores the edited time in column 1 of the selected row with one decimal in the invariant
        /// culture, so 12.34 becomes "12.3". Convert.ToInt16 throws if Tag part 1 is not a number
        /// or exceeds 32767, and a Tag with fewer than three parts throws an index error.
        /// </summary>
        private void HandleEventAtTimeWaypointOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            //check that the value has been updated & the conversion datatable is Time
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            // ChangingRow is true while the row-enter handler loads a row, and during that time
            // this handler must not write into the grid.
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow && tcasWaypoints.dgdWaypoints.CurrentRow != null)
            {
                tcasWaypoints.dgdWaypoints[1, WaypointGridRowSelectedIndex()].Value = nume.Value.ToString("F1", CultureInfo.InvariantCulture);
                nume.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Column 2 holds "Yes" or "No". The row-enter handler turns it back into a bool by looking
        /// for "YES" in upper case.
        /// </summary>
        private void HandleEventEnableWaypointOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            string[] cellTag = chk.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow && tcasWaypoints.dgdWaypoints.CurrentRow != null)
            {
                tcasWaypoints.dgdWaypoints[2, WaypointGridRowSelectedIndex()].Value = (chk.Checked ? "Yes" : "No");
                chk.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Unlike the other handlers, this one pushes the binding and commits the data set before
        /// the current-row check. The name therefore reaches the data set even when no row is
        /// current.
        /// </summary>
        private void HandleEventParameterNameOnTextChanged(object sender, EventArgs e)
        {
            // indirectly updtate dataSET
            TextBox txt = (TextBox)sender;
            string[] cellTag = txt.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];

            string cvtCtrl = "";
            string precisionCtrl = "";
            string paddingCtrl = "";

            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow)
            {
                txt.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                {
                    // Looks the typed name up among the Intruders Menu soft keys. Only a match
                    // with a non-empty name fills conversion columns 8 to 10.
                    SoftKey ParameterName = FindSoftkeyName("Intruders Menu", txt.Text);
                    if ((ParameterName.Name != null) && (ParameterName.Name.Length > 0))
                    {
                        // The control type picks the conversion, precision and padding. Both
                        // numeric edits copy their own format (Decimal when empty), precision and
                        // padding. Field and knob give Decimal/0/0, both discrete types give
                        // Discrete/0/0, and the switch gives Boolean/0/0. An unlisted type leaves
                        // all three as empty strings, which are still written below.
                        switch (ParameterName.Control.Name.ToUpper())
                        {
                            case "UCTRLNUMERICEDITMINMAX":
                                cvtCtrl = (ParameterName.Control.DisplayFormat != null) && (ParameterName.Control.DisplayFormat.Length > 0) ? ParameterName.Control.DisplayFormat : "Decimal";
                                precisionCtrl = ParameterName.Control.Precision.ToString();
                                paddingCtrl = ParameterName.Control.DisplayPadding.ToString();
                                break;
                            case "UCTRLNUMERICEDIT":
                                cvtCtrl = (ParameterName.Control.DisplayFormat != null) && (ParameterName.Control.DisplayFormat.Length > 0) ? ParameterName.Control.DisplayFormat : "Decimal";
                                precisionCtrl = ParameterName.Control.Precision.ToString();
                                paddingCtrl = ParameterName.Control.DisplayPadding.ToString();
                                break;
                            case "UCTRLFIELD":
                                cvtCtrl = "Decimal";
                                precisionCtrl = "0";
                                paddingCtrl = "0";
                                break;
                            case "UCTRLDISCRETE":
                                cvtCtrl = "Discrete";
                                precisionCtrl = "0";
                                paddingCtrl = "0";
                                break;
                            case "UCTRLDISCRETETEXT":
                                cvtCtrl = "Discrete";
                                precisionCtrl = "0";
                                paddingCtrl = "0";
                                break;
                            case "UCTRLKNOB":
                                cvtCtrl = "Decimal";
                                precisionCtrl = "0";
                                paddingCtrl = "0";
                                break;
                            case "UCTRLSWITCH":
                                cvtCtrl = "Boolean";
                                precisionCtrl = "0";
                                paddingCtrl = "0";
                                break;
                        }
                        // Columns 8, 9 and 10 are what the numeric value handlers parse back for
                        // ConvertToString.
                        tcasWaypoints.dgdWaypoints[8, WaypointGridRowSelectedIndex()].Value = cvtCtrl;
                        tcasWaypoints.dgdWaypoints[9, WaypointGridRowSelectedIndex()].Value = precisionCtrl;
                        tcasWaypoints.dgdWaypoints[10, WaypointGridRowSelectedIndex()].Value = paddingCtrl;
                    }
                    // The name itself goes to column 3 whether or not a soft key matched.
                    tcasWaypoints.dgdWaypoints[3, WaypointGridRowSelectedIndex()].Value = txt.Text;
                }
            }
        }
        /// <summary>
        /// Column 5 is written only when a row is current, but the binding push and commit happen
        /// in either case.
        /// </summary>
        private void HandleEventWordNumberOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow)
            {
                if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                    tcasWaypoints.dgdWaypoints[5, WaypointGridRowSelectedIndex()].Value = nume.Value.ToString();
                nume.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Same pattern as the word number handler, writing column 6 instead.
        /// </summary>
        private void HandleEventBitMapOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow)
            {
                if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                    tcasWaypoints.dgdWaypoints[6, WaypointGridRowSelectedIndex()].Value = nume.Value.ToString();
                nume.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }

        }
        /// <summary>
        /// Loads the entered row into row 0 of the detail data set. It is skipped for negative
        /// indices and while PopulatingGrid is set. ChangingRow stays true until the end, so the
        /// control handlers above skip writing into the grid meanwhile. A row whose name matches an
        /// Intruders Menu soft key gets its value typed by control kind; other rows get only time,
        /// enable flag and name.
        /// </summary>
        private void HandleEventWaypointsGridOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            #region Intruder Setting When Row in grid of his waypoint's selected
            int CurRow = 0;
            if (e.RowIndex >= 0 && !tcasWaypoints.PopulatingGrid)
            {
                tcasWaypoints.ChangingRow = true;
                #region Update Waypoint Display
                tcasWaypoints.GridRowIndex = e.RowIndex;
                SoftKey ParameterName = FindSoftkeyName("Intruders Menu", tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString());
                if ((ParameterName.Name != null) && (ParameterName.Name.Length > 0))
                {
                    tcasWaypoints.txtParameterName.Text = tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    // Column 1 was written with invariant formatting. Reading it in the invariant
                    // culture keeps "12.3" from misparsing under a culture that uses a comma as
                    // decimal separator.
                    tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = Convert.ToDouble(tcasWaypoints.dgdWaypoints[1, e.RowIndex].Value, CultureInfo.InvariantCulture);
                    tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = (tcasWaypoints.dgdWaypoints[2, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false);
                    // The column 4 value goes to a different detail column per control kind.
                    // Numeric edits convert it through ConvertToDouble using the column 8
                    // conversion and store it in column 13; field and knob also parse it into
                    // column 13. Discrete kinds keep the text in column 3. The switch stores true
                    // when the upper-case text contains "ON".
                    switch (ParameterName.Control.Name.ToUpper())
                    {
                        case "UCTRLNUMERICEDITMINMAX":
                        case "UCTRLNUMERICEDIT":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = ConvertToDouble(tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString(), tcasWaypoints.dgdWaypoints[8, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLFIELD":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = Convert.ToDouble(tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLDISCRETE":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString();
                            break;
                        case "UCTRLDISCRETETEXT":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString();
                            break;
                        case "UCTRLKNOB":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = Convert.ToDouble(tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLSWITCH":
                            tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][11] = (tcasWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString().ToUpper().Contains("ON") ? true : false);
                            break;
                    }
                    // The name is written after the value columns, then all changes are committed
                    // in one step.
                    tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    tcasWaypoints.dataSetWaypoints.AcceptChanges();

                    //Update the parameter value - do not forget that for BDS the parameteName is combo of Reg# & BDS#
                    if (IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref CurRow))
                    {
                        // Reached only when the current menu holds a Parameter Name soft key. A
                        // negative page from GetSoftKeyPage counts as not found, and the current
                        // page must lie past it.
                        int Page = GetSoftKeyPage(("Parameter Name"));
                        if (Page >= 0 && currentPage > Page)
                        {
                            SoftKey sk = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[CurRow];
                            //WaypointsBDS contains the decoded parameter information
                            if (sk.Control.Items != null)
                            {
                                // The name's position in the soft key's items picks the matching
                                // entry of mytools.WaypointsBDSInfo. A name not in the list yields
                                // a null entry, and DefineParameterValueSoftKey still receives it.
                                int Index = sk.Control.Items.IndexOf(tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString());
                                object[] WaypointsBDSInfo = (Index >= 0) ? (object[])mytools.WaypointsBDSInfo[Index] : null;
                                if (WaypointsBDSInfo != null)
                                {
                                    // A register string stored in column 7 of the selected row
                                    // replaces element 4 of the entry before the soft key is
                                    // defined.
                                    if (tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value != null)
                                        WaypointsBDSInfo[4] = tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value.ToString();
                                }
                                DefineParameterValueSoftKey(Page, "Intruders Menu", CurRow, tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString(), WaypointsBDSInfo, 0);
                            }
                        }
                    }
                }
                else
                {
                    // No soft key matches the name, so column 1 is read as a 16-bit integer, and
                    // only time and enable flag are loaded before the name comparison below.
                    tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = Convert.ToInt16(tcasWaypoints.dgdWaypoints[1, e.RowIndex].Value);
                    tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = (tcasWaypoints.dgdWaypoints[2, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false);

                    // When the detail data set already holds this name, the Parameter Value soft
                    // key is rebuilt from the Parameter Name key's initial value. Otherwise only
                    // the new name is stored.
                    if (tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][2].ToString() == tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString())
                    {
                        if (IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref CurRow))
                        {
                            int Page = GetSoftKeyPage(("Parameter Name"));
                            // Here the test also admits the current page itself. The last argument
                            // is 0 when the current page is past the key's page and 1 when it is
                            // on it: key page 2 with currentPage 2 passes 1, with currentPage 3
                            // passes 0.
                            if (Page >= 0 && currentPage >= Page)
                            {
                                SoftKey sk = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[CurRow];
                                int Index = sk.Control.Items.IndexOf(sk.Control.InitialValue);
                                object[] WaypointsBDSInfo = (Index >= 0) ? (object[])mytools.WaypointsBDSInfo[Index] : null;
                                if (WaypointsBDSInfo != null)
                                {
                                    // Element 4 is replaced only when the selected row has a value
                                    // in column 7.
                                    if (tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value != null)
                                        WaypointsBDSInfo[4] = tcasWaypoints.dgdWaypoints[7, e.RowIndex].Value.ToString();
                                }
                                DefineParameterValueSoftKey(currentPage, "Intruders Menu", CurRow, sk.Control.InitialValue, WaypointsBDSInfo, (currentPage > Page) ? 0 : 1);
                            }
                        }
                    }
                    else
                    {
                        tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = tcasWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    }
                    tcasWaypoints.dataSetWaypoints.AcceptChanges();
                }
                // Cleared only after all copying, so every detail change above was made while the
                // control handlers stayed out of the grid.
                tcasWaypoints.ChangingRow = false;
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Column 4 holds the parameter value as text, and the text box writes it unchanged.
        /// </summary>
        private void HandleEventParameterValueOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string[] cellTag = txt.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow && tcasWaypoints.dgdWaypoints.CurrentRow != null)
            {
                tcasWaypoints.dgdWaypoints[4, WaypointGridRowSelectedIndex()].Value = txt.Text;
                txt.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Switch values are stored as "On" or "Off". The row-enter handler turns them back into a
        /// bool by searching for "ON".
        /// </summary>
        private void HandleEventBoolParameterValueOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            string[] cellTag = chk.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow && tcasWaypoints.dgdWaypoints.CurrentRow != null)
            {
                tcasWaypoints.dgdWaypoints[4, WaypointGridRowSelectedIndex()].Value = (chk.Checked ? "On" : "Off");
                chk.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Formats the numeric value into column 4 through ConvertToString, using the row's
        /// conversion (column 8), precision (column 9) and padding (column 10). Unparsable
        /// precision or padding fall back to 0, so "2" and "" give precision 2 and padding 0. sVal
        /// serves both parses because C# evaluates arguments left to right, and each ternary reads
        /// it right after its own TryParse.
        /// </summary>
        private void HandleEventDoubleParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            short sVal = 0;
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow)
            {
                if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                {
                    int RowIndex = WaypointGridRowSelectedIndex();
                    tcasWaypoints.dgdWaypoints[4, RowIndex].Value = ConvertToString(nume.Value,
                        tcasWaypoints.dgdWaypoints[8, RowIndex].Value.ToString(),
                        (Int16.TryParse(tcasWaypoints.dgdWaypoints[9, RowIndex].Value.ToString(), out sVal) ? sVal : 0),
                        (Int16.TryParse(tcasWaypoints.dgdWaypoints[10, RowIndex].Value.ToString(), out sVal) ? sVal : 0));
                }
                nume.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Same conversion as the double handler. Column 8 must hold a value, since its ToString is
        /// called directly.
        /// </summary>
        private void HandleEventIntParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            short sVal = 0;
            if (idxCtrl >= 0 && txtCtrl.Length > 0 && !tcasWaypoints.ChangingRow)
            {
                if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                {
                    int RowIndex = WaypointGridRowSelectedIndex();
                    tcasWaypoints.dgdWaypoints[4, RowIndex].Value = ConvertToString(nume.Value,
                        tcasWaypoints.dgdWaypoints[8, RowIndex].Value.ToString(),
                        (Int16.TryParse(tcasWaypoints.dgdWaypoints[9, RowIndex].Value.ToString(), out sVal) ? sVal : 0),
                        (Int16.TryParse(tcasWaypoints.dgdWaypoints[10, RowIndex].Value.ToString(), out sVal) ? sVal : 0));
                }
                nume.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Rebuilds the encoded register string for the Parameter Name soft key's initial value and
        /// shows part of it. Element 8 of the matching WaypointsBDSInfo entry is the register
        /// number passed to GetEncodingFrame. Element 1 of the result becomes element 4, and the
        /// entry is stored back. The shown part is characters 8 to 21 of that string, so the string
        /// must be at least 22 characters long.
        /// </summary>
        private void UpdateBDSRegisterParameterValue()
        {
            //update the Bitmap value
            int CurRow = 0;
            //When parameter name is one of waypoint definition
            if (IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref CurRow))
            {
                // The initial value's position in the soft key's items selects the entry. The
                // entry is used without a null check, so the initial value must be among the
                // items.
                SoftKey sk = (SoftKey)((ArrayList)collectionSoftkeyByMenu[currentMenu])[CurRow];
                int Index = sk.Control.Items.IndexOf(sk.Control.InitialValue);
                object[] WaypointsBDSInfo = (Index >= 0) ? (object[])mytools.WaypointsBDSInfo[Index] : null;
                
                int bds = Convert.ToInt32((WaypointsBDSInfo[8]).ToString());
                // The dgdTxFields table is pushed into myContainer first, so the frame below is
                // built after that update.
                myContainer.UpdateDecodedFields((DataTable)tcasWaypoints.dgdTxFields.DataSource);
                ArrayList res = myContainer.GetEncodingFrame(bds);
                //We are updating from Bitmap 
                WaypointsBDSInfo[4] = res[1].ToString();
                mytools.WaypointsBDSInfo[Index] = WaypointsBDSInfo;

                //When user changes the parameter value from Edit Values Dialog
                if (tcasWaypoints.ChangingRow)
                {
                    // While a row is being loaded, only the text box and column 7 are refreshed,
                    // and the method returns before the other branches.
                    if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                    {
                        tcasWaypoints.txtParameterValue.Text = ((WaypointsBDSInfo[4]).ToString()).Substring(8, 14);
                        tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value = (WaypointsBDSInfo[4]).ToString();
                    }
                    return;
                }
                // Check of the bitmap value is the same than the selected parameter value in case of user change the value
                // from MCPDU Screen (no mean to know it when we are not currently selected the page & not passing by this method)
                else if (tcasWaypoints.txtParameterValue.Text == ((WaypointsBDSInfo[4]).ToString().Substring(8, 14)))
                {
                    // Reached when the text box already shows the new part. The grid's value
                    // column 4 and register column 7 are refreshed for the current row.
                    if (!tcasWaypoints.ChangingRow && tcasWaypoints.dgdWaypoints.CurrentRow != null)
                    {
                        tcasWaypoints.dgdWaypoints[4, WaypointGridRowSelectedIndex()].Value = ((WaypointsBDSInfo[4]).ToString()).Substring(8, 14);
                        tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value = (WaypointsBDSInfo[4]).ToString();
                    }
                }
                else
                {
                    // Otherwise the text box takes the new part and column 7 the full string.
                    // Column 4 is not written here.
                    tcasWaypoints.txtParameterValue.Text = ((WaypointsBDSInfo[4]).ToString()).Substring(8, 14);
                    tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value = (WaypointsBDSInfo[4]).ToString();
                }
            }

        }
        private void HandleEventBDSParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            string[] cellTag = nume.Tag.ToString().Split(',');
            int idxCtrl = Convert.ToInt16(cellTag[1]);
            string txtCtrl = cellTag[2];
            if (idxCtrl >= 0 && txtCtrl.Length > 0)
            {
                if (!tcasWaypoints.ChangingRow)
                {
                }
            }
        }
        #endregion

        #region Position Waypoint
        /// <summary>
        /// Copies intruder detail columns 59 to 61 into position-waypoint detail columns 8 to 10.
        /// BeginEdit and EndEdit group the three writes into a single edit of the row.
        /// </summary>
        private void UpdatePosWaypointsDisplayFromIntruderDisplay()
        {
            DataRow dr = tcasPosWaypoints.dataSetPosWaypoints.Tables[0].Rows[0];

            dr.BeginEdit();
            dr[8] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][59];
            dr[9] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][60];
            dr[10] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][61];
            dr.EndEdit();
        }
        /// <summary>
        /// Index of the first selected row, or 0 when nothing is selected, so an empty selection
        /// maps to the first row.
        /// </summary>
        private int PosWaypointGridRowSelectedIndex()
        {
            int RowIndex = 0;
            if (tcasPosWaypoints.dgdPosWaypoints.SelectedRows.Count > 0)
                RowIndex = tcasPosWaypoints.dgdPosWaypoints.SelectedRows[0].Index;
            return RowIndex;
        }
        /// <summary>
        /// Replaces the current intruder's position waypoints and their parameter rows in the
        /// scenario. Ship in the type combo picks the ship tables; anything else, or no selection,
        /// keeps the aircraft tables. All existing rows for the intruder number are removed first.
        /// Then one waypoint row per grid row is added, followed by the parameter rows that GetBPR
        /// returns for it.
        /// </summary>
        private void UpdateIntruderPosWaypoints()
        {
            Type eType = typeof(eIType);
            eIType eiTypeUsed = eIType.Aircraft;
            int iPosWaypointSchemaIndex = (int)ChartSchemaIndex.eSchemaPosWaypointAircraft;
            int iBPRSchemaIndex = (int)ChartSchemaIndex.eSchemaBPRAircraft;
            DataRow newRow = null;

            // variable to recover the value
            short sVal = 0;
            double dVal = 0;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eType, eIType.Ship))
                {
                    eiTypeUsed = eIType.Ship;
                    iPosWaypointSchemaIndex = (int)ChartSchemaIndex.eSchemaPosWaypointShip;
                    iBPRSchemaIndex = (int)ChartSchemaIndex.eSchemaBPRShip;
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eType, eIType.Aircraft))
                {
                    eiTypeUsed = eIType.Aircraft;
                    iPosWaypointSchemaIndex = (int)ChartSchemaIndex.eSchemaPosWaypointAircraft;
                    iBPRSchemaIndex = (int)ChartSchemaIndex.eSchemaBPRAircraft;
                }
            }
            //Remove all position waypoints in dataSetScenario from the intruder
            DataRow[] dr = currentScenario.GetPosWaypointsFromIntruder((int)tcasIntruder.numIntruder.Value, eiTypeUsed);
            // The matching rows come back as an array, so removing them from the table does not
            // disturb this loop.
            for (int i = 0; i < dr.Length; i++)
            {
                currentScenario.dataSetScenario.Tables[iPosWaypointSchemaIndex].Rows.Remove(dr[i]);
            }
            //Remove all waypoints register in dataSetScenario from the intruder
            dr = currentScenario.GetWaypointsFromIntruder((int)tcasIntruder.numIntruder.Value, eiTypeUsed);
            for (int i = 0; i < dr.Length; i++)
            {
                currentScenario.dataSetScenario.Tables[iBPRSchemaIndex].Rows.Remove(dr[i]);
            }
            DataTable dt = tcasPosWaypoints.dataSetPosWaypoints.Tables[0];
            // Select with no filter returns every row. The grid is copied only when the detail
            // table holds at least one.
            dr = dt.Select();

            if (dr.Length > 0)
            {
                // The loop runs over the grid rows, while the test above counts the detail table's
                // rows.
                for (int i = 0; i < tcasPosWaypoints.dgdPosWaypoints.Rows.Count; i++)
                {
                    switch (eiTypeUsed)
                    {
                        case eIType.Aircraft:
                            newRow = currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaPosWaypointAircraft].NewRow();
                            newRow[0] = (int)tcasIntruder.numIntruder.Value;
                            // Unparsable cells fall back: speed to 1, the other numbers to 0. A
                            // speed cell reading "abc" therefore stores 1. The flag is true when
                            // column 8 contains "YES" in any case.
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColFlag] = ((tcasPosWaypoints.dgdPosWaypoints[8, i].Value.ToString().ToUpper().Contains("YES") ? true : false)); ;
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelative2Waypoint] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[4, i].Value.ToString(), out dVal) ? dVal : 0);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelative1Waypoint] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[5, i].Value.ToString(), out dVal) ? dVal : 0);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColArrivalTime] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[3, i].Value.ToString(), out dVal) ? dVal : 0);
                            // The stored waypoint number is the grid position i, starting at 0.
                            // The parameter rows added below for this waypoint use the same i.
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColWaypoint] = i;
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColSpeed] = (Int16.TryParse(tcasPosWaypoints.dgdPosWaypoints[1, i].Value.ToString(), out sVal) ? sVal : (short)1);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelAlt] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[2, i].Value.ToString(), out dVal) ? dVal : 0);
                            currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaPosWaypointAircraft].Rows.Add(newRow);
                            break;
                        // Ship rows are filled exactly as aircraft rows are, only into the ship
                        // table.
                        case eIType.Ship:
                            newRow = currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaPosWaypointShip].NewRow();
                            newRow[0] = (int)tcasIntruder.numIntruder.Value;
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColFlag] = ((tcasPosWaypoints.dgdPosWaypoints[8, i].Value.ToString().ToUpper().Contains("YES") ? true : false)); ;
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelative2Waypoint] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[4, i].Value.ToString(), out dVal) ? dVal : 0);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelative1Waypoint] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[5, i].Value.ToString(), out dVal) ? dVal : 0);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColArrivalTime] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[3, i].Value.ToString(), out dVal) ? dVal : 0);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColWaypoint] = i;
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColSpeed] = (Int16.TryParse(tcasPosWaypoints.dgdPosWaypoints[1, i].Value.ToString(), out sVal) ? sVal : (short)1);
                            newRow[(int)PosWaypointColumnIndex.eATPosWaypointColRelAlt] = (Double.TryParse(tcasPosWaypoints.dgdPosWaypoints[2, i].Value.ToString(), out dVal) ? dVal : 0);
                            currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaPosWaypointShip].Rows.Add(newRow);
                            break;

                    }
                    // Parameter rows are looked up by the number in grid column 0, or 0 when it
                    // does not parse. Each one is copied with grid position i as its waypoint.
                    DataRow[] drBPR = tcasPosWaypoints.GetBPR(Int16.TryParse(tcasPosWaypoints.dgdPosWaypoints[0, i].Value.ToString(), out sVal) ? sVal : (short)0);
                    for (int j = 0; j < drBPR.Length; j++)
                    {
                        switch (eiTypeUsed)
                        {
                            case eIType.Aircraft:

                                newRow = currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaBPRAircraft].NewRow();
                                newRow[0] = (int)tcasIntruder.numIntruder.Value;
                                newRow[(int)BPRColumnIndex.eATBPRColWaypoint] = i;
                                newRow[(int)BPRColumnIndex.eATBPRColBPRNumber] = drBPR[j][1];
                                newRow[(int)BPRColumnIndex.eATBPRColParameterName] = drBPR[j][2].ToString();
                                newRow[(int)BPRColumnIndex.eATBPRColParity] = (Int16.TryParse(drBPR[j][4].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColSSM] = (Int16.TryParse(drBPR[j][5].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColUnit] = (drBPR[j][6].ToString() != null ? drBPR[j][6].ToString() : "");
                                newRow[(int)BPRColumnIndex.eATBPRColParameterConversion] = (drBPR[j][7].ToString() != null ? drBPR[j][7].ToString() : "Decimal");
                                newRow[(int)BPRColumnIndex.eATBPRColParameterPrecision] = (Int16.TryParse(drBPR[j][8].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColParameterPadding] = (Int16.TryParse(drBPR[j][9].ToString(), out sVal) ? sVal : (short)0);
                                // For Hexadecimal conversions, the raw value in element 3 is
                                // parsed as a double and formatted with precision from element 8
                                // and padding from element 9. Those elements are unboxed straight
                                // to short, so they must hold boxed shorts. Other conversions copy
                                // the text unchanged.
                                if (newRow[(int)BPRColumnIndex.eATBPRColParameterConversion].ToString().Contains("Hexadecimal"))
                                    newRow[(int)BPRColumnIndex.eATBPRColParameterValue] = ConvertToString(Convert.ToDouble(drBPR[j][3].ToString()), newRow[(int)BPRColumnIndex.eATBPRColParameterConversion].ToString(), (short)drBPR[j][8], (short)drBPR[j][9]);
                                else
                                    newRow[(int)BPRColumnIndex.eATBPRColParameterValue] = drBPR[j][3].ToString();
                                // The conversion data type falls back to 1 when element 11 does
                                // not parse.
                                newRow[(int)BPRColumnIndex.eATBPRColConversionDataType] = (Int16.TryParse(drBPR[j][11].ToString(), out sVal) ? sVal : (short)1);
                                currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaBPRAircraft].Rows.Add(newRow);
                                break;
                            // Same copy as the aircraft case, into the ship parameter table.
                            case eIType.Ship:
                                newRow = currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaBPRShip].NewRow();
                                newRow[0] = (int)tcasIntruder.numIntruder.Value;
                                newRow[(int)BPRColumnIndex.eATBPRColWaypoint] = i;
                                newRow[(int)BPRColumnIndex.eATBPRColBPRNumber] = drBPR[j][1];
                                newRow[(int)BPRColumnIndex.eATBPRColParameterName] = drBPR[j][2].ToString();
                                newRow[(int)BPRColumnIndex.eATBPRColParity] = (Int16.TryParse(drBPR[j][4].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColSSM] = (Int16.TryParse(drBPR[j][5].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColUnit] = (drBPR[j][6].ToString() != null ? drBPR[j][6].ToString() : "");
                                newRow[(int)BPRColumnIndex.eATBPRColParameterConversion] = (drBPR[j][7].ToString() != null ? drBPR[j][7].ToString() : "Decimal");
                                newRow[(int)BPRColumnIndex.eATBPRColParameterPrecision] = (Int16.TryParse(drBPR[j][8].ToString(), out sVal) ? sVal : (short)0);
                                newRow[(int)BPRColumnIndex.eATBPRColParameterPadding] = (Int16.TryParse(drBPR[j][9].ToString(), out sVal) ? sVal : (short)0);
                                if (newRow[(int)BPRColumnIndex.eATBPRColParameterConversion].ToString().Contains("Hexadecimal"))
                                    newRow[(int)BPRColumnIndex.eATBPRColParameterValue] = ConvertToString(Convert.ToDouble(drBPR[j][3].ToString()), newRow[(int)BPRColumnIndex.eATBPRColParameterConversion].ToString(), (short)drBPR[j][8], (short)drBPR[j][9]);
                                else
                                    newRow[(int)BPRColumnIndex.eATBPRColParameterValue] = drBPR[j][3].ToString();
                                newRow[(int)BPRColumnIndex.eATBPRColConversionDataType] = (Int16.TryParse(drBPR[j][11].ToString(), out sVal) ? sVal : (short)1);
                                currentScenario.dataSetScenario.Tables[(int)ChartSchemaIndex.eSchemaBPRShip].Rows.Add(newRow);
                                break;
                        }
                    }
                }
            }
            // The saved row index comes from the position editor's GridRowIndex, not from
            // PosWaypointGridRowSelectedIndex.
            tcasIntruder.PositionWaypointsRowIndex = tcasPosWaypoints.GridRowIndex;
            tcasIntruder.PositionWaypointsFirstDisplayedScrollingRowIndex = tcasPosWaypoints.dgdPosWaypoints.FirstDisplayedScrollingRowIndex;

            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
        }
        #endregion
    }
}
