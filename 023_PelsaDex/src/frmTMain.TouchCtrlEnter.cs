/*
 * Routes focus on a form control to one of three on-screen entry pads. The pads are a numeric pad
 * placed directly on panelDisplay, and a list picker and a keyboard, each wrapped in an
 * ElementHost. HandleEventEnterTouchCtrl picks the pad from the sender's runtime type name and
 * reads a caption and optional format from the control's comma-separated Tag and the form's
 * currentDataSet. It copies the control's value, range or items into the pad, then centres the pad
 * and brings it to front. The pad objects are used without null checks, so
 * CreateNumericTouchControl and CreateListTouchControl, which build them once and wire their
 * events, must run before any Enter arrives. ActivatedTouchCtrls and IgnoreTouchCtrls gate the
 * handler; IgnoreTouchCtrls is raised while a list or keyboard host is shown and cleared whenever
 * the handler returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using TPGEUtilities;
using NumericEntry;
using AlvaLor;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Linq ;
using System.ComponentModel.Design ;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Xml.XPath ;
using System.Xml.Xsl ;
using TrafficDisplay ;
using GarneVik ;
using TPGEFruitPower ;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Methods

        /// <summary>
        /// Enter handler shared by many controls. Each case first calls the SendBack methods for
        /// the two pads it does not use. It calls the SendBack method of its own pad when the
        /// control is read-only, disabled, hidden or has no Tag. Tag layouts differ per case: a
        /// long layout gives table index, column index and format at parts 2, 3 and 4; a shorter
        /// one gives table index at part 1 and column name at part 2; otherwise part 0 is the
        /// caption.
        /// </summary>
        public void HandleEventEnterTouchCtrl(object sender, System.EventArgs e)
        {
            // Both flags must allow it, or no pad is touched; the reset of IgnoreTouchCtrls at the
            // end of the method runs either way.
            if (ActivatedTouchCtrls && IgnoreTouchCtrls == false)
            {
                string[] tagdef;
                int TabIndex;
                string columnName;
                // Default used when the Tag supplies no format; the numeric and slide cases
                // replace it with an empty string as soon as a Tag is present.
                string Format = "alfanumeric";
                // Dispatch is on the short type name only. A subclass with another name falls to
                // the default case, and any class that shares one of these names is cast to the
                // type its case expects.
                switch (sender.GetType().Name)
                {
                    case "NumericEdit":
                        SendBackListTouchCtrl();
                        SendBackKBTouchCtrl();
                        NationalInstruments.UI.WindowsForms.NumericEdit numeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
                        // A NumericEdit whose InteractionMode is None gets no pad, even when it is
                        // enabled and visible.
                        if ((numeric.InteractionMode != NationalInstruments.UI.NumericEditInteractionModes.None) && numeric.Enabled && numeric.Visible)
                        {
                            if (numeric.Tag != null)
                            {
                                // Emptied so that a Tag with fewer than five parts leaves no
                                // format, and the range rule further down then decides between
                                // octal and decimal.
                                Format = "";
                                tagdef = numeric.Tag.ToString().Split(',');
                                if (tagdef.Length >= 5)
                                {
                                    // Convert.ToInt16 parses the third part; a part that is not a
                                    // whole number makes it throw.
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    Format = tagdef[4];
                                    // A table index of -1 marks a control with no bound column,
                                    // and the caption then comes from the control's own name.
                                    if (TabIndex != -1)
                                    {
                                        // The column is found by position and its name read, then
                                        // the caption is looked up by that name in the same table;
                                        // for a Tag such as "a,b,0,3,decimal" the caption is that
                                        // of column 3 in table 0.
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        // Takes the text after the first underscore, so a name
                                        // like "ne_Gain_Max" gives "Gain_Max". A name with no
                                        // underscore is used whole, because IndexOf returns -1 and
                                        // the start index becomes 0.
                                        tpgeNumEntry.Caption = numeric.Name.Substring(numeric.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    // Three- or four-part Tags name the column directly instead of
                                    // by position, and carry no format for this case.
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        // Fewer than three parts: the first part, or the whole Tag
                                        // when it has no comma, is shown as the caption.
                                        tpgeNumEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeNumEntry.Target = sender;
                                // Decimal places are counted from the displayed text. For
                                // "12.345", the last '.' is at 2 and the length is 6, giving 6 - 2
                                // - 1 = 3; "5" gives 0. A leading point as in ".5" also gives 0,
                                // because the index must be above 0.
                                tpgeNumEntry.DecimalPlaces = numeric.FormattedValue.LastIndexOf('.') > 0 ? numeric.FormattedValue.Length - numeric.FormattedValue.LastIndexOf('.') - 1 : 0;
                                // Hexadecimal and binary are detected from the type name of the
                                // control's FormatMode object before the Tag format is looked at,
                                // so the display mode overrides whatever the Tag says.
                                string FormatObjTypeName = numeric.FormatMode.GetType().Name;
                                if (FormatObjTypeName.Contains("HexadecimalMode"))
                                {
                                    tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Hexadecimal;
                                    // Padding equals the width of the displayed hex text, so
                                    // "00FF" gives 4.
                                    tpgeNumEntry.DataPaddings = (byte)numeric.FormattedValue.Length;
                                }
                                else
                                {
                                    if (FormatObjTypeName.Contains("BinaryMode"))
                                    {
                                        tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Binary;
                                        tpgeNumEntry.DataPaddings = 0;
                                    }
                                    else
                                    {
                                        // Reached only for display modes other than hex and
                                        // binary. Tag formats are compared after ToUpper, so case
                                        // does not matter. A format containing "HEXADECIMAL" also
                                        // contains "DECIMAL" and lands in the decimal branch,
                                        // since hex is taken only from FormatMode.
                                        if (Format.Length > 0)
                                        {
                                            if (Format.ToUpper().Contains("OCTAL"))
                                            {
                                                tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Octal;
                                                tpgeNumEntry.DataPaddings = 0;
                                            }
                                            else
                                            {
                                                if (Format.ToUpper().Contains("BINARY"))
                                                {
                                                    tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Binary;
                                                    tpgeNumEntry.DataPaddings = 0;
                                                }
                                                else
                                                {
                                                    if (Format.ToUpper().Contains("DECIMAL"))
                                                    {
                                                        tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Decimal;
                                                        tpgeNumEntry.DataPaddings = 0;
                                                    }
                                                    else
                                                    {
                                                        // A Tag format naming none of the three words falls
                                                        // back to the range rule: octal only for whole
                                                        // numbers within 0..7. For example, range 0..7 with
                                                        // 0 places gives octal, while 0..10 or any
                                                        // fractional display gives decimal.
                                                        tpgeNumEntry.DataFormat = (tpgeNumEntry.DecimalPlaces <= 0 && numeric.Range.Minimum >= 0 && numeric.Range.Maximum <= 7)
                                                            ? (byte)TPGEUtilities.eDataFormat.Octal
                                                            : (byte)TPGEUtilities.eDataFormat.Decimal;
                                                        tpgeNumEntry.DataPaddings = 0;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Empty format uses the same range rule as an
                                            // unrecognised one.
                                            tpgeNumEntry.DataFormat = (tpgeNumEntry.DecimalPlaces <= 0 && numeric.Range.Minimum >= 0 && numeric.Range.Maximum <= 7)
                                                ? (byte)TPGEUtilities.eDataFormat.Octal
                                                : (byte)TPGEUtilities.eDataFormat.Decimal;
                                            tpgeNumEntry.DataPaddings = 0;
                                        }
                                    }
                                }
                                // With no decimal places the maximum is truncated toward zero, so
                                // 7.9 becomes 7; both branches yield a double. The minimum below
                                // is passed unchanged.
                                tpgeNumEntry.Maximum = tpgeNumEntry.DecimalPlaces == 0 ? (int)numeric.Range.Maximum : numeric.Range.Maximum;
                                tpgeNumEntry.Minimum = numeric.Range.Minimum;
                                tpgeNumEntry.InitialV = numeric.Value;
                                // The pad steps by the control's coercion interval.
                                tpgeNumEntry.Step = numeric.CoercionInterval;
                                // Called only after every pad property above is assigned, so any
                                // new setting belongs before this call.
                                tpgeNumEntry.RefreshValue();

                                // The pad is added and centred only on first use. For example, an
                                // 800-wide panel and a 300-wide pad give x = 400 - 150 = 250.
                                // Later entries keep that location and only bring the pad to
                                // front.
                                if (panelDisplay.Controls.Contains(tpgeNumEntry) == false)
                                {
                                    tpgeNumEntry.Location = new Point(panelDisplay.Width / 2 - tpgeNumEntry.Width / 2, panelDisplay.Height / 2 - tpgeNumEntry.Height / 2);
                                    panelDisplay.Controls.Add(tpgeNumEntry);
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                else
                                {
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                // Enabled on every entry, whether the pad was just added or
                                // reused.
                                panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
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
                    // Same flow as the NumericEdit case, but with ReadOnly in place of
                    // InteractionMode and with formats from the control's own properties; no
                    // format part of the Tag is read here.
                    case "NumericUpDown":
                        SendBackListTouchCtrl();
                        SendBackKBTouchCtrl();
                        System.Windows.Forms.NumericUpDown numericUD = (System.Windows.Forms.NumericUpDown)sender;
                        if (!(numericUD.ReadOnly) && numericUD.Enabled && numericUD.Visible)
                        {
                            if (numericUD.Tag != null)
                            {
                                tagdef = numericUD.Tag.ToString().Split(',');
                                if (tagdef.Length >= 5)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeNumEntry.Caption = numericUD.Name.Substring(numericUD.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        tpgeNumEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeNumEntry.Target = sender;
                                // The Hexadecimal flag gives a fixed padding of 4 digits whatever
                                // the value.
                                if (numericUD.Hexadecimal)
                                {
                                    tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Hexadecimal;
                                    tpgeNumEntry.DataPaddings = 4;
                                }
                                else
                                {
                                    // Octal for ranges inside 0..7. This is decided before
                                    // DecimalPlaces is copied, so unlike the NumericEdit rule the
                                    // decimal count plays no part.
                                    tpgeNumEntry.DataFormat = (numericUD.Minimum >= 0 && numericUD.Maximum <= 7)
                                    ? (byte)TPGEUtilities.eDataFormat.Octal
                                    : (byte)TPGEUtilities.eDataFormat.Decimal;
                                    tpgeNumEntry.DataPaddings = 0;
                                }
                                tpgeNumEntry.DecimalPlaces = numericUD.DecimalPlaces;
                                // Decimal limits and value are converted to double for the pad.
                                // Step is not assigned in this case, so the shared pad keeps the
                                // Step set by an earlier control.
                                tpgeNumEntry.Maximum = (double)numericUD.Maximum;
                                tpgeNumEntry.Minimum = (double)numericUD.Minimum;
                                tpgeNumEntry.InitialV = (double)numericUD.Value;
                                tpgeNumEntry.RefreshValue();

                                if (panelDisplay.Controls.Contains(tpgeNumEntry) == false)
                                {
                                    tpgeNumEntry.Location = new Point(panelDisplay.Width / 2 - tpgeNumEntry.Width / 2, panelDisplay.Height / 2 - tpgeNumEntry.Height / 2);
                                    panelDisplay.Controls.Add(tpgeNumEntry);
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                else
                                {
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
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
                    // Opens the list pad. The table/column-index layout needs only four parts
                    // here, because no format is read.
                    case "ComboBox":
                        SendBackTouchCtrl();
                        SendBackKBTouchCtrl();
                        ComboBox combo = (ComboBox)sender;
                        if (combo.Enabled && combo.Visible)
                        {
                            if (combo.Tag != null)
                            {
                                tagdef = combo.Tag.ToString().Split(',');
                                // Four or more parts: table index at part 2 and column position at
                                // part 3, as in the numeric cases.
                                if (tagdef.Length >= 4)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeListEntry.Caption = combo.Name.Substring(combo.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        tpgeListEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeListEntry.Target = sender;
                                // Cleared before refilling, because one list pad serves every
                                // combo box and knob.
                                tpgeListEntry.LItems.Clear();
                                // Items are passed as their ToString text, so the pad holds
                                // strings, not the item objects.
                                foreach (Object cmbox_item in combo.Items) 
                                    tpgeListEntry.LItems.Add(cmbox_item.ToString());
                                // With no selection the initial item is an empty string.
                                tpgeListEntry.InitialItem = combo.SelectedItem != null ? combo.SelectedItem.ToString() : "";

                                tpgeListEntry.RefreshValues();

                                // The host is sized from the list's MinWidth and MinHeight and
                                // centred only when first added; later entries reuse that size and
                                // position. The centre offsets are computed in floating point and
                                // truncated to int.
                                if (panelDisplay.Controls.Contains(elemHostLBox) == false)
                                {
                                    elemHostLBox.Size = new Size((int)tpgeListEntry.MinWidth,(int) tpgeListEntry.MinHeight);
                                    elemHostLBox.Location = new Point((int)(panelDisplay.Width / 2 - tpgeListEntry.MinWidth / 2), (int)(panelDisplay.Height / 2 - tpgeListEntry.MinHeight / 2));
                                    // Raised before the host is enabled, added and brought to
                                    // front, so any Enter this handler receives during those steps
                                    // skips the switch; the end of the method clears it again.
                                    IgnoreTouchCtrls = true;
                                    // Enabling a disabled host raises EnabledChanged, which
                                    // CreateListTouchControl wires to elemHostLBox_EnabledChanged.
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
                                // Both combo cases call SetTabStop(false) after showing the list;
                                // the knob and keyboard cases do not.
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
                    // Follows the ComboBox case step for step, reading Items and SelectedItem from
                    // its own type.
                    case "BetterComboBox" :
                        SendBackTouchCtrl();
                        SendBackKBTouchCtrl();
                        BetterComboBox.BetterComboBox combo2 = (BetterComboBox.BetterComboBox)sender;
                        if (combo2.Enabled && combo2.Visible)
                        {
                            if (combo2.Tag != null)
                            {
                                tagdef = combo2.Tag.ToString().Split(',');
                                if (tagdef.Length >= 4)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeListEntry.Caption = combo2.Name.Substring(combo2.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        tpgeListEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeListEntry.Target = sender;
                                tpgeListEntry.LItems.Clear();
                                foreach (Object cmbox_item in combo2.Items)
                                    tpgeListEntry.LItems.Add(cmbox_item.ToString());
                                tpgeListEntry.InitialItem = combo2.SelectedItem != null ? combo2.SelectedItem.ToString() : "";

                                tpgeListEntry.RefreshValues();

                                if (panelDisplay.Controls.Contains(elemHostLBox) == false)
                                {
                                    elemHostLBox.Size = new Size((int)tpgeListEntry.MinWidth, (int)tpgeListEntry.MinHeight);
                                    elemHostLBox.Location = new Point((int)(panelDisplay.Width / 2 - tpgeListEntry.MinWidth / 2), (int)(panelDisplay.Height / 2 - tpgeListEntry.MinHeight / 2));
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
                    // Opens the keyboard pad. In the five-part layout the format is taken from
                    // part 4 only when the table index is not -1; with -1 it is forced to
                    // "alfanumeric".
                    case "TextBox":
                        SendBackTouchCtrl();
                        SendBackListTouchCtrl();
                        TextBox text = (TextBox)sender;
                        if (!(text.ReadOnly) && text.Enabled && text.Visible)
                        {
                            if (text.Tag != null)
                            {
                                tagdef = text.Tag.ToString().Split(',');
                                if (tagdef.Length >= 5)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                        Format = tagdef[4];
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeKB.Caption = text.Name.Substring(text.Name.IndexOf("_", 0) + 1);
                                        Format = "alfanumeric";
                                    }
                                }
                                else if (tagdef.Length >= 4)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[1]);
                                    columnName = tagdef[2];
                                    tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    Format = tagdef[3];
                                }
                                else if (tagdef.Length >= 3)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[1]);
                                    columnName = tagdef[2];
                                    tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    Format = "alfanumeric";
                                }
                                else
                                {
                                    tpgeKB.Caption = tagdef[0];
                                    Format = "alfanumeric";
                                }
                                tpgeKB.Target = sender;
                                // The keyboard starts from the box's current text and inherits its
                                // length limit.
                                tpgeKB.InitialText = text.Text;
                                tpgeKB.MaxLength = text.MaxLength;
                                // Matching is case-sensitive on lowercase words and follows this
                                // order. "hexadecimal" must be tested before "decimal", because it
                                // contains it; moving the decimal test up would turn hex fields
                                // into decimal ones. A format naming none of these words is
                                // treated as alphanumeric.
                                if (Format.Contains("hexadecimal"))
                                    tpgeKB.Format = eDataFormat.Hexadecimal;
                                else if (Format.Contains("octal"))
                                    tpgeKB.Format = eDataFormat.Octal;
                                else if (Format.Contains("alfanumeric"))
                                    tpgeKB.Format = eDataFormat.Alfanumeric;
                                else if (Format.Contains("ipaddress"))
                                    tpgeKB.Format = eDataFormat.IPAddress;
                                else if (Format.Contains("decimal"))
                                    tpgeKB.Format = eDataFormat.Decimal;
                                else if (Format.Contains("binary"))
                                    tpgeKB.Format = eDataFormat.Binary;
                                else
                                    tpgeKB.Format = eDataFormat.Alfanumeric;
                                tpgeKB.RefreshValues();

                                // Same show-once sizing and centring as the list host, applied to
                                // the keyboard host.
                                if (panelDisplay.Controls.Contains(elemHostKB) == false)
                                {
                                    elemHostKB.Size = new Size((int)tpgeKB.MinWidth, (int)tpgeKB.MinHeight);
                                    elemHostKB.Location = new Point((int)(panelDisplay.Width / 2 - tpgeKB.MinWidth / 2), (int)(panelDisplay.Height / 2 - tpgeKB.MinHeight / 2));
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
                                SendBackKBTouchCtrl();
                            }
                        }
                        else
                        {
                            SendBackKBTouchCtrl();
                        }
                        break;
                    // Uses the same Tag and format rules as the TextBox case.
                    case "IPAddressControl":
                        SendBackTouchCtrl();
                        SendBackListTouchCtrl();
                        IPAddressControlLib.IPAddressControl ip_ctrl = (IPAddressControlLib.IPAddressControl)sender;
                        if (!(ip_ctrl.ReadOnly) && ip_ctrl.Enabled && ip_ctrl.Visible)
                        {
                            if (ip_ctrl.Tag != null)
                            {
                                tagdef = ip_ctrl.Tag.ToString().Split(',');
                                if (tagdef.Length >= 5)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                        Format = tagdef[4];
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeKB.Caption = ip_ctrl.Name.Substring(ip_ctrl.Name.IndexOf("_", 0) + 1);
                                        Format = "alfanumeric";
                                    }
                                }
                                else if (tagdef.Length >= 4)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[1]);
                                    columnName = tagdef[2];
                                    tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    Format = tagdef[3];
                                }
                                else if (tagdef.Length >= 3)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[1]);
                                    columnName = tagdef[2];
                                    tpgeKB.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    Format = "alfanumeric";
                                }
                                else
                                {
                                    tpgeKB.Caption = tagdef[0];
                                    Format = "alfanumeric";
                                }
                                tpgeKB.Target = sender;
                                tpgeKB.InitialText = ip_ctrl.Text;
                                // A fixed length limit of 16 rather than a value read from the
                                // control.
                                tpgeKB.MaxLength = 16;
                                if (Format.Contains("hexadecimal"))
                                    tpgeKB.Format = eDataFormat.Hexadecimal;
                                else if (Format.Contains("octal"))
                                    tpgeKB.Format = eDataFormat.Octal;
                                else if (Format.Contains("alfanumeric"))
                                    tpgeKB.Format = eDataFormat.Alfanumeric;
                                else if (Format.Contains("ipaddress"))
                                    tpgeKB.Format = eDataFormat.IPAddress;
                                else if (Format.Contains("decimal"))
                                    tpgeKB.Format = eDataFormat.Decimal;
                                else if (Format.Contains("binary"))
                                    tpgeKB.Format = eDataFormat.Binary;
                                else
                                    tpgeKB.Format = eDataFormat.Alfanumeric;
                                tpgeKB.RefreshValues();

                                if (panelDisplay.Controls.Contains(elemHostKB) == false)
                                {
                                    elemHostKB.Size = new Size((int)tpgeKB.MinWidth, (int)tpgeKB.MinHeight);
                                    elemHostKB.Location = new Point((int)(panelDisplay.Width / 2 - tpgeKB.MinWidth / 2),(int)(panelDisplay.Height / 2 - tpgeKB.MinHeight / 2));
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
                                SendBackKBTouchCtrl();
                            }
                        }
                        else
                        {
                            SendBackKBTouchCtrl();
                        }
                        break;
                    // Uses the list pad, offering the knob's custom divisions as the choices.
                    case "Knob":
                        SendBackTouchCtrl();
                        SendBackKBTouchCtrl();
                        NationalInstruments.UI.WindowsForms.Knob kno = (NationalInstruments.UI.WindowsForms.Knob)sender;
                        if (kno.Enabled && kno.Visible)
                        {
                            if (kno.Tag != null)
                            {
                                tagdef = kno.Tag.ToString().Split(',');
                                // Four or more parts use the positional table/column layout, as in
                                // the combo cases.
                                if (tagdef.Length >= 4)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeListEntry.Caption = kno.Name.Substring(kno.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeListEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        tpgeListEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeListEntry.Target = sender;
                                tpgeListEntry.LItems.Clear();
                                // Each division's Text becomes one choice, in division order.
                                for (int i = 0; i < kno.CustomDivisions.Count; i++)
                                    tpgeListEntry.LItems.Add(kno.CustomDivisions[i].Text);
                                // The knob's value, truncated to int, indexes the division list; a
                                // value of 2 selects the third division's text, so the value must
                                // lie within 0 to Count - 1.
                                tpgeListEntry.InitialItem = kno.CustomDivisions[(int)kno.Value].Text;

                                tpgeListEntry.RefreshValues();

                                if (panelDisplay.Controls.Contains(elemHostLBox) == false)
                                {
                                    elemHostLBox.Size = new Size((int)tpgeListEntry.MinWidth, (int)tpgeListEntry.MinHeight);
                                    elemHostLBox.Location = new Point((int)(panelDisplay.Width / 2 - tpgeListEntry.MinWidth / 2), (int)(panelDisplay.Height / 2 - tpgeListEntry.MinHeight / 2));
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
                    // Uses the numeric pad as whole-number decimal entry.
                    case "Slide":
                        SendBackListTouchCtrl();
                        SendBackKBTouchCtrl();
                        NationalInstruments.UI.WindowsForms.Slide sl = (NationalInstruments.UI.WindowsForms.Slide)sender;
                        if (sl.Enabled && sl.Visible)
                        {
                            if (sl.Tag != null)
                            {
                                Format = "";
                                tagdef = sl.Tag.ToString().Split(',');
                                if (tagdef.Length >= 5)
                                {
                                    TabIndex = Convert.ToInt16(tagdef[2]);
                                    Format = tagdef[4];
                                    if (TabIndex != -1)
                                    {
                                        columnName = currentDataSet.Tables[TabIndex].Columns[Convert.ToInt16(tagdef[3])].ColumnName;
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        columnName = "";
                                        tpgeNumEntry.Caption = sl.Name.Substring(sl.Name.IndexOf("_", 0) + 1);
                                    }
                                }
                                else
                                {
                                    if (tagdef.Length >= 3)
                                    {
                                        TabIndex = Convert.ToInt16(tagdef[1]);
                                        columnName = tagdef[2];
                                        tpgeNumEntry.Caption = currentDataSet.Tables[TabIndex].Columns[columnName].Caption;
                                    }
                                    else
                                    {
                                        tpgeNumEntry.Caption = tagdef[0];
                                    }
                                }
                                tpgeNumEntry.Target = sender;
                                // Always zero decimals, plain decimal and no padding, whatever the
                                // Tag says.
                                tpgeNumEntry.DecimalPlaces = 0;
                                tpgeNumEntry.DataFormat = (byte)TPGEUtilities.eDataFormat.Decimal;
                                tpgeNumEntry.DataPaddings = 0;
                                // Limits are passed as they are, without the truncation the
                                // NumericEdit case applies.
                                tpgeNumEntry.Maximum = sl.Range.Maximum;
                                tpgeNumEntry.Minimum = sl.Range.Minimum;
                                tpgeNumEntry.InitialV = sl.Value;
                                tpgeNumEntry.Step = sl.CoercionInterval;
                                tpgeNumEntry.RefreshValue();

                                if (panelDisplay.Controls.Contains(tpgeNumEntry) == false)
                                {
                                    tpgeNumEntry.Location = new Point(panelDisplay.Width / 2 - tpgeNumEntry.Width / 2, panelDisplay.Height / 2 - tpgeNumEntry.Height / 2);
                                    panelDisplay.Controls.Add(tpgeNumEntry);
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                else
                                {
                                    panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].BringToFront();
                                }
                                panelDisplay.Controls[panelDisplay.Controls.IndexOf(tpgeNumEntry)].Enabled = true;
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
                    // Any other control type sends back all three pads.
                    default:
                        SendBackTouchCtrl();
                        SendBackListTouchCtrl();
                        SendBackKBTouchCtrl();
                        break;
                }
            }
            // Runs on every call, including those the guard skipped, so the flag never outlives a
            // single call of this handler.
            IgnoreTouchCtrls = false;
        }

        /// <summary>
        /// Builds the numeric pad only once; the null check keeps repeated calls from subscribing
        /// the handlers a second time.
        /// </summary>
        private void CreateNumericTouchControl()
        {
            if (tpgeNumEntry == null)
            {
                tpgeNumEntry = new NumEntry();
                // The pad's three events are routed to the form's handlers.
                tpgeNumEntry.EventCancelOnClick += new bnCancel_OnClick(HandleEventCancelOnClick);
                tpgeNumEntry.EventEnterOnClick += new bnEnter_OnClick(HandleEventEnterOnClick);
                tpgeNumEntry.EventPlusMinusOnClick += new bnPlusMinus_OnClick(HandleEventPlusMinusOnClick);
            }
        }

        /// <summary>
        /// Creates the list host and its list control together; both depend only on the host being
        /// null.
        /// </summary>
        private void CreateListTouchControl()
        {
            if (elemHostLBox == null)
            {
                elemHostLBox = new System.Windows.Forms.Integration.ElementHost();
                elemHostLBox.TabStop = true;
                // Its handler runs whenever the Enter handler enables a disabled host.
                elemHostLBox.EnabledChanged += new EventHandler(elemHostLBox_EnabledChanged);

                tpgeListEntry = new TPGEListBoxTouch();
                // Given an empty collection here because the Enter handler calls Clear and Add on
                // LItems without a null check.
                tpgeListEntry.LItems = new StringCollection();
                tpgeListEntry.EventListBCancelOnClick += new cmdCancel_OnClick(HandleEventListBCancelOnClick);
                tpgeListEntry.EventListBOkOnClick += new cmdOk_OnClick(HandleEventListBOkOnClick);
                
                // The ElementHost shows tpgeListEntry as its child, and the same child is reused
                // for every list the Enter handler opens.
                elemHostLBox.Child = tpgeListEntry;
                
            }
        }
        #endregion
    }
}
