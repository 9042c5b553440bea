/*
 * Handles the editor controls of the TPGETransmitter user control: each handler copies a changed
 * control value into the matching cell of the current dgdTransmitter row and then raises the
 * control's own public event. Every handler does nothing at all unless that forwarding event has a
 * subscriber, so grid updates depend on a listener being attached. The mode combo is the hub. Its
 * handler shows or hides the mask, address and ME-field controls, reloads the mask table
 * (Tables[1]) and the cboMasks and cboTxID lists for the chosen mode, and selects mask 0, which
 * drives cboMasks_SelectedIndexChanged to build the MF cell from the mask row. The address, WS,
 * time, RF switch, phase and power handlers then patch single cells, and they write nothing while
 * changingRow or PopulatingGrid is set or no row or mask is selected. Branches key on
 * cboMode.SelectedIndex, and the same index means a different mode for UATParrot than for the
 * other transmitter types.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using TPGEUtilities;
using UATencoding;
using IPAddressControlLib;
using NationalInstruments.UI;
using BetterComboBox;
using DorbeVan;
using System.Globalization;

#endregion

namespace AlvaLor
{
    /// <summary>
    /// Summary description for TPGETransmitter.
    /// </summary>
    /// 
    public partial class TPGETransmitter : System.Windows.Forms.UserControl
    {
        #region EVENT: cboMode_SelectedIndexChanged
        /// <summary>
        /// Reacts to a new choice in cboMode. It first records whether the change came from the
        /// user, then reconfigures the detail controls and reloads the mask and transmitter-ID
        /// lists for the chosen mode. Outside a row change or grid population it then selects the
        /// first mask and stamps the current grid row with the mode, a TxID and placeholder field
        /// values. It forwards the event last.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no subscriber the whole handler is skipped, including the control
            // reconfiguration, so the detail panel only follows the mode while a listener is
            // attached.
            if (EventModeOnSelectedIndexChanged != null)
            {
                // The Tag must hold at least three comma-separated parts with a numeric second
                // part: a shorter tag makes tag[2] throw IndexOutOfRangeException, and a
                // non-numeric one makes Convert.ToInt16 throw FormatException. For a tag such as
                // "x,3,abc", index is 3 and htype is "abc", so the binding step below runs.
                string[] tag = cboMode.Tag.ToString().Split(new char[] { ',' });
                Int16 index = Convert.ToInt16(tag[1]);
                string htype = tag[2];

                // A negative index or an empty type skips the binding step, and actionEvent keeps
                // whatever value it had before.
                if ((index >= 0) && (htype.Length > 0))
                {
                    // Column 0 of the first row of Tables[0] is compared with the selected mode
                    // text. Only a difference counts as a user action; in that case the
                    // SelectedItem binding is written into the data set first, and AcceptChanges
                    // then commits every pending change so the row no longer reports the edit as
                    // pending.
                    if (dataSetTransmitter.Tables[0].Rows[0].ItemArray[0].ToString() != cboMode.SelectedItem.ToString())
                    {
                        actionEvent = TPGEUtilities.eActionEvent.User;
                        cboMode.DataBindings["SelectedItem"].WriteValue();
                        dataSetTransmitter.AcceptChanges();
                    }
                    else
                        actionEvent = TPGEUtilities.eActionEvent.System;
                }

                // For UATParrot only indexes 0 and 1 are handled, in the else branch; other types
                // handle indexes 0 to 6 here. An index with no case, such as -1 when nothing is
                // selected, leaves the controls and both lists as they were.
                if (myTxType != eTxType.UATParrot)
                {
                    switch (cboMode.SelectedIndex)
                    {

                        // Mode A or C Int
                        case 2:
                            // For MultilaterationGenerator this mode hides the mask, address and
                            // ME-field controls and leaves Tables[1] untouched. Because cboMasks
                            // becomes hidden, the mask list refresh further down is skipped as
                            // well.
                            if (myTxType == eTxType.MultilaterationGenerator)
                            {
                                cboMasks.Visible = false;
                                numAAOrig.Visible = false;
                                numAAInt.Visible = false;
                                cmdMEFields.Visible = false;

                                SetEnableDetailsControlsForModeCInt();

                                cboTxID.Items.Clear();
                                // Inside this branch myTxType is MultilaterationGenerator, so the
                                // ternary picks LowPowerGenerators.
                                cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1030Channels);
                            }
                            else
                            {
                                cboMasks.Visible = true;
                                numAAOrig.Visible = true;
                                numAAInt.Visible = false;
                                cmdMEFields.Visible = true;

                                // The table is emptied so that only the mask rows loaded by the
                                // next call remain. Their order must match the names that
                                // GetCollectionMaskName returns later, because
                                // cboMasks_SelectedIndexChanged uses the combo index as the row
                                // index into Tables[1].
                                dataSetTransmitter.Tables[1].Rows.Clear();
                                // The byte array selects which mask collections are loaded for
                                // this mode; the UATParrot index 0 case below loads the same set.
                                myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 1, 2, 9, 10, 24 },
                                    dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                                SetEnableDetailsControlsForModeS();

                                cboTxID.Items.Clear();
                                // For the non-low-power types, indexes 0 and 1 and the
                                // multilateration path of index 2 list PELRIZA1030Channels; the
                                // other path of index 2 and indexes 3 to 6 list
                                // PELRIZA1090Channels.
                                cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1090Channels);
                            }
                            break;

                        // Mode S Int
                        case 0:
                            // Only this mode shows numAAInt. Its value is passed to
                            // GetFrameMessage as the second address, in place of ownaddress, by
                            // the mask handler and by both address handlers.
                            cboMasks.Visible = true;
                            numAAOrig.Visible = false;
                            numAAInt.Visible = true;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 8, 11 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForModeSInt();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1030Channels);
                            break;

                        // Mode S Reply
                        case 4:
                            cboMasks.Visible = true;
                            numAAOrig.Visible = true;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 9 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForModeSReply();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1090Channels);
                            break;

                        // Mode C Reply
                        case 1:
                            cboMasks.Visible = true;
                            numAAOrig.Visible = false;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = false;

                            // Unlike the other modes, the mask rows come from PopulateMasksTable
                            // with a mode value rather than from GetCollectionMaskByMode.
                            dataSetTransmitter.Tables[1].Rows.Clear();
                            PopulateMasksTable(eModeTransmission.CReply);

                            // Uses the same details-control setup as the multilateration path of
                            // index 2.
                            SetEnableDetailsControlsForModeCInt();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1030Channels);
                            break;

                        // Comm-B
                        case 3:
                            cboMasks.Visible = true;
                            numAAOrig.Visible = false;
                            numAAInt.Visible = false;
                            // This mode shows the ME fields but neither address input; the WS
                            // values it carries are written into the grid further down and by the
                            // WS handlers.
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 0 }, dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForModeCReply();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1090Channels);
                            break;

                        // Comm-B Reply (Transponder)
                        case 5:
                            cboMasks.Visible = true;
                            numAAOrig.Visible = true;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 10 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            // Indexes 5 and 6 share SetEnableDetailsControlsForCommBReg and the
                            // same control visibility, and differ only in the mask collection they
                            // load.
                            SetEnableDetailsControlsForCommBReg();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1090Channels);
                            break;

                        // SI Only Reply (Transponder)
                        case 6:
                            cboMasks.Visible = true;
                            numAAOrig.Visible = true;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 24 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForCommBReg();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator ? myTools.LowPowerGenerators : myTools.PELRIZA1090Channels);
                            break;

                    }

                }
                else
                {
                    // Both UATParrot cases always list LowPowerGenerators, whatever other list the
                    // previous mode had.
                    switch (cboMode.SelectedIndex)
                    {

                        // 1090 ES
                        case 0:
                            // Index 0 repeats the non-multilateration setup of index 2 in the
                            // other branch: the same visibility, mask set and details-control
                            // call.
                            cboMasks.Visible = true;
                            numAAOrig.Visible = true;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 1, 2, 9, 10, 24 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForModeS();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTools.LowPowerGenerators);
                            break;

                        // UAT Downlink
                        case 1:
                            // Index 1 repeats the index 3 setup of the other branch: the same
                            // visibility, mask set and details-control call.
                            cboMasks.Visible = true;
                            numAAOrig.Visible = false;
                            numAAInt.Visible = false;
                            cmdMEFields.Visible = true;

                            dataSetTransmitter.Tables[1].Rows.Clear();
                            myContainer.GetCollectionMaskByMode(wasffsadded, new byte[] { 0 },
                                dataSetTransmitter, dataSetTransmitter.Tables[1].TableName, "");

                            SetEnableDetailsControlsForModeCReply();

                            cboTxID.Items.Clear();
                            cboTxID.Items.AddRange(myTools.LowPowerGenerators);
                            break;
                    }
                }


                // The list is rebuilt only when cboMasks is shown. After Items.Clear no entry is
                // selected, so selecting index 0 further down is a real change and raises
                // cboMasks_SelectedIndexChanged.
                if (cboMasks.Visible)
                {
                    cboMasks.Items.Clear();
                    cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
                }
                // adjust Tx Name string
                if (!changingRow && !PopulatingGrid)
                {
                    // Selecting the first mask runs cboMasks_SelectedIndexChanged right here, when
                    // its own checks pass. That handler writes the Mask and field cells of the
                    // current row before the mode-specific cells below are set, so any cell
                    // written below replaces the mask handler's value.
                    if (cboMasks.Visible && cboMasks.Items.Count > 0)
                        cboMasks.SelectedIndex = 0;

                    // Column 17 of the first row of Tables[0] receives the first TxID entry. This
                    // reads item 0, so cboTxID must not be empty at this point.
                    dataSetTransmitter.Tables[0].Rows[0][17] = cboTxID.Items[0].ToString();
                    if (dgdTransmitter.CurrentRow != null)
                    {
                        // The DataFormat cell takes the mode text. dgdTransmitter_CellDoubleClick
                        // later compares this same text against cboMode.Items to decide whether to
                        // forward a double click.
                        dgdTransmitter[(int)eDBGridTextTransmitter.DataFormat, dgdTransmitter.CurrentRow.Index].Value = cboMode.SelectedItem.ToString();
                        // "Gen A" is the default TxID cell. The cases below replace it for some
                        // modes, and the other modes keep it.
                        dgdTransmitter[(int)eDBGridTextTransmitter.TxID, dgdTransmitter.CurrentRow.Index].Value = "Gen A";

						// For non-UATParrot types, indexes 0, 1 and the multilateration path of 2
						// replace the TxID. Index 1 and that path of 2 also set the field cells to
						// "N/A", while index 3 sets MF to "0000" and writes both WS values.
						// Indexes 4 to 6, and index 2 for other types, keep "Gen A" and the mask
						// handler's cells.
						if (myTxType != eTxType.UATParrot)
						{
							switch (cboMode.SelectedIndex)
							{
								case 0:
									// Low-power and multilateration types take entry 1 of
									// LowPowerGenerators, not entry 0 as written to column 17
									// above; every other type takes GetS1030ChannelName(0).
									dgdTransmitter[(int)eDBGridTextTransmitter.TxID, dgdTransmitter.CurrentRow.Index].Value = myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator || myTxType == eTxType.UATParrot ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
									break;

								case 1:
									dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.TxID, dgdTransmitter.CurrentRow.Index].Value = myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator || myTxType == eTxType.UATParrot ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
									break;

								case 3:
									dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = "0000";
									dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									// For example, a numWS1 value of 5 gives "05". This writes
									// decimal digits whatever wsformat is, whereas
									// numWS1_AfterChangeValue writes hex when wsformat is Hex.
									dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = numWS1.Value.ToString().PadLeft(2, '0');
									dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = numWS2.Value.ToString().PadLeft(2, '0');
									break;

								case 2:
									if (myTxType == eTxType.MultilaterationGenerator)
									{
										// In this path cboMasks is hidden and offers no mask, so
										// the Mask cell receives the mode text instead.
										dgdTransmitter[(int)eDBGridTextTransmitter.Mask, dgdTransmitter.CurrentRow.Index].Value = cboMode.SelectedItem.ToString();
										dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
										dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
										dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
										dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
										dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
										dgdTransmitter[(int)eDBGridTextTransmitter.TxID, dgdTransmitter.CurrentRow.Index].Value = myTxType == eTxType.LPGenerator || myTxType == eTxType.MultilaterationGenerator || myTxType == eTxType.UATParrot ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
									}
									break;
							}
						}
						else
						{
							// For UATParrot only index 1 stamps the field cells, in the same way
							// as index 3 does for other types; index 0 keeps "Gen A" and the mask
							// handler's values.
							switch (cboMode.SelectedIndex)
							{
								case 1:
									dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = "0000";
									dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
									dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = numWS1.Value.ToString().PadLeft(2, '0');
									dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = numWS2.Value.ToString().PadLeft(2, '0');
									break;
							}
						}
                    }
                }

                // The forward comes after all grid and data-set updates, so a subscriber sees the
                // row already rewritten for the new mode.
                EventModeOnSelectedIndexChanged(sender, e);     // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: cboMasks_SelectedIndexChanged

        /// <summary>
        /// Reacts to a new mask. It first classifies the change as user or system, as the mode
        /// handler does but against column 9 of Tables[0]. It then copies the mask name into the
        /// current row, derives the MF cell and the address and WS cells from the mask's frame and
        /// the address inputs, and finally forwards the event.
        /// </summary>
        private void cboMasks_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string inputFrame = "";
            if (EventMasksOnSelectedIndexChanged != null)
            {
                // The Tag follows the same rules as cboMode's: at least three comma-separated
                // parts, with a numeric second part.
                string[] tag = cboMasks.Tag.ToString().Split(new char[] { ',' });
                Int16 index = Convert.ToInt16(tag[1]);
                string htype = tag[2];

                if ((index >= 0) && (htype.Length > 0))
                {
                    // A difference from the stored mask text marks a user action and commits the
                    // binding, in the same order as in cboMode_SelectedIndexChanged.
                    if (dataSetTransmitter.Tables[0].Rows[0].ItemArray[9].ToString() != cboMasks.SelectedItem.ToString())
                    {
                        actionEvent = TPGEUtilities.eActionEvent.User;
                        cboMasks.DataBindings["SelectedItem"].WriteValue();
                        dataSetTransmitter.AcceptChanges();
                    }
                    else
                        actionEvent = TPGEUtilities.eActionEvent.System;
                }

                if (!changingRow && !PopulatingGrid)
                {
                    if ((dgdTransmitter.CurrentRow != null) && (cboMasks.SelectedItem != null))
                    {
                        dgdTransmitter[(int)eDBGridTextTransmitter.Mask, dgdTransmitter.CurrentRow.Index].Value = cboMasks.SelectedItem.ToString();

                        // Column 3 of the Tables[1] row at the combo's index is the frame text
                        // passed to GetFrameMessage. This holds only while cboMasks items and
                        // Tables[1] rows stay in the same order, which
                        // cboMode_SelectedIndexChanged keeps by reloading both together.
                        inputFrame = dataSetTransmitter.Tables[1].Rows[cboMasks.SelectedIndex][3].ToString(); 

                        if (myTxType != eTxType.UATParrot)
                        {
                            switch (cboMode.SelectedIndex)
                            {
                                // Indexes 2, 4, 5 and 6 build the frame from numAAOrig and
                                // ownaddress and set the interrogator address and WS cells to
                                // "N/A".
                                case 2:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        ownaddress, inputFrame));
                                    // The AA cell is numAAOrig as six upper-case hex digits: for
                                    // example, 4660 becomes "1234" and then "001234". The int cast
                                    // drops any fraction of the value.
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                // Index 0 alone passes numAAInt as the second address, and it also
                                // fills the IntAA cell with that address as six hex digits.
                                case 0:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        (uint)numAAInt.Value, inputFrame));
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAInt.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                case 4:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        ownaddress, inputFrame));
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                case 5:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        ownaddress, inputFrame));
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                case 6:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        ownaddress, inputFrame));
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                case 3:
                                    // based on current input frame DF will tell, so not needed
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = inputFrame.Length > 4 ? inputFrame.Substring(inputFrame.Length - 4) : inputFrame.PadLeft(4, '0');
                                    break;
                            }
                        }
                        else
                        {
                            // UATParrot index 0 is handled like the ownaddress cases above, and
                            // index 1 like index 3.
                            switch (cboMode.SelectedIndex)
                            {
                                case 0:
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                        myTools.GetHexFormat(
                                        GetFrameMessage((uint)numAAOrig.Value,
                                        ownaddress, inputFrame));
                                    dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                    dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                                    break;

                                case 1:
                                    // based on current input frame DF will tell, so not needed
                                    dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value = inputFrame.Length > 4 ? inputFrame.Substring(inputFrame.Length - 4) : inputFrame.PadLeft(4, '0');
                                    break;
                            }
                        }
                    }
                }
                EventMasksOnSelectedIndexChanged(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numAAOrig_AfterChangeValue

        /// <summary>
        /// Recomputes the current row's AA and MF cells when the originating address changes. The
        /// input frame is read from the MF cell already in the grid, which holds the GetHexFormat
        /// result of an earlier GetFrameMessage call, not from Tables[1] as in the mask handler.
        /// </summary>
        private void numAAOrig_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            string inputFrame = "";
            if (EventAAOrigOnAfterChangeValue != null)
            {
                // While changingRow or PopulatingGrid is set, or while no row or mask is selected,
                // no cell is written. The forward at the end still runs in every case.
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    // The frame is read before either cell is written, so the order of the two
                    // writes below does not change what GetFrameMessage receives. A null cell
                    // Value makes ToString throw here.
                    inputFrame = dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value.ToString(); 

                    if (myTxType != eTxType.UATParrot)
                    {
                        // Indexes 1 and 3 have no case, so changing numAAOrig leaves the cells of
                        // those rows untouched.
                        switch (cboMode.SelectedIndex)
                        {
                            case 2:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    ownaddress, inputFrame));
                                break;

                            // In this handler, case 0 passes the interrogator address taken from
                            // numAAInt as the second address, as numAAInt_AfterChangeValue does.
                            case 0:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    (uint)numAAInt.Value, inputFrame));
                                break;

                            case 4:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    ownaddress, inputFrame));
                                break;

                            case 5:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    ownaddress, inputFrame));
                                break;

                            case 6:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    ownaddress, inputFrame));
                                break;

                        }
                    }
                    else
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            // UATParrot index 0 uses ownaddress as the second address, like the
                            // non-UATParrot reply cases.
                            case 0:
                                dgdTransmitter[(int)eDBGridTextTransmitter.AAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    ownaddress, inputFrame));
                                break;
                        }
                    }
                }
                EventAAOrigOnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numAAInt_AfterChangeValue

        /// <summary>
        /// Acts only on non-UATParrot index 0, the one mode that shows numAAInt. It rebuilds the MF
        /// cell from the current MF text with both addresses, then writes the IntAA cell as six hex
        /// digits; for example, 255 gives "0000FF".
        /// </summary>
        private void numAAInt_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            string inputFrame = "";
            if (EventAAIntOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    // As in numAAOrig_AfterChangeValue, the frame text comes from the grid's MF
                    // cell, and a null Value there throws.
                    inputFrame = dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value.ToString(); 

                    if (myTxType != eTxType.UATParrot)
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 0:
                                dgdTransmitter[(int)eDBGridTextTransmitter.MFField, dgdTransmitter.CurrentRow.Index].Value =
                                    myTools.GetHexFormat(
                                    GetFrameMessage((uint)numAAOrig.Value,
                                    (uint)numAAInt.Value, inputFrame));
                                dgdTransmitter[(int)eDBGridTextTransmitter.IntAAField, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAInt.Value, 16).ToUpper().PadLeft(6, '0');
                                break;
                        }
                    }
                }
                EventAAIntOnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numWS1_AfterChangeValue

        /// <summary>
        /// Writes WS1 into the current row only in the modes that cboMode_SelectedIndexChanged
        /// stamps with WS values: index 3 for non-UATParrot types and index 1 for UATParrot.
        /// </summary>
        private void numWS1_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventWS1OnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    if (myTxType != eTxType.UATParrot)
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 3:
                                // With wsformat set to Hex, the value is cast to short and written
                                // as upper-case hex padded to two digits, so 10 gives "0A".
                                // Otherwise the decimal text is padded, so 10 stays "10" and 7
                                // becomes "07". A value needing more than two digits is written in
                                // full.
                                if (wsformat == eDataFormat.Hex)
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value =
                                            Convert.ToString((short)numWS1.Value, 16).ToUpper().PadLeft(2, '0');
                                else
				                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value =
                                            numWS1.Value.ToString().PadLeft(2, '0');
                                break;
                        }
                    }
                    else
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 1:
                                // This repeats the index 3 formatting above for UATParrot, whose
                                // WS mode sits at index 1.
                                if (wsformat == eDataFormat.Hex)
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((short)numWS1.Value, 16).ToUpper().PadLeft(2, '0');
                                else
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS1Field, dgdTransmitter.CurrentRow.Index].Value = numWS1.Value.ToString().PadLeft(2, '0');
                                break;
                        }
                    }
                }
                EventWS1OnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numWS2_AfterChangeValue

        /// <summary>
        /// Writes WS2 under the same mode and format rules as numWS1_AfterChangeValue; for example,
        /// 12 in Hex becomes "0C".
        /// </summary>
        private void numWS2_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {

            if (EventWS2OnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    if (myTxType != eTxType.UATParrot)
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 3:
                                if (wsformat == eDataFormat.Hex)
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value =
                                        Convert.ToString((short)numWS2.Value, 16).ToUpper().PadLeft(2, '0');
                                else
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value =
                                        numWS2.Value.ToString().PadLeft(2, '0');
                                break;
                        }
                    }
                    else
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 1:
                                if (wsformat == eDataFormat.Hex)
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((short)numWS2.Value, 16).ToUpper().PadLeft(2, '0');
                                else
                                    dgdTransmitter[(int)eDBGridTextTransmitter.WS2Field, dgdTransmitter.CurrentRow.Index].Value = numWS2.Value.ToString().PadLeft(2, '0');
                                break;
                        }
                    }
                }
                EventWS2OnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numTime_AfterChangeValue

        /// <summary>
        /// Copies the time delay into the current row only when ValidTimeUSecs accepts the value. A
        /// rejected value leaves both the cell and the row colours as they were.
        /// </summary>
        private void numTime_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventTimeOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    if (ValidTimeUSecs(numTime.Value))
                    {
                        dgdTransmitter[(int)eDBGridTextTransmitter.TimeDelay, dgdTransmitter.CurrentRow.Index].Value =
                            numTime.Value.ToString();
                        // reset the DataGrid row style to reflect the validity state
                        dgdTransmitter.Rows[dgdTransmitter.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Black;
                        // Both colours are set on the row's DefaultCellStyle, so they apply to
                        // every cell in the row that sets no colour of its own.
                        dgdTransmitter.Rows[dgdTransmitter.CurrentRow.Index].DefaultCellStyle.SelectionForeColor = Color.White;
                    }
                }
                EventTimeOnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: cboRFSwitch_SelectedIndexChanged

        /// <summary>
        /// Copies the selected RF switch text into the OutputPortNumber cell.
        /// cboRFSwitch.SelectedItem must not be null once the guard passes, or ToString throws.
        /// </summary>
        private void cboRFSwitch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (EventRFSwitchOnSelectedIndexChanged != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    dgdTransmitter[(int)eDBGridTextTransmitter.OutputPortNumber, dgdTransmitter.CurrentRow.Index].Value =
                                cboRFSwitch.SelectedItem.ToString();
                }
                EventRFSwitchOnSelectedIndexChanged(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numPhase_AfterChangeValue

        /// <summary>
        /// The Phase cell takes numPhase.Value as formatted by the current culture.
        /// </summary>
        private void numPhase_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventPhaseOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    dgdTransmitter[(int)eDBGridTextTransmitter.Phase, dgdTransmitter.CurrentRow.Index].Value =
                                numPhase.Value.ToString();
                }
                EventPhaseOnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: numPwrLvl_AfterChangeValue

        /// <summary>
        /// For MultilaterationGenerator with a coercion step of 1, the power level is written as
        /// default text; with any other step it is written with two decimals in the invariant
        /// culture. For example, 3.5 becomes "3.50" with a point even where the current culture
        /// uses a comma. All other types use the default current-culture text.
        /// </summary>
        private void numPwrLvl_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventPwrLvlOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null &&
                            cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    dgdTransmitter[(int)eDBGridTextTransmitter.PowerLevel, dgdTransmitter.CurrentRow.Index].Value =
                                myTxType == eTxType.MultilaterationGenerator ?
                                (numPwrLvl.CoercionInterval == 1 ? numPwrLvl.Value.ToString() :
                                numPwrLvl.Value.ToString("F2", CultureInfo.InvariantCulture)) :
                                numPwrLvl.Value.ToString();
                }
                EventPwrLvlOnAfterChangeValue(sender, e);   // forward event for standalone use
            }
        }
        #endregion

        #region EVENT: dgdTransmitter_CellDoubleClick

        /// <summary>
        /// Forwards a double click only on data rows, since RowIndex is -1 for the header. The
        /// row's DataFormat text must also name a mode that qualifies for the transmitter type: any
        /// row for UATParrot, cboMode.Items[0] for HPGenerator and MultilaterationGenerator, and
        /// items 0, 2 or 3 for every other type.
        /// </summary>
        private void dgdTransmitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                bool condition = false;

                switch (myTxType)
                {
                    case eTxType.UATParrot:

                        condition = true;
                        break;

                    case eTxType.HPGenerator:
                    case eTxType.MultilaterationGenerator:

                        // String.CompareTo uses the current culture's comparison, and a result of
                        // zero means the cell text matches the mode text that
                        // cboMode_SelectedIndexChanged wrote there.
                        condition = dgdTransmitter[(int)eDBGridTextTransmitter.DataFormat, e.RowIndex].Value.ToString().CompareTo(cboMode.Items[0].ToString()) == 0;
                        break;

                    default:

                        // This branch reads Items[2] and Items[3], so cboMode needs at least four
                        // entries for these types, or the indexer throws
                        // ArgumentOutOfRangeException.
                        condition = dgdTransmitter[(int)eDBGridTextTransmitter.DataFormat, e.RowIndex].Value.ToString().CompareTo(cboMode.Items[2].ToString()) == 0 ||
                            dgdTransmitter[(int)eDBGridTextTransmitter.DataFormat, e.RowIndex].Value.ToString().CompareTo(cboMode.Items[0].ToString()) == 0 ||
                            dgdTransmitter[(int)eDBGridTextTransmitter.DataFormat, e.RowIndex].Value.ToString().CompareTo(cboMode.Items[3].ToString()) == 0;
                        break;

                }

                // The subscriber check comes after the mode test, so a row that does not qualify
                // is dropped even when a listener exists.
                if (condition && EventTransmitterTableOnCellDoubleClick != null)
                {
                    EventTransmitterTableOnCellDoubleClick(sender, e);
                }
            }
        }

        #endregion

        #region EVENT: dgdTransmitter_CellClick

        /// <summary>
        /// Forwards every cell click with no filtering by row or type; header clicks, where
        /// RowIndex is -1, pass through as well.
        /// </summary>
        private void dgdTransmitter_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventTransmitterTableOnCellClick != null)
            {
                EventTransmitterTableOnCellClick(sender, e);
            }
        }
        #endregion

        #region EVENT: cmdRemove_TextChanged

        /// <summary>
        /// Relays cmdRemove's TextChanged event unchanged. It fires when the button's Text changes,
        /// not when the button is clicked.
        /// </summary>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventRemoveMessageOnTextChanged != null)
            {
                EventRemoveMessageOnTextChanged(sender, e);
            }
        }
        #endregion

        #region EVENT: chkBadParity_CheckedChanged

        /// <summary>
        /// Relays the bad-parity checkbox change; neither the grid nor the data set is updated
        /// here.
        /// </summary>
        private void chkBadParity_CheckedChanged(object sender, EventArgs e)
        {
            if (EventBadParityOnCheckedChanged != null)
            {
                EventBadParityOnCheckedChanged(sender, e);
            }
        }
        #endregion

        #region EVENT: cmdLoad_TextChanged

        /// <summary>
        /// Relays cmdLoad's TextChanged event unchanged, in the same way as cmdRemove_TextChanged.
        /// It fires on a change of the button's Text, not on a click.
        /// </summary>
        private void cmdLoad_TextChanged(object sender, EventArgs e)
        {
            if (EventLoadOnTextChanged != null)
            {
                EventLoadOnTextChanged(sender, e);
            }
        }
        #endregion
    }
}
