/*
 * Keeps the VT waypoint editor controls, the waypoint grid and the bound data sets in step. It
 * also builds pulse start, stop and amplitude tables that are passed to FromUIToKernel. Control
 * handlers read an index and a key from the sender's comma-separated Tag and skip work while
 * tcasVTWaypoints.ChangingRow is set. Otherwise they write the edited value into the selected grid
 * row, push the binding and call AcceptChanges on currentDataSet. The row-enter handler goes the
 * other way: it sets ChangingRow, copies the entered row into row 0 of dataSetWaypoints, may
 * rebuild the Parameter Value soft key, then clears the flag.
 */
namespace PelsaDex {
    using Microsoft.Win32;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using System;
    using System.Data;
    using System.Collections;
    using System.Windows.Forms;
    using System.Windows.Markup;
    using System.ServiceModel;
    using System.ServiceProcess;
    using DorbeVan;
    using AlvaLor;
    using TPGEUtilities;
    using TalsaVex;
    using TrafficDisplay;
    using GarneVik;
    using System.Linq;
    using SYTATIX;
    using CYVIDOR;
    using TPGEExportData;

    public partial class frmTMain : Form {

        /// <summary>
        /// VT-Waypoints Event Functions
        /// </summary>
        private void HandleEventVTParameterNameOnTextChanged(object sender, EventArgs e) {
            // Handles an edit of the parameter name text box. The new name is committed to its
            // binding, the soft key of that name in the Video Blocks Definition Menu sets the
            // type, precision and padding in grid columns 8 to 10, and the name itself goes to
            // column 3.
            TextBox txt = (TextBox)sender;
            // The Tag needs at least three comma-separated parts, or the array index throws. Part
            // 1 must parse as a 16-bit integer, or Convert.ToInt16 throws. A negative part 1 or an
            // empty part 2 makes the handler do nothing; for example a Tag of a,0,b passes the
            // check.
            string[] s = txt.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                // ChangingRow is true only while the row-enter handler below loads a row into the
                // controls, so this check keeps those programmatic updates from being written back
                // into the grid.
                if (!tcasVTWaypoints.ChangingRow) {
                    // The text is pushed to its data source and committed before the grid is
                    // touched, so the binding holds the new name even when no grid row is current.
                    txt.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // All three start empty; if the soft key's control name matches none of the
                    // cases, these empty strings are what land in columns 8 to 10.
                    string VTType = "", VTPrecision = "", VTPadding = "";
                    // Update the grid and the Waypoints values accordingly and update the value for the new BDS parameter
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        SoftKey sk = FindSoftkeyName("Video Blocks Definition Menu", txt.Text);
                        // When no soft key has this name, columns 8 to 10 keep their old values
                        // and only column 3 is updated below.
                        if (sk.Name != null && sk.Name.Length > 0) {
                            switch (sk.Control.Name.ToUpper()) {
                                case "UCTRLNUMERICEDITMINMAX":
                                // For numeric edit controls, the Parameter Value soft key supplies
                                // the display format, precision and padding, replacing the
                                // defaults set just above.
                                case "UCTRLNUMERICEDIT": // Integer or Double
                                    VTType = "Decimal";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    SoftKey sky = FindSoftkeyNameinPages("Parameter Value");
                                    // A non-empty DisplayFormat becomes the type string; a null or
                                    // empty one leaves the type as Decimal.
                                    if (sky.Control.DisplayFormat != null && sky.Control.DisplayFormat.Length > 0)
                                        VTType = sky.Control.DisplayFormat;
                                    else
                                        VTType = "Decimal";
                                    VTPrecision = sky.Control.Precision.ToString();
                                    VTPadding = sky.Control.DisplayPadding.ToString();
                                    break;
                                // The remaining control kinds use fixed settings with precision
                                // and padding 0: discrete controls get the type Discrete, the
                                // switch gets Boolean and the others Decimal.
                                case "UCTRLFIELD":
                                    VTType = "Decimal";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    break;
                                case "UCTRLDISCRETE":
                                    VTType = "Discrete";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    break;
                                case "UCTRLDISCRETETEXT":
                                    VTType = "Discrete";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    break;
                                case "UCTRLKNOB":
                                    VTType = "Decimal";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    break;
                                case "UCTRLSWITCH":
                                    VTType = "Boolean";
                                    VTPrecision = "0";
                                    VTPadding = "0";
                                    break;
                                default:
                                    break;
                            }
                            // Columns 8, 9 and 10 hold the type, precision and padding that the
                            // value handlers later read back to format the value stored in column
                            // 4.
                            this.tcasVTWaypoints.dgdWaypoints[8, VTWaypointGridRowSelectedIndex()].Value = VTType;
                            this.tcasVTWaypoints.dgdWaypoints[9, VTWaypointGridRowSelectedIndex()].Value = VTPrecision;
                            this.tcasVTWaypoints.dgdWaypoints[10, VTWaypointGridRowSelectedIndex()].Value = VTPadding;
                        }
                        // Column 3 holds the parameter name, which the row-enter handler uses to
                        // look the soft key up again.
                        this.tcasVTWaypoints.dgdWaypoints[3, VTWaypointGridRowSelectedIndex()].Value = txt.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Copies a new word number from the numeric edit into grid column 5, then pushes the
        /// binding and commits currentDataSet. The Tag check and the ChangingRow guard work as in
        /// the parameter name handler.
        /// </summary>
        private void HandleEventVTWordNumberOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit num = (NumericEdit)sender;
            string[] s = num.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        // The grid cell receives the value as text from ToString, not as a number.
                        this.tcasVTWaypoints.dgdWaypoints[5, VTWaypointGridRowSelectedIndex()].Value = num.Value.ToString();
                    }
                    // Here the grid is written before the binding is pushed; when no row is
                    // current, the binding is still committed.
                    num.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Same flow as the word number handler, but the value goes to grid column 6.
        /// </summary>
        private void HandleEventVTBitMapOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit num = (NumericEdit)sender;
            string[] s = num.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        this.tcasVTWaypoints.dgdWaypoints[6, VTWaypointGridRowSelectedIndex()].Value = num.Value.ToString();
                    }
                    num.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Runs when a grid row is entered and loads that row's cells into row 0 of
        /// dataSetWaypoints. The kind of control behind the row's parameter soft key decides which
        /// dataset column takes the value.
        /// </summary>
        private void HandleEventVTWaypointsGridOnRowEnter(object sender, DataGridViewCellEventArgs e) {
            int slotpos = 0;
            // Negative row indexes and rows entered while the grid is being filled are ignored, so
            // ChangingRow is never set for them.
            if (e.RowIndex >= 0 && !tcasVTWaypoints.PopulatingGrid) {
                // Held for the whole load so the handlers in this file that check it skip their
                // grid write-back while the values below change; it is cleared at the end of this
                // block.
                this.tcasVTWaypoints.ChangingRow = true;
                this.tcasVTWaypoints.GridRowIndex = e.RowIndex;
                // The name in column 3 selects the soft key; a null cell Value here throws
                // NullReferenceException on ToString.
                SoftKey sk = FindSoftkeyName("Video Blocks Definition Menu", this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString());
                if (sk.Name != null && sk.Name.Length > 0) {
                    this.tcasVTWaypoints.txtParameterName.Text = this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    ///// Update dataset for Words and Bit mapping fields
                    this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = Convert.ToDouble(this.tcasVTWaypoints.dgdWaypoints[1, e.RowIndex].Value, System.Globalization.CultureInfo.InvariantCulture);
                    // The text is upper-cased first, so Yes, yes and YES all give true; any text
                    // without YES, such as No, gives false.
                    this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = this.tcasVTWaypoints.dgdWaypoints[2, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false;
                    switch (sk.Control.Name.ToUpper()) {
                        case "UCTRLNUMERICEDITMINMAX":
                        case "UCTRLNUMERICEDIT": // Integer or Double
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = ConvertToDouble(this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString(), this.tcasVTWaypoints.dgdWaypoints[8, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLFIELD":
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = Convert.ToDouble(this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLDISCRETE":
                            // Discrete values stay as text and go to dataset column 3 rather than
                            // the numeric column 13.
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString();
                            break;
                        case "UCTRLDISCRETETEXT":
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString();
                            break;
                        case "UCTRLKNOB":
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = Convert.ToDouble(this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString());
                            break;
                        case "UCTRLSWITCH":
                            // The switch reads back the On/Off text that the check box handler
                            // writes: On upper-cases to ON and gives true, while Off gives false
                            // because OFF does not contain ON.
                            this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][11] = this.tcasVTWaypoints.dgdWaypoints[4, e.RowIndex].Value.ToString().ToUpper().Contains("ON") ? true : false;
                            break;
                        default:
                            break;
                    }
                    // The parameter name is stored in dataset column 2; the branch for an unknown
                    // name compares against this column to tell whether the name changed.
                    this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    // Accepting changes marks the new row 0 values as unchanged before the soft
                    // key is rebuilt.
                    this.tcasVTWaypoints.dataSetWaypoints.AcceptChanges();
                    // slotpos is filled by reference with the slot of the Parameter Name soft key
                    // inside the current menu's ArrayList in collectionSoftkeyByMenu.
                    if (IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref slotpos)) {
                        int pagenum = GetSoftKeyPage("Parameter Name");
                        // This branch runs only when the Parameter Name page number is known and
                        // lies before the current page, so the last argument to
                        // DefineVTParameterValueSoftKey below is always 0 here.
                        if ((pagenum >= 0) && (this.currentPage > pagenum)) {
                            SoftKey sksp = (SoftKey)((ArrayList)this.collectionSoftkeyByMenu[currentMenu])[slotpos];
                            if (sksp.Control.Items != null) {
                                // The position of the name in the soft key's Items list is used
                                // directly as the index into mytools.WaypointsBDSInfo, so the code
                                // relies on both lists sharing one order. A name that is not found
                                // gives -1 and a null lsParam.
                                int ind = sksp.Control.Items.IndexOf(this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString());
                                object[] lsParam = ind >= 0 ? (object[])mytools.WaypointsBDSInfo[ind] : null;
                                if (lsParam != null && this.tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value != null) {
                                    // lsParam refers to the array held in WaypointsBDSInfo, so
                                    // setting element 4 from grid column 7 changes that stored
                                    // entry, not a copy.
                                    lsParam[4] = this.tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value.ToString();
                                }
                                // The Parameter Value soft key on the Parameter Name page is
                                // rebuilt for this row's name, with the updated BDS entry or with
                                // null when the name was not in Items.
                                DefineVTParameterValueSoftKey(pagenum, "Video Blocks Definition Menu", slotpos, this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString(), lsParam, ((this.currentPage > pagenum) ? 0 : 1));
                            }
                        }
                    }
                }
                else { // Update the Parameter Information with the correct BDS value
                    /// Update dataset for Words and Bit mapping fields
                    this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = Convert.ToInt16(this.tcasVTWaypoints.dgdWaypoints[1, e.RowIndex].Value);
                    this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = this.tcasVTWaypoints.dgdWaypoints[2, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false;
                    // If the name in the dataset already equals this row's name, the Parameter
                    // Value soft key is rebuilt from the Parameter Name control's InitialValue;
                    // otherwise only the stored name is replaced.
                    if (this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][2].ToString() == this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString()) {
                        if (IsSoftKeyInCollectionMenu(currentMenu, "Parameter Name", ref slotpos)) {
                            int pagenum = GetSoftKeyPage("Parameter Name");
                            // Here the current page may equal the Parameter Name page, which makes
                            // the last argument below 1; a later current page makes it 0. For
                            // example, pagenum 2 with currentPage 2 gives 1, and currentPage 3
                            // gives 0.
                            if ((pagenum >= 0) && (this.currentPage >= pagenum)) {
                                SoftKey sksp = (SoftKey)((ArrayList)this.collectionSoftkeyByMenu[currentMenu])[slotpos];
                                // InitialValue, not the row's cell, selects the BDS entry, using
                                // the same shared index into WaypointsBDSInfo as above.
                                int ind = sksp.Control.Items.IndexOf(sksp.Control.InitialValue);
                                object[] lsParam = ind >= 0 ? (object[])mytools.WaypointsBDSInfo[ind] : null;
                                if (lsParam != null && this.tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value != null) {
                                    lsParam[4] = this.tcasVTWaypoints.dgdWaypoints[7, e.RowIndex].Value.ToString();
                                }
                                ///  Current parameter selected and the parameter page for this user control
                                DefineVTParameterValueSoftKey(this.currentPage, "Video Blocks Definition Menu", slotpos, sksp.Control.InitialValue, lsParam, ((this.currentPage > pagenum) ? 0 : 1));
                            }
                        }
                    }
                    else {
                        this.tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = this.tcasVTWaypoints.dgdWaypoints[3, e.RowIndex].Value.ToString();
                    }
                    // Commits both the name change and the word fields set at the top of this
                    // branch.
                    this.tcasVTWaypoints.dataSetWaypoints.AcceptChanges();
                }
                // Cleared only after the dataset is committed, so controls refreshed by the load
                // do not write back into the grid.
                this.tcasVTWaypoints.ChangingRow = false;
            }
        }

        /// <summary>
        /// Writes the typed parameter value into grid column 4 of the selected row, then commits
        /// the binding. Unlike the name handler, nothing is committed when no grid row is current.
        /// </summary>
        private void HandleEventVTParameterValueOnTextChanged(object sender, EventArgs e) {
            TextBox txt = (TextBox)sender;
            string[] s = txt.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        this.tcasVTWaypoints.dgdWaypoints[4, VTWaypointGridRowSelectedIndex()].Value = txt.Text;
                        txt.DataBindings["Text"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors a check box value into grid column 4 and its binding, under the same Tag and
        /// ChangingRow checks.
        /// </summary>
        private void HandleEventBoolVTParameterValueOnCheckedChanged(object sender, EventArgs e) {
            CheckBox chk = (CheckBox)sender;
            string[] s = chk.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        // The check state is stored as On or Off, the exact text the row-enter
                        // handler tests for ON when it loads a switch value back.
                        this.tcasVTWaypoints.dgdWaypoints[4, VTWaypointGridRowSelectedIndex()].Value = chk.Checked ? "On" : "Off";
                        chk.DataBindings["Checked"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Formats a double value for grid column 4 using the type, precision and padding that the
        /// name handler put in columns 8 to 10.
        /// </summary>
        private void HandleEventDoubleVTParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit num = (NumericEdit)sender;
            string[] s = num.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            short sh = 0;
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        // The selected index is read once and reused for every cell in this block.
                        int ind = VTWaypointGridRowSelectedIndex();
                        DataGridViewCell dgcellname = this.tcasVTWaypoints.dgdWaypoints[4, ind];
                        object dgcellname_temp_value;
                        dgcellname_temp_value = num.Value;
                        double value = (double)dgcellname_temp_value;
                        object ParType = this.tcasVTWaypoints.dgdWaypoints[8, ind].Value;
                        // Precision and padding fall back to 0 when their cells do not parse as
                        // short, for example an empty string left by an unmatched control kind;
                        // the text 2 parses as 2.
                        int prec = short.TryParse(this.tcasVTWaypoints.dgdWaypoints[9, ind].Value.ToString(), out sh) ? sh : 0;
                        int pad = short.TryParse(this.tcasVTWaypoints.dgdWaypoints[10, ind].Value.ToString(), out sh) ? sh : 0;
                        // ConvertToString receives the value with the column 8 type text, so a
                        // null column 8 Value throws on ToString.
                        dgcellname_temp_value = ConvertToString(value, ParType.ToString(), prec, pad);
                        dgcellname.Value = (string)dgcellname_temp_value;
                    }
                    // The binding is pushed even when no grid row is current.
                    num.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Same flow as the double handler, with the formatting arguments built inline.
        /// </summary>
        private void HandleEventIntVTParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit num = (NumericEdit)sender;
            string[] s = num.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                if (!tcasVTWaypoints.ChangingRow) {
                    // Update the grid and the Waypoints values accordingly
                    if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null) {
                        // Precision and padding are read with Convert.ToInt16 here, so columns 9
                        // and 10 must hold numeric text; an empty or non-numeric cell throws
                        // FormatException instead of falling back to 0.
                        this.tcasVTWaypoints.dgdWaypoints[4, VTWaypointGridRowSelectedIndex()].Value = ConvertToString(num.Value, this.tcasVTWaypoints.dgdWaypoints[8, VTWaypointGridRowSelectedIndex()].Value.ToString(), Convert.ToInt16(this.tcasVTWaypoints.dgdWaypoints[9, VTWaypointGridRowSelectedIndex()].Value.ToString()), Convert.ToInt16(this.tcasVTWaypoints.dgdWaypoints[10, VTWaypointGridRowSelectedIndex()].Value.ToString()));
                    }
                    num.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        private void HandleEventBDSVTParameterValueOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit nebx = (NumericEdit)sender;
            string[] s = nebx.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if ((i >= 0) && (st.Length > 0) && (!this.tcasVTWaypoints.ChangingRow)) {
            }
        }

        /// <summary>
        /// Counts the entries that are true in a row's ItemArray, starting at index 1 so the first
        /// column is not counted; for example {key, true, false, true} gives 2. Each entry from
        /// index 1 on must be a boxed bool, or the cast throws InvalidCastException.
        /// </summary>
        private byte QuantityOfPulseOn(object[] l) {
            byte result = 0;
            for (int j = 1; j < l.Length; j++) {
                if ((bool)l[j]) result++;
            }
            return result;
        }

        /// <summary>
        /// Builds twenty start, stop and amplitude entries for transmitter stxid and sends them
        /// with FromUIToKernel.Scenario_PulseSequence. Entries 0 to 15 come from the ATCRBS pulse
        /// rows and base table 1, and entries 16 to 19 from the ModeS rows and base table 2.
        /// Nothing happens when currentScenario is null.
        /// </summary>
        private void CalculateStartStopPulsePosition(string stxid) {
            try {
                if (currentScenario != null) {
                    // Only the first row of each query is used below, with item 0 skipped and
                    // items 1 onward matched to pulses; an empty result makes [0] throw, and the
                    // catch below absorbs it.
                    DataRow[] statATCRBS = currentScenario.GetATCRBSPulse(stxid);
                    DataRow[] stDwATCRBS = currentScenario.GetATCRBSPulseDeltaWidth(stxid);
                    DataRow[] dpATCRBS = currentScenario.GetATCRBSPulseDeltaPosition(stxid);
                    DataRow[] amATCRBS = currentScenario.GetATCRBSPulseDeltaAmplitude(stxid);
                    DataRow[] peATCRBS = currentScenario.GetATCRBSPulseEnable(stxid);
                    DataRow[] statMSM = currentScenario.GetModeSPulse(stxid);
                    DataRow[] stDwMSM = currentScenario.GetModeSPulseDeltaWidth(stxid);
                    DataRow[] dpMSM = currentScenario.GetModeSPulseDeltaPosition(stxid);
                    DataRow[] amMSM = currentScenario.GetModeSPulseDeltaAmplitude(stxid);
                    DataRow[] peMSM = currentScenario.GetModeSPulseEnable(stxid);
                    // All three arrays hold 20 entries, in the order of 16 ATCRBS pulses followed
                    // by 4 ModeS pulses.
                    short[] startPulses = new short[20];
                    short[] stopPulses = new short[20];
                    short[] amplitudePulses = new short[20];
                    // f1 is the extra width added to every ATCRBS stop. It is 0 when exactly one
                    // ATCRBS pulse is enabled or item 1 of the first ATCRBS pulse row contains
                    // -450, and 14 otherwise; for example, three enabled pulses and no -450 give
                    // 14.
                    bool s1 = statATCRBS[0].ItemArray[1].ToString().Contains("-450");
                    short f1 = (short)((this.QuantityOfPulseOn(peATCRBS[0].ItemArray) == 1) || s1 ? 0 : 14);
                    // f2 applies the same rule to the ModeS rows, giving 0 or 16.
                    bool s2 = statMSM[0].ItemArray[1].ToString().Contains("-450");
                    short f2 = (short)(((this.QuantityOfPulseOn(peMSM[0].ItemArray) == 1) || s2 ? 0 : 16));

                    // Each start is a base position from an even column of row 0 in
                    // dataSetTCASMain table 1 (columns 0, 2, up to 30) plus the delta position
                    // divided by 25. The division is on integers and truncates toward zero: base
                    // 40 with delta 60 gives 40 + 2 = 42, and delta -30 gives 40 - 1 = 39.
                    startPulses[0] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][0].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[1].ToString()) / 25);
                    startPulses[1] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][2].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[2].ToString()) / 25);
                    startPulses[2] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][4].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[3].ToString()) / 25);
                    startPulses[3] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][6].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[4].ToString()) / 25);
                    startPulses[4] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][8].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[5].ToString()) / 25);
                    startPulses[5] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][10].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[6].ToString()) / 25);
                    startPulses[6] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][12].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[7].ToString()) / 25);
                    startPulses[7] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][14].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[8].ToString()) / 25);
                    startPulses[8] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][16].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[9].ToString()) / 25);
                    startPulses[9] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][18].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[10].ToString()) / 25);
                    startPulses[10] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][20].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[11].ToString()) / 25);
                    startPulses[11] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][22].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[12].ToString()) / 25);
                    startPulses[12] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][24].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[13].ToString()) / 25);
                    startPulses[13] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][26].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[14].ToString()) / 25);
                    startPulses[14] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][28].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[15].ToString()) / 25);
                    startPulses[15] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[1].Rows[0][30].ToString()) + Convert.ToInt16(dpATCRBS[0].ItemArray[16].ToString()) / 25);
                    // The four ModeS starts use even columns 0 to 6 of table 2, with deltas from
                    // the ModeS rows.
                    startPulses[16] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[2].Rows[0][0].ToString()) + Convert.ToInt16(dpMSM[0].ItemArray[1].ToString()) / 25);
                    startPulses[17] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[2].Rows[0][2].ToString()) + Convert.ToInt16(dpMSM[0].ItemArray[2].ToString()) / 25);
                    startPulses[18] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[2].Rows[0][4].ToString()) + Convert.ToInt16(dpMSM[0].ItemArray[3].ToString()) / 25);
                    startPulses[19] = (short)(Convert.ToInt16(tcasmainScreen.dataSetTCASMain.Tables[2].Rows[0][6].ToString()) + Convert.ToInt16(dpMSM[0].ItemArray[4].ToString()) / 25);

                    // Each stop is the start plus the width delta divided by 25 plus f1, cast back
                    // to short. For example, start 42, width 200 and f1 14 give 42 + 8 + 14 = 64.
                    stopPulses[0] = (short)(startPulses[0] + ((Convert.ToInt32(stDwATCRBS[0].ItemArray[1].ToString()) / 25) + f1));
                    stopPulses[1] = (short)(startPulses[1] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[2].ToString()) / 25) + f1));
                    stopPulses[2] = (short)(startPulses[2] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[3].ToString()) / 25) + f1));
                    stopPulses[3] = (short)(startPulses[3] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[4].ToString()) / 25) + f1));
                    stopPulses[4] = (short)(startPulses[4] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[5].ToString()) / 25) + f1));
                    stopPulses[5] = (short)(startPulses[5] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[6].ToString()) / 25) + f1));
                    stopPulses[6] = (short)(startPulses[6] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[7].ToString()) / 25) + f1));
                    stopPulses[7] = (short)(startPulses[7] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[8].ToString()) / 25) + f1));
                    stopPulses[8] = (short)(startPulses[8] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[9].ToString()) / 25) + f1));
                    stopPulses[9] = (short)(startPulses[9] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[10].ToString()) / 25) + f1));
                    stopPulses[10] = (short)(startPulses[10] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[11].ToString()) / 25) + f1));
                    stopPulses[11] = (short)(startPulses[11] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[12].ToString()) / 25) + f1));
                    stopPulses[12] = (short)(startPulses[12] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[13].ToString()) / 25) + f1));
                    stopPulses[13] = (short)(startPulses[13] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[14].ToString()) / 25) + f1));
                    stopPulses[14] = (short)(startPulses[14] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[15].ToString()) / 25) + f1));
                    stopPulses[15] = (short)(startPulses[15] + ((Convert.ToInt16(stDwATCRBS[0].ItemArray[16].ToString()) / 25) + f1));
                    // ModeS stops use f2 in place of f1.
                    stopPulses[16] = (short)(startPulses[16] + ((Convert.ToInt16(stDwMSM[0].ItemArray[1].ToString()) / 25) + f2));
                    stopPulses[17] = (short)(startPulses[17] + ((Convert.ToInt16(stDwMSM[0].ItemArray[2].ToString()) / 25) + f2));
                    stopPulses[18] = (short)(startPulses[18] + ((Convert.ToInt16(stDwMSM[0].ItemArray[3].ToString()) / 25) + f2));
                    stopPulses[19] = (short)(startPulses[19] + ((Convert.ToInt16(stDwMSM[0].ItemArray[4].ToString()) / 25) + f2));

                    // Each amplitude entry packs two bits: bit 1 is set when the delta amplitude
                    // is non-zero, and bit 0 when the pulse is enabled. For example, amplitude 3
                    // and enabled give 3, amplitude 0 and enabled give 1, and amplitude 5 and
                    // disabled give 2.
                    amplitudePulses[0] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[1].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[1].ToString()) ? 1 : 0));
                    amplitudePulses[1] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[2].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[2].ToString()) ? 1 : 0));
                    amplitudePulses[2] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[3].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[3].ToString()) ? 1 : 0));
                    amplitudePulses[3] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[4].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[4].ToString()) ? 1 : 0));
                    amplitudePulses[4] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[5].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[5].ToString()) ? 1 : 0));
                    amplitudePulses[5] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[6].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[6].ToString()) ? 1 : 0));
                    amplitudePulses[6] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[7].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[7].ToString()) ? 1 : 0));
                    amplitudePulses[7] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[8].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[8].ToString()) ? 1 : 0));
                    amplitudePulses[8] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[9].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[9].ToString()) ? 1 : 0));
                    amplitudePulses[9] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[10].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[10].ToString()) ? 1 : 0));
                    amplitudePulses[10] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[11].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[11].ToString()) ? 1 : 0));
                    amplitudePulses[11] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[12].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[12].ToString()) ? 1 : 0));
                    amplitudePulses[12] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[13].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[13].ToString()) ? 1 : 0));
                    amplitudePulses[13] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[14].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[14].ToString()) ? 1 : 0));
                    amplitudePulses[14] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[15].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[15].ToString()) ? 1 : 0));
                    amplitudePulses[15] = (short)((((Convert.ToInt16(amATCRBS[0].ItemArray[16].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peATCRBS[0].ItemArray[16].ToString()) ? 1 : 0));
                    // ModeS amplitudes use the same packing, read from their own amplitude and
                    // enable rows.
                    amplitudePulses[16] = (short)((((Convert.ToInt16(amMSM[0].ItemArray[1].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peMSM[0].ItemArray[1].ToString()) ? 1 : 0));
                    amplitudePulses[17] = (short)((((Convert.ToInt16(amMSM[0].ItemArray[2].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peMSM[0].ItemArray[2].ToString()) ? 1 : 0));
                    amplitudePulses[18] = (short)((((Convert.ToInt16(amMSM[0].ItemArray[3].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peMSM[0].ItemArray[3].ToString()) ? 1 : 0));
                    amplitudePulses[19] = (short)((((Convert.ToInt16(amMSM[0].ItemArray[4].ToString()) == 0) ? 0 : 1) << 1) | (Convert.ToBoolean(peMSM[0].ItemArray[4].ToString()) ? 1 : 0));

                    // The channel comes from mytools.GetTxChannel for the same stxid; the three
                    // arrays are sent together in one call, and mytools.ElapsedTime(50) runs after
                    // it.
                    short Tchnl = mytools.GetTxChannel(stxid);
                    FromUIToKernel.Scenario_PulseSequence(Tchnl, startPulses, stopPulses, amplitudePulses);
                    mytools.ElapsedTime(50);
                }
            }
            catch (Exception exc) { 
                // Any exception, such as a failed parse or an empty row set, is caught and only
                // its message is kept in a local. A failure before the send therefore leaves this
                // sequence unsent, and the caller is not told.
                string er = exc.Message; 
            }
        }

        /// <summary>
        /// Writes a changed pulse reply value through its binding and commits currentDataSet. It
        /// then passes the value as text to currentScenario.UpdatePulseData, together with the
        /// transmitter index selected in cboTxID.
        /// </summary>
        private void HandleEventPulseReplyOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
            NumericEdit num = (NumericEdit)sender;
            string[] s = num.Tag.ToString().Split(',');
            int i = Convert.ToInt16(s[1]);
            string st = s[2];
            if (i >= 0 && st.Length > 0) {
                // This handler is gated by the pulse page's LoadingPulsePage flag rather than
                // ChangingRow, so values set while that page loads are not written back to the
                // scenario.
                if (!tcasATCRBSPulse.LoadingPulsePage) {
                    num.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // The first and third arguments are fixed at 18 and 1, and a SelectedIndex of
                    // -1 is passed on unchanged.
                    currentScenario.UpdatePulseData(18, (tcasATCRBSPulse.cboTxID.SelectedIndex), 1, num.Value.ToString());
                }
            }
        }

    }
}
