/*
 * Event handlers for the soft-key controls on the main form: combo lists, knobs, switches, check
 * boxes, record and stop images, option buttons, text boxes and browse buttons. Most handlers read
 * the control's Tag as comma-separated numbers (page, key index, table, column, and sometimes a
 * format word). They find the SoftKey in collectionSoftkeyByMenuSplittedinPages, update its
 * Control, store it back and pass it to UpdateSourceCollection. They then push the bound value
 * into row 0 of currentDataSet through WriteValue and AcceptChanges. Several handlers finish by
 * setting doRefresh. Hyperlink buttons push the current menu, page and key collection onto the
 * QueueLIFO lists before switching menus.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PelsaDex.Properties;
using AlvaLor;
using TPGEUtilities;
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Handles a selection change in a soft-key combo list. relative is the NumericEdit whose
        /// value is used when the discrete-numeric list's last entry is chosen. The selection goes
        /// into the SoftKey, the grid row it came from, the related screen's mask list and the
        /// bound data set, in that order. doRefresh is signalled on every path.
        /// </summary>
        void HandleNumListSelectedIndexChangedEvent(object sender, EventArgs e, object relative)
        {
            Type intruderTypeEnum = typeof(eIType);
            ComboBox sdrNumList = (ComboBox)sender;
            NumericEdit knbIndication = (NumericEdit)relative;
            // The Tag holds "page,keyIndex,table,column". For example, "1,3,0,2" gives page 1, key
            // 3, table 0, column 2. Fewer than four parts, or a non-numeric part, throws here.
            string[] tagParts = sdrNumList.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int index = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            int hitIndex = 0;
            bool valueWritten = false;
            // A negative page or key index skips all updates, and only doRefresh is signalled.
            if (page >= 0 && keyIndex >= 0)
            {
                // The soft-key name is the part of the control name after its last underscore.
                // With no underscore, LastIndexOf gives -1 and the whole name is used. Page is
                // cast to byte for the lookup.
                if (IsSoftKeyInPage((byte)page, sdrNumList.Name.Substring(sdrNumList.Name.LastIndexOf('_') + 1), ref hitIndex))
                {
                    ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                    SoftKey softKey = (SoftKey)arrayList[keyIndex];
                    // Refuses list index 2 for a Reply Antenna key bound to Display.ReplyAntenna
                    // in the Intruders Menu when the intruder's type text equals the Static enum
                    // name and its mode list is at index 4.
                    if (collectionMenus[currentMenu].ToString().Contains("Intruders Menu") && softKey.Name.Contains("Reply Antenna") && softKey.Control.Binding.Contains("Display.ReplyAntenna") && tcasIntruder != null && tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intruderTypeEnum, eIType.Static) && tcasIntruder.cboMode.SelectedIndex == 4 && sdrNumList.SelectedIndex == 2)
                    {
                        MessageBox.Show("Selection not available for Static Intruder", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // ReadValue reloads the combo from its data source, so the refused
                        // selection is reverted. In this branch the SoftKey is left untouched and
                        // nothing is written.
                        sdrNumList.DataBindings["SelectedItem"].ReadValue();
                        currentDataSet.AcceptChanges();
                    }
                    else
                    {
                        // The format test is case-insensitive because both sides are upper-cased.
                        // A null Format skips all discrete handling, but the key is still stored
                        // back and persisted below.
                        if (softKey.Control.Format != null && softKey.Control.Format.ToUpper().Contains("discrete".ToUpper()))
                        {
                            // With NItems above zero the list holds plain items, and their text is
                            // the value. Otherwise the items are DataRowView objects, and the
                            // value is taken from column 1 of the underlying row.
                            if (softKey.Control.NItems > 0)
                            {
                                if (sdrNumList.SelectedItem != null)
                                {
                                    softKey.Control.DInitialValue = sdrNumList.SelectedItem.ToString();
                                }
                            }
                            else if (sdrNumList.SelectedItem != null)
                            {
                                softKey.Control.DInitialValue = ((DataRowView)sdrNumList.SelectedItem).Row.ItemArray[1].ToString();
                                // Mirrors the selected index into the mask list of another screen:
                                // the interrogation table screen when that menu is current, else
                                // the transmitter screen. This only works while both lists hold
                                // entries in the same order.
                                if (softKey.Control.Source.Contains("Display.Mode"))
                                {
                                    if (collectionMenus[currentMenu].ToString().CompareTo("Interrogation Table Menu") == 0)
                                    {
                                        tpgeXPDRSDXITable.cboMasks.SelectedIndex = sdrNumList.SelectedIndex;
                                    }
                                    else
                                    {
                                        transmitterScreen.cboMasks.SelectedIndex = sdrNumList.SelectedIndex;
                                    }
                                }
                                // The BINumber and InterrogationMode sources mirror the index the
                                // same way into their own screens. These checks are independent,
                                // so a Source containing several of these strings updates each
                                // matching screen.
                                if (softKey.Control.Source.Contains("Display.BINumber"))
                                {
                                    tpgemultiBlock.cboMasks.SelectedIndex = sdrNumList.SelectedIndex;
                                }
                                if (softKey.Control.Source.Contains("Display.InterrogationMode"))
                                {
                                    tpgeXPDRTx.cboMasks.SelectedIndex = sdrNumList.SelectedIndex;
                                }
                            }
                            // When the key was opened from a grid row, the choice is reflected
                            // back into that row. The row is recognised by the runtime type name
                            // of Sender.
                            if (softKey.Control.Sender != null && softKey.Control.Sender.GetType().Name == "DataGridViewRow")
                            {
                                DataGridViewRow dataGridViewRow = (DataGridViewRow)softKey.Control.Sender;
                                // For the discrete-numeric control, the last list entry means "use
                                // the numeric edit". For example, with 4 items, index 3 puts the
                                // formatted knbIndication value in cell 2 and clears cell 8.
                                if (softKey.Control.Name.ToUpper() == "UCTRLDISCRETENUMERIC" && sdrNumList.SelectedIndex == sdrNumList.Items.Count - 1)
                                {
                                    dataGridViewRow.Cells[2].Value = GetValueFormatted(softKey.Control.DisplayFormat, knbIndication.FormattedValue, softKey.Control.DisplayPadding);
                                    dataGridViewRow.Cells[8].Value = "";
                                }
                                else
                                {
                                    // Other entries take cell 2 from ItemsValue at the same
                                    // position as the selection and cell 8 from the item text.
                                    // ItemsValue must therefore stay parallel to the list items.
                                    dataGridViewRow.Cells[2].Value = softKey.Control.ItemsValue[sdrNumList.SelectedIndex].ToString();
                                    dataGridViewRow.Cells[8].Value = sdrNumList.SelectedItem.ToString();
                                }
                            }
                        }
                        // The modified key is written back into its page list, and the list back
                        // into the page collection, before UpdateSourceCollection receives it.
                        arrayList[keyIndex] = softKey;
                        collectionSoftkeyByMenuSplittedinPages[page] = arrayList;
                        UpdateSourceCollection(softKey);
                        // Persistence needs a binding, a selection and non-negative table and
                        // column numbers. The comparison below is made on the string forms of row
                        // 0's cell and the selected item.
                        if (sdrNumList.DataBindings != null && sdrNumList.DataBindings.Count > 0 && sdrNumList.DataBindings[0] != null && sdrNumList.SelectedItem != null && index >= 0 && column >= 0)
                        {
                            // The write happens only when row 0 differs from the selection. This
                            // keeps AcceptChanges from running on a no-op, and valueWritten records that a
                            // real change happened.
                            if (currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != sdrNumList.SelectedItem.ToString())
                            {
                                sdrNumList.DataBindings["SelectedItem"].WriteValue();
                                currentDataSet.AcceptChanges();
                                valueWritten = true;
                            }
                            // valueWritten or a row change in progress triggers rebuilding the
                            // parameter-value key. Without a real change, the key is not rebuilt
                            // on every refresh.
                            if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
                            {
                                // Applies only to the Parameter Name key bound to
                                // Display.ParameterName with source Display.IMode. bdsInfo is the
                                // WaypointsBDSInfo entry at the selected text's position in Items,
                                // or null when the text is not found. Setting element 4 changes
                                // that stored array itself, because the cast keeps the same array
                                // reference. The selected waypoint row's column 7 value is written
                                // there before the parameter-value key is defined.
                                if (softKey.Name.Contains("Parameter Name") && softKey.Control.Binding.Contains("Display.ParameterName") && softKey.Control.Source.Contains("Display.IMode") && (valueWritten || (tcasWaypoints != null && tcasWaypoints.ChangingRow)))
                                {
                                    int infoIndex = softKey.Control.Items.IndexOf(sdrNumList.SelectedItem.ToString());
                                    object[] bdsInfo = (infoIndex >= 0) ? ((object[])mytools.WaypointsBDSInfo[infoIndex]) : null;
                                    if (bdsInfo != null && tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value != null)
                                    {
                                        bdsInfo[4] = tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value.ToString();
                                    }
                                    DefineParameterValueSoftKey(page, "Intruders Menu", keyIndex, sdrNumList.SelectedItem.ToString(), bdsInfo, 1);
                                }
                            }
                            // Same rebuild for the Video Waypoints Menu. It uses the video
                            // waypoint grid and its selected row, and defines the key through
                            // DefineVTParameterValueSoftKey for the Video Blocks Definition Menu.
                            if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0 && softKey.Name.Contains("Parameter Name") && softKey.Control.Binding.Contains("Display.ParameterName") && softKey.Control.Source.Contains("Display.IMode") && (valueWritten || (tcasVTWaypoints != null && tcasVTWaypoints.ChangingRow)))
                            {
                                int infoIndex = softKey.Control.Items.IndexOf(sdrNumList.SelectedItem.ToString());
                                object[] bdsInfo = (infoIndex >= 0) ? ((object[])mytools.WaypointsBDSInfo[infoIndex]) : null;
                                if (bdsInfo != null && tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value != null)
                                {
                                    bdsInfo[4] = tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value.ToString();
                                }
                                DefineVTParameterValueSoftKey(page, "Video Blocks Definition Menu", keyIndex, sdrNumList.SelectedItem.ToString(), bdsInfo, 1);
                            }
                        }
                    }
                }
                else if (sdrNumList.DataBindings != null && sdrNumList.DataBindings.Count > 0 && sdrNumList.DataBindings[0] != null && sdrNumList.SelectedItem != null && index >= 0 && column >= 0 && currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != sdrNumList.SelectedItem.ToString())
                {
                    // When the control's name does not match a soft key on the page, only the
                    // bound data is updated, and still only when row 0 differs from the selection.
                    sdrNumList.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    valueWritten = true;
                }
            }
            // Signalled even for negative tags and refused selections, so the refresh side runs
            // after every selection event.
            doRefresh.Set();
        }
        void HandleListSelectionChangeCommittedEvent(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handles a knob value change with the same Tag layout as the combo lists. The SoftKey is
        /// updated on every event, but the data set is written only when the knob is released, or
        /// when a Hold arrives after focus was lost.
        /// </summary>
        void HandleKnobAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Knob knob = (Knob)sender;
            string[] tagParts = knob.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int index = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            int hitIndex = 0;
            if (page >= 0 && keyIndex >= 0)
            {
                if (IsSoftKeyInPage((byte)page, knob.Name.Substring(knob.Name.LastIndexOf('_') + 1), ref hitIndex))
                {
                    ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                    SoftKey softKey = (SoftKey)arrayList[keyIndex];
                    // Format is upper-cased without a null check. The discrete and numeric tests
                    // are independent, so a format containing both words ends with the numeric
                    // text.
                    if (softKey.Control.Format.ToUpper().Contains("discrete".ToUpper()))
                    {
                        // Math.Round uses round-half-to-even by default, so 2.5 becomes 2 and 3.5
                        // becomes 4 before the custom-division label is looked up.
                        double doubleValue = (double)Math.Round(knob.Value);
                        softKey.Control.InitialValue = GetTextCustomDivisions(doubleValue, knob.CustomDivisions);
                    }
                    if (softKey.Control.Format.ToUpper().Contains("numeric".ToUpper()))
                    {
                        softKey.Control.InitialValue = knob.Value.ToString();
                    }
                    arrayList[keyIndex] = softKey;
                    collectionSoftkeyByMenuSplittedinPages[page] = arrayList;
                    UpdateSourceCollection(softKey);
                    // A Hold action means the knob is still being dragged, so the write is
                    // deferred. The exception is when actionTouchEvent reports eLostFocus; then
                    // the value is written and the flag is reset to eNone, so the next Hold defers
                    // again.
                    if (e.Action != NationalInstruments.UI.Action.Hold || (e.Action == NationalInstruments.UI.Action.Hold && actionTouchEvent == eActionEvent.eLostFocus))
                    {
                        // Both sides are compared as text. A knob value of 5.0 prints as "5", so
                        // it matches a cell holding "5", and no write happens.
                        if (knob.DataBindings != null && knob.DataBindings.Count > 0 && knob.DataBindings[0] != null && index >= 0 && column >= 0 && currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != knob.Value.ToString())
                        {
                            knob.DataBindings["Value"].WriteValue();
                            currentDataSet.AcceptChanges();
                        }
                        if (e.Action == NationalInstruments.UI.Action.Hold && actionTouchEvent == eActionEvent.eLostFocus)
                        {
                            actionTouchEvent = eActionEvent.eNone;
                        }
                    }
                }
                else if (e.Action != NationalInstruments.UI.Action.Hold || (e.Action == NationalInstruments.UI.Action.Hold && actionTouchEvent == eActionEvent.eLostFocus))
                {
                    // The name did not match a soft key on the page, so the same deferred-write
                    // rule applies without any SoftKey update.
                    if (knob.DataBindings != null && knob.DataBindings.Count > 0 && knob.DataBindings[0] != null && index >= 0 && column >= 0 && currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != knob.Value.ToString())
                    {
                        knob.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                    if (e.Action == NationalInstruments.UI.Action.Hold && actionTouchEvent == eActionEvent.eLostFocus)
                    {
                        actionTouchEvent = eActionEvent.eNone;
                    }
                }
            }
            doRefresh.Set();
        }
        /// <summary>
        /// Handles a switch toggle. Off takes Items[0] and on takes Items[1], so the key's Items
        /// needs at least two entries. The bound value is written on any non-Hold action whose
        /// "True"/"False" text differs from row 0's cell. Unlike the knob, there is no lost-focus
        /// exception.
        /// </summary>
        void HandleSwitchStateChanged(object sender, ActionEventArgs e)
        {
            Switch @switch = (Switch)sender;
            string[] tagParts = @switch.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int index = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            int hitIndex = 0;
            if (page >= 0 && keyIndex >= 0)
            {
                if (IsSoftKeyInPage((byte)page, @switch.Name.Substring(@switch.Name.LastIndexOf('_') + 1), ref hitIndex))
                {
                    ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                    SoftKey softKey = (SoftKey)arrayList[keyIndex];
                    if (@switch.Value)
                    {
                        softKey.Control.InitialValue = softKey.Control.Items[1].ToString();
                    }
                    else
                    {
                        softKey.Control.InitialValue = softKey.Control.Items[0].ToString();
                    }
                    arrayList[keyIndex] = softKey;
                    collectionSoftkeyByMenuSplittedinPages[page] = arrayList;
                    UpdateSourceCollection(softKey);
                    if (e.Action != NationalInstruments.UI.Action.Hold && @switch.DataBindings != null && @switch.DataBindings.Count > 0 && @switch.DataBindings[0] != null && index >= 0 && column >= 0 && currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != @switch.Value.ToString())
                    {
                        @switch.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                }
                else if (e.Action != NationalInstruments.UI.Action.Hold && @switch.DataBindings != null && @switch.DataBindings.Count > 0 && @switch.DataBindings[0] != null && index >= 0 && column >= 0 && currentDataSet.Tables[index].Rows[0].ItemArray[column].ToString() != @switch.Value.ToString())
                {
                    @switch.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
            doRefresh.Set();
        }
        void HandleSwitchValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handles the invalid check box, whose Tag holds only page and key index. Only keys opened
        /// from a grid row are affected. The handler sets RelativeBoolControl, writes "True" or
        /// "False" to cell 16 and re-renders cell 2. It neither writes the data set nor signals
        /// doRefresh.
        /// </summary>
        void HandleInvalidCheckChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] tagParts = checkBox.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int hitIndex = 0;
            if (index >= 0 && keyIndex >= 0 && IsSoftKeyInPage((byte)index, checkBox.Name.Substring(checkBox.Name.LastIndexOf('_') + 1), ref hitIndex))
            {
                ArrayList ArrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[index];
                SoftKey softKey = (SoftKey)ArrayList[keyIndex];
                if (softKey.Control.Sender != null && softKey.Control.Sender.GetType().Name == "DataGridViewRow")
                {
                    softKey.Control.RelativeBoolControl = checkBox.Checked;
                    DataGridViewRow dataGridViewRow = (DataGridViewRow)softKey.Control.Sender;
                    dataGridViewRow.Cells[16].Value = checkBox.Checked.ToString();
                    // Char fields show the character for the numeric InitialValue (for example,
                    // "65" gives "A"). Octal fields are left-padded with zeros to DisplayPadding
                    // (for example, "17" with padding 4 gives "0017"). Every other control goes
                    // through GetValueFormatted.
                    switch (softKey.Control.Name.ToUpper())
                    {
                        case "UCTRLCHARFIELD":
                        case "UCTRLICHARFIELD":
                            dataGridViewRow.Cells[2].Value = ((char)Convert.ToInt16(softKey.Control.InitialValue)).ToString();
                            break;
                        case "UCTRLOCTALFIELD":
                            dataGridViewRow.Cells[2].Value = softKey.Control.InitialValue.PadLeft(softKey.Control.DisplayPadding, '0');
                            break;
                        default:
                            dataGridViewRow.Cells[2].Value = GetValueFormatted(softKey.Control.DisplayFormat, softKey.Control.InitialValue, softKey.Control.DisplayPadding);
                            break;
                    }
                    ArrayList[keyIndex] = softKey;
                    collectionSoftkeyByMenuSplittedinPages[index] = ArrayList;
                    UpdateSourceCollection(softKey);
                }
            }
        }
        /// <summary>
        /// Starts recording. It swaps the record and stop images, marks the action text "Recording"
        /// and writes that text to its binding. Page and key come from the container's Tag, while
        /// table and column come from parts 2 and 3 of cmdAction's Tag. The key is re-stored
        /// unchanged and passed to UpdateSourceCollection, with no IsSoftKeyInPage check.
        /// </summary>
        void HandleEventRecordOnClick(object sender, EventArgs e, object container)
        {
            PictureBox pbxRecord = (PictureBox)sender;
            TPGERecord tPGERecord = (TPGERecord)container;
            pbxRecord.Image = Resources.Record_Disabled;
            pbxRecord.Enabled = false;
            tPGERecord.cmdStop.Image = Resources.Stop_Normal_Blue;
            tPGERecord.cmdStop.Enabled = true;
            string[] tagParts = tPGERecord.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            string[] actionTagParts = tPGERecord.cmdAction.Tag.ToString().Split(',');
            int index = Convert.ToInt16(actionTagParts[2]);
            int column = Convert.ToInt16(actionTagParts[3]);
            if (page >= 0 && keyIndex >= 0)
            {
                ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                SoftKey value = (SoftKey)arrayList[keyIndex];
                arrayList[keyIndex] = value;
                collectionSoftkeyByMenuSplittedinPages[page] = arrayList;
                UpdateSourceCollection(value);
                tPGERecord.cmdAction.Text = "Recording";
                if (tPGERecord.cmdAction.DataBindings != null && tPGERecord.cmdAction.DataBindings.Count > 0 && tPGERecord.cmdAction.DataBindings[0] != null && index >= 0 && column >= 0)
                {
                    tPGERecord.cmdAction.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Mirror of the record handler. It disables stop, re-enables record with the Record_Hot
        /// image, sets the action text to "Paused" and writes that text through the same binding.
        /// </summary>
        void HandleEventStopOnClick(object sender, EventArgs e, object container)
        {
            PictureBox pbxStop = (PictureBox)sender;
            TPGERecord tPGERecord = (TPGERecord)container;
            pbxStop.Image = Resources.Stop_Disabled;
            pbxStop.Enabled = false;
            tPGERecord.cmdRecord.Image = Resources.Record_Hot;
            tPGERecord.cmdRecord.Enabled = true;
            string[] tagParts = tPGERecord.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            string[] actionTagParts = tPGERecord.cmdAction.Tag.ToString().Split(',');
            int index = Convert.ToInt16(actionTagParts[2]);
            int column = Convert.ToInt16(actionTagParts[3]);
            if (page >= 0 && keyIndex >= 0)
            {
                ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                SoftKey value = (SoftKey)arrayList[keyIndex];
                arrayList[keyIndex] = value;
                collectionSoftkeyByMenuSplittedinPages[page] = arrayList;
                UpdateSourceCollection(value);
                tPGERecord.cmdAction.Text = "Paused";
                if (tPGERecord.cmdAction.DataBindings != null && tPGERecord.cmdAction.DataBindings.Count > 0 && tPGERecord.cmdAction.DataBindings[0] != null && index >= 0 && column >= 0)
                {
                    tPGERecord.cmdAction.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Opens pagename as a new menu. The current key collection, menu and page are pushed onto
        /// the three QueueLIFO lists before being replaced. A fresh ArrayList is assigned so the
        /// saved collection stays intact for the return path. previousMenu is captured before
        /// currentMenu changes.
        /// </summary>
        void ClickOnHyperlink(string pagename, string cmdname)
        {
            QueueLIFO_collectionSoftkeyByMenu.Add(collectionSoftkeyByMenuSplittedinPages);
            QueueLIFO_currentMenu.Add(currentMenu);
            QueueLIFO_currentPage.Add(currentPage);
            collectionSoftkeyByMenuSplittedinPages = new ArrayList();
            previousMenu = currentMenu;
            currentMenu = (byte)collectionMenus.IndexOf(pagename);
            currentPage = 0;
            txtMenuName.Text = pagename;
            DoHyperlink(eDirectionHyperlink.Click, cmdname);
            // Return is enabled only when no automatic program path is set.
            if (AutoPrgPathName.Length <= 0)
            {
                cmdReturn.Enabled = true;
            }
        }
        /// <summary>
        /// Handle different type of buttons (Hyperlink, Command)
        /// </summary>
        /// <param name="sender">Button generating event</param>
        /// <param name="e">Argument</param>
        public void HandleOnClickOnButtonOptionEvent(object sender, EventArgs e)
        {
            // The Tag's second part is the target menu name for hyperlinks, or the page number for
            // commands.
            Button button = (Button)sender;
            string[] tagParts = button.Tag.ToString().Split(',');
            string cmdname = "";
            // The wait cursor spans both branches and is reset at the end.
            Cursor = Cursors.WaitCursor;
            // IndexOf must be above zero, so a name missing from collectionMenus (-1) and the menu
            // at position 0 are both ignored.
            if (tagParts.Length > 0 && button.Tag.ToString().Contains("Hyperlink") && collectionMenus.IndexOf(tagParts[1]) > 0)
            {
                cmdname = button.Text;
                // When the displayed scenario is multilateration, the target is Targets Menu and
                // EnableMLatChannel accepts the selected channel, the jump is redirected to the
                // multilateration menu with command name "Scenario".
                if (currentScenario != null && panelDisplay.Controls.Count > 0 && panelDisplay.Controls.Contains(currentScenario) && currentScenario.ScenarioType == eScenarioType.Multilateration && tagParts[1].CompareTo("Targets Menu") == 0 && currentScenario.EnableMLatChannel(currentScenario.cboChannel.SelectedIndex))
                {
                    tagParts[1] = "PELRIZA Multilateration Menu";
                    cmdname = "Scenario";
                }
                // For an SSR scenario, opening the 1090 targets menu preselects channel index 0,
                // and opening the UAT targets menu preselects index 4. CompareTo returning 0 means
                // the names are equal.
                if (currentScenario != null && panelDisplay.Controls.Count > 0 && panelDisplay.Controls.Contains(currentScenario) && currentScenario.ScenarioType == eScenarioType.SSR)
                {
                    switch (tagParts[1].CompareTo("1090 Targets Menu"))
                    {
                        case 0:
                            currentScenario.cboChannel.SelectedIndex = 0;
                            break;
                    }
                    switch (tagParts[1].CompareTo("UAT Targets Menu"))
                    {
                        case 0:
                            currentScenario.cboChannel.SelectedIndex = 4;
                            break;
                    }
                }
                ClickOnHyperlink(tagParts[1], cmdname);
            }
            // Command tags carry page and key index in parts 1 and 2 and the format in part 4. The
            // button text is taken from the key's InitialValue and written to its binding. A tag
            // containing both "Hyperlink" and "Command" runs both blocks.
            if (tagParts.Length > 0 && button.Tag.ToString().Contains("Command"))
            {
                int page = Convert.ToInt16(tagParts[1]);
                int keyIndex = Convert.ToInt16(tagParts[2]);
                string commandFormat = tagParts[4];
                if (page >= 0 && keyIndex >= 0)
                {
                    ArrayList softKeysAtIndex = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                    SoftKey softKey = (SoftKey)softKeysAtIndex[keyIndex];
                    button.Text = softKey.Control.InitialValue;
                    if (button.DataBindings != null && button.DataBindings.Count > 0 && button.DataBindings[0] != null)
                    {
                        button.DataBindings["Text"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                }
            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Handle button option when text it changed.
        /// </summary>
        /// <param name="sender">Button generating event</param>
        /// <param name="e">Argument</param>
        public void HandleOnTextChangedOnButtonOptionEvent(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string[] tagParts = button.Tag.ToString().Split(',');
        }
        void HandleClickCharDownIncrementEvent(object sender, EventArgs e)
        {
        }
        void HandleClickCharUpIncrementEvent(object sender, EventArgs e)
        {
        }
        void HandleTxtCharTextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Handles a text change on a soft-key text box. The bound text is written on every change,
        /// with no comparison against the cell. After that, a key opened from a grid row gets the
        /// formatted text in cell 2.
        /// </summary>
        void HandleTBoxControlOnTextChanged(object sender, EventArgs e)
        {
            TextBox txtCntrlControl = (TextBox)sender;
            string[] tagParts = txtCntrlControl.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int index = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            int hitIndex = 0;
            if (page >= 0 && keyIndex >= 0)
            {
                if (txtCntrlControl.DataBindings != null && txtCntrlControl.DataBindings.Count > 0 && txtCntrlControl.DataBindings[0] != null && index >= 0 && column >= 0)
                {
                    txtCntrlControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (IsSoftKeyInPage((byte)page, txtCntrlControl.Name.Substring(txtCntrlControl.Name.LastIndexOf('_') + 1), ref hitIndex))
                {
                    ArrayList arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[page];
                    SoftKey softKey = (SoftKey)arrayList[keyIndex];
                    if (softKey.Control.Sender != null && softKey.Control.Sender.GetType().Name == "DataGridViewRow")
                    {
                        DataGridViewRow dataGridViewRow = (DataGridViewRow)softKey.Control.Sender;
                        dataGridViewRow.Cells[2].Value = GetValueFormatted(softKey.Control.DisplayFormat, txtCntrlControl.Text, softKey.Control.DisplayPadding);
                    }
                }
            }
        }
        /// <summary>
        /// On validation, the text is left-padded with zeros to MaxLength and assigned straight
        /// into row 0 of the table, bypassing the binding. For example, "1A" with MaxLength 6 is
        /// stored as "00001A".
        /// </summary>
        void HandleEventTxtOnValidated(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string[] tagParts = textBox.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int table = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            if (page >= 0 && keyIndex >= 0 && textBox.DataBindings != null && textBox.DataBindings.Count > 0 && textBox.DataBindings[0] != null && table >= 0 && column >= 0)
            {
                string paddedText = textBox.Text.PadLeft(textBox.MaxLength, '0');
                currentDataSet.Tables[table].Rows[0][column] = paddedText;
                currentDataSet.AcceptChanges();
            }
        }
        void HandleTBoxControlOnValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Filters keystrokes by the format word in Tag part 4. Backspace always passes. Setting
        /// Handled to true discards the key. Each regex is tried against the single typed
        /// character.
        /// </summary>
        void HandleTBoxControlOnKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Regex hexDigit = new Regex("[0-9a-fA-F]+");
            new Regex("[0-1]+");
            Regex octalDigit = new Regex("[0-7]+");
            new Regex("[0-9]+");
            Regex alphanumericChar = new Regex("[0-9A-Z ]+");
            Regex ipAddressChar = new Regex("[0-9A-Z.]+");
            string[] tagParts = textBox.Tag.ToString().Split(',');
            if (e.KeyChar == mytools.KeyCharBackSpace)
            {
                return;
            }
            // The checks run in sequence, so the last format word found in the tag decides. The
            // alfanumeric set allows only digits, upper-case letters and space, and the ipaddress
            // set allows digits, upper-case letters and dots. A format matching none of these
            // words accepts every key.
            if (tagParts[4].Contains("hexadecimal"))
            {
                e.Handled = !hexDigit.Match(e.KeyChar.ToString()).Success;
            }
            if (tagParts[4].Contains("octal"))
            {
                e.Handled = !octalDigit.Match(e.KeyChar.ToString()).Success;
            }
            if (tagParts[4].Contains("alfanumeric"))
            {
                e.Handled = !alphanumericChar.Match(e.KeyChar.ToString()).Success;
            }
            if (tagParts[4].Contains("ipaddress"))
            {
                e.Handled = !ipAddressChar.Match(e.KeyChar.ToString()).Success;
            }
        }
        /// <summary>
        /// The first click launches osk.exe from the system folder through the shell with the runas
        /// verb, and IsOSKOpen records whether Start succeeded. Later clicks pass the running
        /// process's main window handle to GlobalConst.ShowWindow.
        /// </summary>
        void HandleTBoxControlOSKOnClick(object sender, EventArgs e)
        {
            if (!IsOSKOpen)
            {
                procOSK.StartInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
                procOSK.StartInfo.FileName = "osk.exe";
                procOSK.StartInfo.Verb = "runas";
                procOSK.StartInfo.UseShellExecute = true;
                IsOSKOpen = procOSK.Start();
            }
            else
            {
                GlobalConst.ShowWindow(procOSK.MainWindowHandle, 9);
            }
        }
        /// <summary>
        /// Opens the file viewer on the target text box, allowing any file name.
        /// </summary>
        void HandleTBBoxControlBrowseOnClick(object sender, object target, EventArgs e)
        {
            TextBox txtBox = (TextBox)target;
            ExplorerStyleViewer_Open(target, "Open File", eLoadSaveActions.SelectAnyFileName, "");
        }
        /// <summary>
        /// The dialog type depends on which mode menus appear in the menu history stack, not on the
        /// current menu. The three checks are independent, so a history holding more than one of
        /// these menus opens more than one dialog, one after another.
        /// </summary>
        void HandleEventBrowseOnClick(object sender, object target, EventArgs e)
        {
            TextBox txtBox = (TextBox)target;
            if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("Traffic Generator Mode Menu")))
            {
                ExplorerStyleViewer_Open(target, "Open File", eLoadSaveActions.SelectTGFileName, ".abt");
            }
            if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("RTCA 317 Mode Menu")))
            {
                ExplorerStyleViewer_Open(target, "Open File", eLoadSaveActions.SelectRTCAFileName, ".abt");
            }
            if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("Real Time Simulation Mode Menu")))
            {
                ExplorerStyleViewer_Open(target, "Open File", eLoadSaveActions.SelectSimulaFileName, ".sim");
            }
        }
        /// <summary>
        /// Writes the bound text only when it differs from row 0's cell, so setting the same value
        /// again does not call AcceptChanges.
        /// </summary>
        void HandleEventItemTextOnTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string[] tagParts = textBox.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int table = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            if (page >= 0 && keyIndex >= 0 && textBox.DataBindings != null && textBox.DataBindings.Count > 0 && textBox.DataBindings[0] != null && table >= 0 && column >= 0 && currentDataSet.Tables[table].Rows[0].ItemArray[column].ToString() != textBox.Text)
            {
                textBox.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Opens the file viewer in TG-load mode, filtered to .abt files.
        /// </summary>
        void HandleEventLBrowseOnClick(object sender, object target, EventArgs e)
        {
            TextBox txtBox = (TextBox)target;
            ExplorerStyleViewer_Open(target, "Open File", eLoadSaveActions.LoadTGFileName, ".abt");
        }
        /// <summary>
        /// Same guarded write as the item text handler: the text is written only when it differs
        /// from row 0's cell.
        /// </summary>
        void HandleEventLItemTextOnTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string[] tagParts = textBox.Tag.ToString().Split(',');
            int page = Convert.ToInt16(tagParts[0]);
            int keyIndex = Convert.ToInt16(tagParts[1]);
            int table = Convert.ToInt16(tagParts[2]);
            int column = Convert.ToInt16(tagParts[3]);
            if (page >= 0 && keyIndex >= 0 && textBox.DataBindings != null && textBox.DataBindings.Count > 0 && textBox.DataBindings[0] != null && table >= 0 && column >= 0 && currentDataSet.Tables[table].Rows[0].ItemArray[column].ToString() != textBox.Text)
            {
                textBox.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Forwards the click to asq, with the same sender and arguments, when a handler is
        /// assigned.
        /// </summary>
        void cmdTPGTPL_Click(object sender, EventArgs e)
        {
            if (asq != null)
            {
                asq(sender, e);
            }
        }
        /// <summary>
        /// Forwards the text change to asr when a handler is assigned.
        /// </summary>
        void cmdTPGTPL_TextChanged(object sender, EventArgs e)
        {
            if (asr != null)
            {
                asr(sender, e);
            }
        }
    }
}
