/*
 * Handles a tap on one of the main form's input controls by opening an on-screen entry control for
 * it inside panelDisplay. When the two gating flags allow, the runtime type name of the sender
 * picks one of three reusable entry controls. tpgeNumEntry serves NumericEdit, NumericUpDown,
 * Slide and a TextBox that has a particular NumericEdit sibling. The list control hosted in
 * elemHostLBox serves ComboBox, BetterComboBox and Knob, and the keyboard hosted in elemHostKB
 * serves other TextBoxes and IPAddressControl. Each case reads the sender's comma-separated Tag to
 * take a caption from a currentDataSet column or from the control name, copies range, value, text
 * or items and a data format into the entry control, points its Target at the edited control, and
 * adds it once, centred, then raises it. The entry controls, the two flags and actionTouchEvent
 * are form state shared across calls, and IgnoreTouchCtrls is cleared on every return.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.ServiceModel;
using System.ServiceProcess;
using System.Linq;
using TPGEUtilities;
using SoltaVel;
using DorbeVan;
using PelsaDex;
using System.Drawing;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shared click handler for many input controls; sender is the tapped control and e is
        /// never read. The method returns nothing: its result is which entry control ends up
        /// enabled and in front on panelDisplay, with Target set to the control whose value it
        /// edits, and which SendBack methods were called for the others.
        /// </summary>
        public void HandleEventClickTouchCtrl(object sender, EventArgs e)
        {
            // When ActivatedTouchCtrls is false nothing is opened and no SendBack method runs;
            // only the reset of IgnoreTouchCtrls at the end of the method takes effect.
            if (ActivatedTouchCtrls)                                         //flag used to prevent double click actions
            {
                // IgnoreTouchCtrls is set true by the list and keyboard cases just before their
                // host is enabled and raised, and the last statement of this method clears it
                // again, so it only stays true for the rest of the call that set it, across the
                // Focus and SetTabStop calls made there.
                if (!IgnoreTouchCtrls)                                         //flag used to prevent double click actions
                {
                    // Set for every call that passes both flags and before the sender's type is
                    // examined, so even the default case, which opens nothing, leaves
                    // actionTouchEvent at ClosingForm.
                    actionTouchEvent = eActionEvent.ClosingForm;
                    // Dispatch uses the short runtime type name, not the declared type, so a
                    // subclass with its own name, such as a class derived from TextBox, does not
                    // match its base's case and falls to default, while a same-named type from
                    // another namespace matches and must then survive the cast inside that case.
                    var sendersType = sender.GetType().Name.ToString();
                    string[] words;
                    // Holds a table index into currentDataSet.Tables, parsed from the Tag in each
                    // case; in the five-field layout a value of -1 means the Tag names no table.
                    int dataSetFormatID;
                    // Starting format name for the keyboard cases; the NumericEdit, Slide and
                    // hex-sibling cases clear it to empty once the sender has a Tag, so there only
                    // a Tag with five or more fields supplies a format name.
                    string columnFormatName = "alfanumeric";
                    // Carries a column name from the positional column lookup to the caption
                    // lookup on the next line.
                    string columnInfo;
                    switch (sendersType)
                    {
                        case ("NumericEdit"):                                   //based on the sender's type call the requested data input control
                            SendBackListTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // Every case first calls the SendBack methods for the two entry
                            // controls it does not open, and calls the one for its own entry
                            // control when the sender turns out not to be editable or has no Tag;
                            // for NumericEdit that is SendBackListTouchCtrl and
                            // SendBackKBTouchCtrl up front and SendBackTouchCtrl on the way out.
                            NationalInstruments.UI.WindowsForms.NumericEdit ne_sender = ((NationalInstruments.UI.WindowsForms.NumericEdit)sender);
                            // A NumericEdit in Indicator mode is not user-editable, so it gets no
                            // entry control; disabled or hidden ones are treated the same way and
                            // reach SendBackTouchCtrl.
                            if (ne_sender.InteractionMode != NationalInstruments.UI.NumericEditInteractionModes.Indicator && ne_sender.Enabled && ne_sender.Visible)
                            {
                                if (ne_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    columnFormatName = "";
                                    // Tag layout as read here: with five or more comma-separated
                                    // fields, field 2 is a table index, field 3 a column index and
                                    // field 4 a format name; with three or four fields, field 1 is
                                    // a table index and field 2 a column name; with fewer, field 0
                                    // is the caption itself. A Tag "Cfg,Freq,1,4,decimal" reads
                                    // table 1, column 4 and format "decimal".
                                    words = ne_sender.Tag.ToString().Split(',');
                                    if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        // Convert.ToInt16 throws FormatException for non-numeric
                                        // text and OverflowException outside the short range, and
                                        // nothing in this method catches either, so the table and
                                        // column fields must be plain integers.
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        columnFormatName = words[4];
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            // The column is found by position, then looked up
                                            // again by its name for the caption; a table or column
                                            // index past the end of its collection throws from the
                                            // indexer.
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            // With no table the caption is the control name after
                                            // its first underscore: "num_Gain" gives "Gain"; with
                                            // no underscore IndexOf returns -1, the start becomes
                                            // 0 and the whole name is shown.
                                            tpgeNumEntry.Caption = ne_sender.Name.Substring(ne_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            // In this shorter layout field 2 is used as a column
                                            // name, not an index, so it must match a ColumnName in
                                            // that table; columnFormatName stays empty, which
                                            // sends the format choice below to the range rule.
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            // With fewer than three fields the whole first field
                                            // becomes the caption, so a Tag "Gain" shows "Gain";
                                            // no format name is read.
                                            tpgeNumEntry.Caption = words[0];
                                        }
                                    }

                                    // Target is the control that the entry control writes its
                                    // value back to; in this case it is the tapped NumericEdit
                                    // itself.
                                    tpgeNumEntry.Target = sender;
                                    // Decimal places are counted from the displayed text as the
                                    // characters after the last dot: "12.345" has its dot at
                                    // position 2 in a length of 6, giving 6 - 2 - 1 = 3; "12" has
                                    // no dot and gives 0, and a leading dot at position 0 also
                                    // gives 0 because the test needs a position above 0.
                                    tpgeNumEntry.DecimalPlaces = ne_sender.FormattedValue.LastIndexOf('.') > 0 ? ne_sender.FormattedValue.Length - ne_sender.FormattedValue.LastIndexOf('.') - 1 : 0;

                                    // The format mode is recognised by the runtime type name of
                                    // the FormatMode object, matched by substring, so any mode
                                    // type whose name contains one of the three tested words takes
                                    // that branch.
                                    string formatMode = ne_sender.FormatMode.GetType().Name;
                                    if (formatMode.Contains("HexadecimalMode"))
                                    {
                                        // Hexadecimal keeps the padding at the current display
                                        // width: a value shown as "00FF" sets DataPaddings to 4.
                                        tpgeNumEntry.DataFormat = 0x01;
                                        tpgeNumEntry.DataPaddings = (byte)ne_sender.FormattedValue.Length;
                                    }
                                    else
                                        if (formatMode.Contains("BinaryMode"))
                                        {
                                            // Across this method 0x00 goes with binary, 0x01 with
                                            // hexadecimal, 0x02 with decimal and 0x03 with octal;
                                            // in this case only the hexadecimal branch sets a
                                            // nonzero padding.
                                            tpgeNumEntry.DataFormat = 0x00;
                                            tpgeNumEntry.DataPaddings = 0x00;
                                        }
                                        else
                                            if (formatMode.Contains("OctalFormatMode"))
                                            {
                                                tpgeNumEntry.DataFormat = 0x03; //octal, though without a header (0o)
                                                tpgeNumEntry.DataPaddings = 0x00;
                                            }
                                            else
                                            {
                                                // Reached only when the format mode is none of the
                                                // three tested types; the Tag's format name then
                                                // decides, tested upper-cased so "octal" and "Octal"
                                                // match alike, and in this order, so the first
                                                // contained word wins.
                                                if (columnFormatName.Length > 0)
                                                {
                                                    if (columnFormatName.ToUpper().Contains("OCTAL"))
                                                    {
                                                        tpgeNumEntry.DataFormat = 0x03; //octal, though without a header (0o)
                                                        tpgeNumEntry.DataPaddings = 0x00;
                                                    }
                                                    else
                                                        if (columnFormatName.ToUpper().Contains("BINARY"))
                                                        {
                                                            tpgeNumEntry.DataFormat = 0x00;
                                                            tpgeNumEntry.DataPaddings = 0x00;
                                                        }
                                                        else
                                                            if (columnFormatName.ToUpper().Contains("DECIMAL"))
                                                            {
                                                                tpgeNumEntry.DataFormat = 0x02;
                                                                tpgeNumEntry.DataPaddings = 0x00;
                                                            }
                                                            else
                                                            {
                                                                // Range rule: a whole-number control whose range
                                                                // lies within 0 to 7 opens as octal, anything else
                                                                // as decimal. Range 0 to 7 showing "5" gives 0x03;
                                                                // range 0 to 10, or a value shown as "1.5", gives
                                                                // 0x02.
                                                                tpgeNumEntry.DataFormat = tpgeNumEntry.DecimalPlaces <= 0 && ne_sender.Range.Minimum >= 0 && ne_sender.Range.Maximum <= 7 ? (byte)0x03 : (byte)0x02;
                                                                tpgeNumEntry.DataPaddings = 0x00;
                                                            }
                                                }
                                                else
                                                {
                                                    // Same range rule, used when no format name came
                                                    // from the Tag, which is the case for every Tag with
                                                    // fewer than five fields.
                                                    tpgeNumEntry.DataFormat = tpgeNumEntry.DecimalPlaces <= 0 && ne_sender.Range.Minimum >= 0 && ne_sender.Range.Maximum <= 7 ? (byte)0x03 : (byte)0x02;
                                                    tpgeNumEntry.DataPaddings = 0x00;
                                                }
                                            }



                                    // With no decimal places the int cast truncates the maximum,
                                    // so a range maximum of 9.9 becomes 9; with decimals the
                                    // maximum passes unchanged.
                                    tpgeNumEntry.Maximum = tpgeNumEntry.DecimalPlaces == 0 ? ((int)ne_sender.Range.Maximum) : (ne_sender.Range.Maximum);
                                    tpgeNumEntry.Minimum = ne_sender.Range.Minimum;
                                    tpgeNumEntry.InitialV = ne_sender.Value;
                                    // The control's coercion interval becomes the entry's step
                                    // size.
                                    tpgeNumEntry.Step = ne_sender.CoercionInterval;
                                    // RefreshValue is called only after caption, target, format,
                                    // range, initial value and step have all been assigned.
                                    tpgeNumEntry.RefreshValue();
                                    // tpgeNumEntry is one form field reused across taps; it is
                                    // added to panelDisplay and positioned only the first time,
                                    // and later taps only raise it.
                                    if (!panelDisplay.Controls.Contains(tpgeNumEntry))
                                    {
                                        // On the two named menus the entry is centred horizontally
                                        // and pinned to the top edge; elsewhere it is centred both
                                        // ways. A 300×200 entry in an 800×480 panel goes to (250,
                                        // 140), or to (250, 0) on those menus.
                                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Single Interrogation Mode Menu") == 0)
                                        {
                                            tpgeNumEntry.Location = new Point((panelDisplay.Width / 2) - (tpgeNumEntry.Width / 2), 0);
                                        }
                                        else
                                        {
                                            tpgeNumEntry.Location = new Point((panelDisplay.Width / 2) - (tpgeNumEntry.Width / 2), (panelDisplay.Height / 2) - (tpgeNumEntry.Height / 2));
                                        }
                                        panelDisplay.Controls.Add(tpgeNumEntry);
                                        // IndexOf finds the control just added, so this raises
                                        // tpgeNumEntry itself above the panel's other children.
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    else
                                    {
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    // Enabling comes before Focus because a disabled control
                                    // cannot take focus.
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Focus();
                                }
                                else
                                {
                                    // A NumericEdit without a Tag gets no entry control and
                                    // SendBackTouchCtrl is called, as for a non-editable one.
                                    SendBackTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackTouchCtrl();
                            }
                            break;
                        case ("NumericUpDown"):                                 //based on the sender's type call the requested data input control
                            SendBackListTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // Same SendBack order as the NumericEdit case; a ReadOnly, disabled or
                            // hidden NumericUpDown gets no entry control.
                            System.Windows.Forms.NumericUpDown nud_sender = ((System.Windows.Forms.NumericUpDown)sender);
                            if (!(nud_sender).ReadOnly && nud_sender.Enabled && nud_sender.Visible)
                            {
                                if (nud_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    // Tags are parsed with the same layouts as the NumericEdit
                                    // case, but this case never sets columnFormatName; the format
                                    // comes from the control's own Hexadecimal flag and range.
                                    words = nud_sender.Tag.ToString().Split(',');
                                    if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeNumEntry.Caption = nud_sender.Name.Substring(nud_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeNumEntry.Caption = words[0];
                                        }
                                    }

                                    tpgeNumEntry.Target = sender;
                                    if (nud_sender.Hexadecimal)
                                    {
                                        // Hexadecimal padding is fixed at 4 here rather than
                                        // measured from the displayed text.
                                        tpgeNumEntry.DataFormat = 0x01;
                                        tpgeNumEntry.DataPaddings = 0x04;
                                    }
                                    else
                                    {
                                        // Octal is chosen by range alone, 0 to 7, without looking
                                        // at decimal places: Minimum 0 and Maximum 7 give 0x03,
                                        // Maximum 255 gives 0x02.
                                        tpgeNumEntry.DataFormat = (byte)(nud_sender.Minimum >= 0 && nud_sender.Maximum <= 7 ? 0x03 : 0x02);
                                        tpgeNumEntry.DataPaddings = 0x00;
                                    }
                                    // Decimal places are copied from the control's own setting
                                    // here instead of being counted from its displayed text.
                                    tpgeNumEntry.DecimalPlaces = nud_sender.DecimalPlaces;
                                    // NumericUpDown holds decimal values, so Maximum, Minimum and
                                    // Value are converted to double for the entry control.
                                    tpgeNumEntry.Maximum = (double)nud_sender.Maximum;
                                    tpgeNumEntry.Minimum = (double)nud_sender.Minimum;
                                    tpgeNumEntry.InitialV = (double)nud_sender.Value;
                                    tpgeNumEntry.RefreshValue();
                                    if (!panelDisplay.Controls.Contains(tpgeNumEntry))
                                    {
                                        // Always centred both ways; the top-edge placement for the
                                        // two named menus belongs only to the NumericEdit case.
                                        tpgeNumEntry.Location = new Point((panelDisplay.Width / 2) - (tpgeNumEntry.Width / 2), (panelDisplay.Height / 2) - (tpgeNumEntry.Height / 2));
                                        panelDisplay.Controls.Add(tpgeNumEntry);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    else
                                    {
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();

                                    }
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Focus();
                                }
                                else
                                {
                                    SendBackTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackTouchCtrl();
                            }
                            break;
                        case ("ComboBox"):                                 //based on the sender's type call the requested data input control
                            SendBackTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // The list cases call SendBackTouchCtrl and SendBackKBTouchCtrl first
                            // and SendBackListTouchCtrl when the combo box is disabled, hidden or
                            // untagged.
                            System.Windows.Forms.ComboBox cbx_sender = ((System.Windows.Forms.ComboBox)sender);
                            if (cbx_sender.Enabled && cbx_sender.Visible)
                            {
                                if (cbx_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    words = cbx_sender.Tag.ToString().Split(',');
                                    // The list cases treat a Tag of four or more fields as the
                                    // dataset layout, with field 2 as table index and field 3 as
                                    // column index, whereas the numeric and keyboard cases need
                                    // five fields for that; no format name is read for lists.
                                    if (words.Length >= 4)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            // Same name-after-first-underscore caption as the
                                            // numeric cases: "cbx_Mode" gives "Mode".
                                            tpgeListEntry.Caption = cbx_sender.Name.Substring(cbx_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeListEntry.Caption = words[0];
                                        }
                                    }

                                    // Target is the combo box itself, the control the chosen item
                                    // is meant for.
                                    tpgeListEntry.Target = sender;
                                    // The list is rebuilt on every tap: cleared, then filled with
                                    // each item's ToString text in the combo box's own order.
                                    tpgeListEntry.LItems.Clear();
                                    foreach (object o in cbx_sender.Items)
                                    {
                                        tpgeListEntry.LItems.Add(o.ToString());
                                    }
                                    // The current selection is handed over as text, in the same
                                    // string form as the items.
                                    tpgeListEntry.InitialItem = Convert.ToString(cbx_sender.SelectedItem);
                                    // The host sizing below reads MinWidth and MinHeight after
                                    // this call.
                                    tpgeListEntry.RefreshValues();
                                    // The list lives inside elemHostLBox, an ElementHost added to
                                    // panelDisplay once and reused; it is sized and centred from
                                    // the list's minimum size only when first added. MinWidth 240
                                    // and MinHeight 320 in an 800×480 panel give a 240×320 host at
                                    // (280, 80).
                                    if (!panelDisplay.Controls.Contains(elemHostLBox))
                                    {
                                        elemHostLBox.Size = new System.Drawing.Size((int)tpgeListEntry.MinWidth, (int)tpgeListEntry.MinHeight);
                                        elemHostLBox.Location = new Point((int)((panelDisplay.Width / 2) - (tpgeListEntry.MinWidth / 2)), (int)((panelDisplay.Height / 2) - (tpgeListEntry.MinHeight / 2)));
                                        // IgnoreTouchCtrls is raised before the host is enabled,
                                        // added and focused, and stays set until this method's
                                        // last statement.
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls.Add(elemHostLBox);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    else
                                    {
                                        // When the host is already in the panel its size and
                                        // position are not recomputed here; only the flag, Enabled
                                        // and z-order change.
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    ((AlvaLor.TPGEListBoxTouch)((System.Windows.Forms.Integration.ElementHost)panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)]).Child).lstControl.Focus();
                                    // Runs after focus is given to lstControl inside the hosted
                                    // child, whose cast requires elemHostLBox's Child to be an
                                    // AlvaLor.TPGEListBoxTouch.
                                    SetTabStop(false);
                                }
                                else
                                {
                                    // An untagged combo box opens nothing; SendBackListTouchCtrl
                                    // is called.
                                    SendBackListTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackListTouchCtrl();
                            }
                            break;
                        case ("BetterComboBox"):                                 //based on the sender's type call the requested data input control
                            SendBackTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // Handled like the ComboBox case, reading Items and SelectedItem the
                            // same way and ending with the same focus and SetTabStop(false) call.
                            BetterComboBox.BetterComboBox bcbx_sender = ((BetterComboBox.BetterComboBox)sender);
                            if (bcbx_sender.Enabled && bcbx_sender.Visible)
                            {
                                if (bcbx_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    words = bcbx_sender.Tag.ToString().Split(',');
                                    // Same four-field threshold for the dataset layout as the
                                    // ComboBox case.
                                    if (words.Length >= 4)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeListEntry.Caption = bcbx_sender.Name.Substring(bcbx_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeListEntry.Caption = words[0];
                                        }
                                    }

                                    tpgeListEntry.Target = sender;
                                    tpgeListEntry.LItems.Clear();
                                    foreach (object o in bcbx_sender.Items)
                                    {
                                        tpgeListEntry.LItems.Add(o.ToString());
                                    }
                                    tpgeListEntry.InitialItem = Convert.ToString(bcbx_sender.SelectedItem);
                                    // As in the ComboBox case, host sizing follows this call.
                                    tpgeListEntry.RefreshValues();
                                    if (!panelDisplay.Controls.Contains(elemHostLBox))
                                    {
                                        elemHostLBox.Size = new System.Drawing.Size((int)tpgeListEntry.MinWidth, (int)tpgeListEntry.MinHeight);
                                        elemHostLBox.Location = new Point((int)((panelDisplay.Width / 2) - (tpgeListEntry.MinWidth / 2)), (int)((panelDisplay.Height / 2) - (tpgeListEntry.MinHeight / 2)));
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls.Add(elemHostLBox);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    else
                                    {
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    ((AlvaLor.TPGEListBoxTouch)((System.Windows.Forms.Integration.ElementHost)panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)]).Child).lstControl.Focus();
                                    SetTabStop(false);
                                }
                                else
                                {
                                    SendBackListTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackListTouchCtrl();
                            }
                            break;
                        case ("TextBox"):                              // when the sender is a TextBox, check if it's positioned in a Hex control
                            System.Windows.Forms.TextBox tx_sender = ((System.Windows.Forms.TextBox)sender);
                            // The parent's children are searched by name with IndexOfKey, which
                            // returns -1 when there is no match; a TextBox that has this sibling
                            // is edited through the numeric entry on the sibling's behalf instead
                            // of through the keyboard.
                            int idHostIndex = tx_sender.Parent.Controls.IndexOfKey("num_If MODE A Reply");
                            if (idHostIndex >= 0)                     //if the text box is the counterpart of a hex control then  call the numreic data input control
                            {                                               //and set its initial values from the attributes of the hex control
                                SendBackListTouchCtrl();
                                SendBackKBTouchCtrl();
                                // The sibling found by name must be a NumericEdit for this cast;
                                // its Tag, not the TextBox's, drives the caption.
                                NationalInstruments.UI.WindowsForms.NumericEdit hex_sender = ((NationalInstruments.UI.WindowsForms.NumericEdit)tx_sender.Parent.Controls[idHostIndex]);
                                if (hex_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    columnFormatName = "";
                                    words = hex_sender.Tag.ToString().Split(',');
                                    if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        columnFormatName = words[4];
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeNumEntry.Caption = hex_sender.Name.Substring(hex_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeNumEntry.Caption = words[0];
                                        }
                                    }

                                    // Target is the sibling NumericEdit, so the entered value goes
                                    // to it, not to the tapped TextBox.
                                    tpgeNumEntry.Target = tx_sender.Parent.Controls[idHostIndex];
                                    // Decimal places are counted from the sibling's displayed text
                                    // by the same rule as the NumericEdit case.
                                    tpgeNumEntry.DecimalPlaces = hex_sender.FormattedValue.LastIndexOf('.') > 0 ? hex_sender.FormattedValue.Length - hex_sender.FormattedValue.LastIndexOf('.') - 1 : 0;

                                    // Format 0x03 with padding 4 is fixed for this sibling,
                                    // whatever its FormatMode or Tag format name.
                                    tpgeNumEntry.DataFormat = 0x03;
                                    tpgeNumEntry.DataPaddings = 0x04;
                                    // Same whole-number truncation of the maximum as the
                                    // NumericEdit case, e.g. 4095.5 becomes 4095 when no decimals
                                    // are shown.
                                    tpgeNumEntry.Maximum = tpgeNumEntry.DecimalPlaces == 0 ? ((int)hex_sender.Range.Maximum) : (hex_sender.Range.Maximum);
                                    tpgeNumEntry.Minimum = hex_sender.Range.Minimum;
                                    tpgeNumEntry.InitialV = hex_sender.Value;
                                    tpgeNumEntry.Step = hex_sender.CoercionInterval;
                                    tpgeNumEntry.RefreshValue();
                                    if (!panelDisplay.Controls.Contains(tpgeNumEntry))
                                    {
                                        // Centred both ways in panelDisplay, with no top-edge
                                        // placement for any menu.
                                        tpgeNumEntry.Location = new Point((panelDisplay.Width / 2) - (tpgeNumEntry.Width / 2), (panelDisplay.Height / 2) - (tpgeNumEntry.Height / 2));
                                        panelDisplay.Controls.Add(tpgeNumEntry);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    else
                                    {
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();

                                    }
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Focus();
                                }
                                else
                                {
                                    // A sibling without a Tag opens nothing; SendBackTouchCtrl is
                                    // called after the list and keyboard calls already made above.
                                    SendBackTouchCtrl();
                                }
                            }
                            else                                           // else send it back to the individual controls and call the keyboard
                            {
                                SendBackTouchCtrl();                            //and set its initial values from the attributes of the sender 
                                SendBackListTouchCtrl();
                                // An ordinary TextBox opens the keyboard: the numeric and list
                                // controls are handled first, and SendBackKBTouchCtrl is called
                                // for a ReadOnly, disabled, hidden or untagged box.
                                if (!(tx_sender).ReadOnly && tx_sender.Enabled && tx_sender.Visible)
                                {
                                    if (tx_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                    {
                                        words = tx_sender.Tag.ToString().Split(',');
                                        // Keyboard Tag layouts: five or more fields give table
                                        // index 2, column index 3 and format 4, except that when
                                        // field 2 is -1 the caption comes from the control name
                                        // and the format is "alfanumeric"; four fields give table
                                        // index 1, column name 2 and format 3; three give that
                                        // column with "alfanumeric"; fewer give the caption from
                                        // field 0.
                                        if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[2]);
                                            if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                            {
                                                columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                                tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                                // The format name is taken from field 4 only when a
                                                // table is named; with -1 it is replaced by
                                                // "alfanumeric" below.
                                                columnFormatName = words[4];
                                            }
                                            else
                                            {
                                                columnInfo = "";
                                                tpgeKB.Caption = tx_sender.Name.Substring(tx_sender.Name.IndexOf("_", 0) + 1);
                                                columnFormatName = "alfanumeric";
                                            }
                                        }
                                        else
                                        {
                                            if (words.Length >= 4)     //TABLE INDEX , COLUMN INDEX
                                            {
                                                dataSetFormatID = Convert.ToInt16(words[1]);
                                                columnInfo = words[2];
                                                tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                                // A Tag "x,2,Address,hexadecimal" reads table 2,
                                                // column "Address" and format "hexadecimal"; field 0
                                                // is not read in this layout.
                                                columnFormatName = words[3];
                                            }
                                            else
                                            {
                                                if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                                {
                                                    dataSetFormatID = Convert.ToInt16(words[1]);
                                                    columnInfo = words[2];
                                                    tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                                    // Three fields name a column but no format, so the
                                                    // keyboard opens as alphanumeric.
                                                    columnFormatName = "alfanumeric";
                                                }
                                                else
                                                {
                                                    tpgeKB.Caption = words[0];     // NAME
                                                    columnFormatName = "alfanumeric";
                                                }
                                            }
                                        }


                                        // Target is the tapped TextBox, the control the typed text
                                        // is meant for.
                                        tpgeKB.Target = sender;
                                        // The keyboard starts from the box's current text and is
                                        // limited to its MaxLength, which for a TextBox left at
                                        // its default is 32767.
                                        tpgeKB.InitialText = tx_sender.Text;
                                        tpgeKB.MaxLength = tx_sender.MaxLength;
                                        // Format names are matched case-sensitively as substrings
                                        // in a fixed order; "hexadecimal" is tested before
                                        // "decimal" because it contains that word and would
                                        // otherwise open as DECIMAL. "Octal" with a capital fails
                                        // every test and ends as ALFANUMERIC, as does any name
                                        // matching none of the six words.
                                        if (columnFormatName.Contains("hexadecimal"))
                                        {
                                            tpgeKB.Format = eDataFormat.HEXADECIMAL;
                                        }
                                        else
                                        {
                                            if (columnFormatName.Contains("octal"))
                                            {
                                                tpgeKB.Format = eDataFormat.OCTAL;
                                            }
                                            else
                                            {
                                                if (columnFormatName.Contains("alfanumeric"))
                                                {
                                                    tpgeKB.Format = eDataFormat.ALFANUMERIC;
                                                }
                                                else
                                                {
                                                    if (columnFormatName.Contains("ipaddress"))
                                                    {
                                                        tpgeKB.Format = eDataFormat.IPADDRESS;
                                                    }
                                                    else
                                                    {
                                                        if (columnFormatName.Contains("decimal"))
                                                        {
                                                            tpgeKB.Format = eDataFormat.DECIMAL;
                                                        }
                                                        else
                                                        {
                                                            if (columnFormatName.Contains("binary"))
                                                            {
                                                                tpgeKB.Format = eDataFormat.BINARY;
                                                            }
                                                            else
                                                            {
                                                                tpgeKB.Format = eDataFormat.ALFANUMERIC;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Host sizing below reads the keyboard's MinWidth and
                                        // MinHeight after this call.
                                        tpgeKB.RefreshValues();
                                        // elemHostKB follows the same add-once pattern as the list
                                        // host, sized and centred from the keyboard's minimum size
                                        // on first use; unlike the list cases, no control is
                                        // focused and SetTabStop is not called here.
                                        if (!panelDisplay.Controls.Contains(elemHostKB))
                                        {
                                            elemHostKB.Size = new System.Drawing.Size((int)tpgeKB.MinWidth, (int)tpgeKB.MinHeight);
                                            elemHostKB.Location = new Point((int)((panelDisplay.Width / 2) - (tpgeKB.MinWidth / 2)), (int)((panelDisplay.Height / 2) - (tpgeKB.MinHeight / 2)));
                                            IgnoreTouchCtrls = true;
                                            elemHostKB.Enabled = true;
                                            panelDisplay.Controls.Add(elemHostKB);
                                            panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostKB)].BringToFront();
                                        }
                                        else
                                        {
                                            // Already shown: only the flag, Enabled and z-order
                                            // change; size and position are not recomputed here.
                                            IgnoreTouchCtrls = true;
                                            elemHostKB.Enabled = true;
                                            panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostKB)].BringToFront();
                                        }
                                    }
                                    else
                                    {
                                        // An untagged TextBox opens nothing; SendBackKBTouchCtrl
                                        // is called.
                                        SendBackKBTouchCtrl();
                                    }
                                }
                                else
                                {
                                    SendBackKBTouchCtrl();
                                }
                            }
                            break;
                        case ("IPAddressControl"):
                            SendBackTouchCtrl();
                            SendBackListTouchCtrl();
                            // IPAddressControl opens the keyboard like the TextBox path, with the
                            // same SendBack order, the same editability checks and the same Tag
                            // layouts.
                            IPAddressControlLib.IPAddressControl ipa_sender = ((IPAddressControlLib.IPAddressControl)sender);
                            if (!ipa_sender.ReadOnly && ipa_sender.Enabled && ipa_sender.Visible)
                            {
                                if (ipa_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    words = ipa_sender.Tag.ToString().Split(',');
                                    if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                            columnFormatName = words[4];
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeKB.Caption = ipa_sender.Name.Substring(ipa_sender.Name.IndexOf("_", 0) + 1);
                                            // No table named: caption from the control name after
                                            // its first underscore and format "alfanumeric",
                                            // whatever field 4 holds.
                                            columnFormatName = "alfanumeric";
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 4)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                            columnFormatName = words[3];
                                        }
                                        else
                                        {
                                            if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                            {
                                                dataSetFormatID = Convert.ToInt16(words[1]);
                                                columnInfo = words[2];
                                                tpgeKB.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                                columnFormatName = "alfanumeric";
                                            }
                                            else
                                            {
                                                tpgeKB.Caption = words[0];     // NAME
                                                columnFormatName = "alfanumeric";
                                            }
                                        }
                                    }
                                    // Target is the IP address control itself, and its current
                                    // Text is the keyboard's starting text.
                                    tpgeKB.Target = sender;
                                    tpgeKB.InitialText = ipa_sender.Text;
                                    // MaxLength is fixed at 16 for every IPAddressControl instead
                                    // of being read from the control.
                                    tpgeKB.MaxLength = 16;
                                    // Same ordered, case-sensitive format match as the TextBox
                                    // case; only a Tag naming "ipaddress" opens the IPADDRESS
                                    // layout, and Tags without a format name leave "alfanumeric",
                                    // which opens as ALFANUMERIC.
                                    if (columnFormatName.Contains("hexadecimal"))
                                    {
                                        tpgeKB.Format = eDataFormat.HEXADECIMAL;
                                    }
                                    else
                                    {
                                        if (columnFormatName.Contains("octal"))
                                        {
                                            tpgeKB.Format = eDataFormat.OCTAL;
                                        }
                                        else
                                        {
                                            if (columnFormatName.Contains("alfanumeric"))
                                            {
                                                tpgeKB.Format = eDataFormat.ALFANUMERIC;
                                            }
                                            else
                                            {
                                                if (columnFormatName.Contains("ipaddress"))
                                                {
                                                    tpgeKB.Format = eDataFormat.IPADDRESS;
                                                }
                                                else
                                                {
                                                    if (columnFormatName.Contains("decimal"))
                                                    {
                                                        tpgeKB.Format = eDataFormat.DECIMAL;
                                                    }
                                                    else
                                                    {
                                                        if (columnFormatName.Contains("binary"))
                                                        {
                                                            tpgeKB.Format = eDataFormat.BINARY;
                                                        }
                                                        else
                                                        {
                                                            tpgeKB.Format = eDataFormat.ALFANUMERIC;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    tpgeKB.RefreshValues();
                                    // Same add-once sizing and centring of elemHostKB as the
                                    // TextBox case.
                                    if (!panelDisplay.Controls.Contains(elemHostKB))
                                    {
                                        elemHostKB.Size = new System.Drawing.Size((int)tpgeKB.MinWidth, (int)tpgeKB.MinHeight);
                                        elemHostKB.Location = new Point((int)((panelDisplay.Width / 2) - (tpgeKB.MinWidth / 2)), (int)((panelDisplay.Height / 2) - (tpgeKB.MinHeight / 2)));
                                        IgnoreTouchCtrls = true;
                                        elemHostKB.Enabled = true;
                                        panelDisplay.Controls.Add(elemHostKB);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostKB)].BringToFront();
                                    }
                                    else
                                    {
                                        IgnoreTouchCtrls = true;
                                        elemHostKB.Enabled = true;
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostKB)].BringToFront();
                                    }
                                }
                                else
                                {
                                    // An untagged IP address control opens nothing;
                                    // SendBackKBTouchCtrl is called.
                                    SendBackKBTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackKBTouchCtrl();
                            }
                            break;
                        case ("Knob"):                                 //based on the sender's type call the requested data input control
                            SendBackTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // Knob follows the list cases' SendBack order; its choices come from
                            // its custom divisions rather than an item list.
                            NationalInstruments.UI.WindowsForms.Knob k_sender = ((NationalInstruments.UI.WindowsForms.Knob)sender);
                            if (k_sender.Enabled && k_sender.Visible)
                            {
                                if (k_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    words = k_sender.Tag.ToString().Split(',');
                                    // Same four-field threshold for the dataset layout as the
                                    // combo box cases.
                                    if (words.Length >= 4)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeListEntry.Caption = k_sender.Name.Substring(k_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeListEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeListEntry.Caption = words[0];
                                        }
                                    }

                                    // Target is the knob itself.
                                    tpgeListEntry.Target = sender;
                                    tpgeListEntry.LItems.Clear();
                                    // One list entry per custom division, using each division's
                                    // Text in collection order.
                                    for (int i = 0; i < k_sender.CustomDivisions.Count; i++)
                                    {
                                        tpgeListEntry.LItems.Add(k_sender.CustomDivisions[i].Text);
                                    }
                                    // The knob value is truncated to an int and used as a position
                                    // in CustomDivisions: a value of 2.0 or 2.9 selects the third
                                    // division's text, so the knob's values must run 0, 1, 2 and
                                    // so on in step with its divisions.
                                    tpgeListEntry.InitialItem = k_sender.CustomDivisions[(int) (k_sender.Value)].Text;
                                    tpgeListEntry.RefreshValues();
                                    // Same list host placement as the combo box cases; this case
                                    // focuses the hosted list but does not call SetTabStop(false).
                                    if (!panelDisplay.Controls.Contains(elemHostLBox))
                                    {
                                        elemHostLBox.Size = new System.Drawing.Size((int)tpgeListEntry.MinWidth, (int)tpgeListEntry.MinHeight);
                                        elemHostLBox.Location = new Point((int)((panelDisplay.Width / 2) - (tpgeListEntry.MinWidth / 2)), (int)((panelDisplay.Height / 2) - (tpgeListEntry.MinHeight / 2)));
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls.Add(elemHostLBox);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    else
                                    {
                                        IgnoreTouchCtrls = true;
                                        elemHostLBox.Enabled = true;
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)].BringToFront();
                                    }
                                    ((AlvaLor.TPGEListBoxTouch)((System.Windows.Forms.Integration.ElementHost)panelDisplay.Controls[panelDisplay.Controls.IndexOf(elemHostLBox)]).Child).lstControl.Focus();
                                }
                                else
                                {
                                    // An untagged knob opens nothing; SendBackListTouchCtrl is
                                    // called.
                                    SendBackListTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackListTouchCtrl();
                            }
                            break;
                        case ("Slide"):                                 //based on the sender's type call the requested data input control
                            SendBackListTouchCtrl();                            //and set its initial values from the attributes of the sender 
                            SendBackKBTouchCtrl();
                            // Slide opens the numeric entry with the NumericEdit case's SendBack
                            // order; only Enabled and Visible are checked.
                            NationalInstruments.UI.WindowsForms.Slide s_sender = ((NationalInstruments.UI.WindowsForms.Slide)sender);
                            if (s_sender.Enabled && s_sender.Visible)
                            {
                                if (s_sender.Tag != null)                       // test if its a dataset object, else it's a generic object
                                {
                                    columnFormatName = "";
                                    words = s_sender.Tag.ToString().Split(',');
                                    if (words.Length >= 5)     //DATASET TABLE NAME , DATASET FIELD NAME , DATASET TABLE INDEX , DATASET COLUMN INDEX, format name
                                    {
                                        dataSetFormatID = Convert.ToInt16(words[2]);
                                        columnFormatName = words[4];
                                        if (dataSetFormatID != -1)         //-1 will be filled of not a dataset object on the tag
                                        {
                                            columnInfo = currentDataSet.Tables[dataSetFormatID].Columns[Convert.ToInt16(words[3])].ColumnName;
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else
                                        {
                                            columnInfo = "";
                                            tpgeNumEntry.Caption = s_sender.Name.Substring(s_sender.Name.IndexOf("_", 0) + 1);
                                        }
                                    }
                                    else
                                    {
                                        if (words.Length >= 3)     //TABLE INDEX , COLUMN INDEX
                                        {
                                            dataSetFormatID = Convert.ToInt16(words[1]);
                                            columnInfo = words[2];
                                            tpgeNumEntry.Caption = currentDataSet.Tables[dataSetFormatID].Columns[columnInfo].Caption;
                                        }
                                        else       // NAME
                                        {
                                            tpgeNumEntry.Caption = words[0];
                                        }
                                    }

                                    tpgeNumEntry.Target = sender;
                                    // Slides always open as whole-number decimal entry: no decimal
                                    // places, format 0x02 and no padding, regardless of any format
                                    // name in the Tag.
                                    tpgeNumEntry.DecimalPlaces = 0;

                                    tpgeNumEntry.DataFormat = 0x02;
                                    tpgeNumEntry.DataPaddings = 0x00;


                                    // The slide's range, current value and coercion interval are
                                    // copied as they are.
                                    tpgeNumEntry.Maximum = s_sender.Range.Maximum;
                                    tpgeNumEntry.Minimum = s_sender.Range.Minimum;
                                    tpgeNumEntry.InitialV = s_sender.Value;
                                    tpgeNumEntry.Step = s_sender.CoercionInterval;
                                    tpgeNumEntry.RefreshValue();
                                    if (!panelDisplay.Controls.Contains(tpgeNumEntry))
                                    {
                                        // Centred both ways; the top-edge placement for the two
                                        // named menus is not applied for slides.
                                        tpgeNumEntry.Location = new Point((panelDisplay.Width / 2) - (tpgeNumEntry.Width / 2), (panelDisplay.Height / 2) - (tpgeNumEntry.Height / 2));
                                        panelDisplay.Controls.Add(tpgeNumEntry);
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    else
                                    {
                                        panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                    }
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Focus();
                                }
                                else
                                {
                                    // An untagged slide opens nothing; SendBackTouchCtrl is
                                    // called.
                                    SendBackTouchCtrl();
                                }
                            }
                            else
                            {
                                SendBackTouchCtrl();
                            }
                            break;
                        default:
                            // Any other sender type opens nothing and all three SendBack methods
                            // are called.
                            SendBackTouchCtrl();
                            SendBackListTouchCtrl();
                            SendBackKBTouchCtrl();
                            break;
                    }
                }
            }
            // Runs on every call, including those stopped by either flag, so IgnoreTouchCtrls is
            // false whenever this handler returns.
            IgnoreTouchCtrls = false;
        }
    }
}
