/*
 * Edits the dynamic UAT ADS-B messages of the selected intruder and the transmit schedules
 * attached to each message. Button handlers react to their own button text switching to "Adding"
 * or "Removing", then reset that text and its copy in currentDataSet. Payload, antenna-axis and
 * grid events pass the current message row to OnChangingPayLoad, which picks a mask name or a
 * stored Reed-Solomon payload and asks currentScenario for the rebuilt message that the grid row
 * then shows. Schedule rows are edited in the schedule grid, written to scenario table 50 by
 * UpdateIntruderDUATADSBSchedule and loaded back by PopulateDUATADSBSCheduleTable, all keyed by
 * INumber and MNumber.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;

using System.Xml.Serialization;
using System.Text;
using System.IO.Ports;


using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using TPGEUtilities;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using TPGEReedSol;
using SYTATIX;
using CYVIDOR;
using TalsaVex;
using TPGEExportData;
using TPGEFruitPower;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region UAT Members
        /// <summary>
        /// Looks up the mask by name, loads its field layout, and rebuilds the message once for
        /// each intruder row whose Number matches. It returns null when the mask name is unknown or
        /// no intruder row matches; if several rows match, only the last call's result is returned.
        /// ipayload must be a valid index into mytools.SELEXUATPayLoads, which supplies the payload
        /// label.
        /// </summary>
        private object[] UpdatePayLoadMsgData(short inumber, short mnumber, eIType itype, int ipayload, string maskname, int intrudertableIndex, byte gpsantennaaxis)
        {
            object[] retobject = null;
            // Row 0 of this table supplies the mask ID in column 0 and the string in column 1
            // passed on to the scenario update.
            DataTable maskIdTable = myContainer.GetUATPayLoadMaskID(maskname);
            if (maskIdTable.Rows.Count > 0)
            {
                DataTable maskIddataholder = myContainer.GetUATPLMaskIDFieldsCollection(Convert.ToInt16(maskIdTable.Rows[0][0]), 1);
                // intrudertableIndex comes from OnChangingPayLoad: 3 for DynamicTMTraffic and 2
                // for TrafficModelUAT.
                DataRow[] drows = currentScenario.dataSetScenario.Tables[intrudertableIndex].Select("Number = " + inumber.ToString());
                for (int i = 0; i < drows.Length; i++)
                {
                    retobject = currentScenario.UpdateDUATADSBMsg(inumber, mnumber, itype, Convert.ToInt16(maskIdTable.Rows[0][0].ToString()), maskIdTable.Rows[0][1].ToString(), mytools.SELEXUATPayLoads[ipayload], gpsantennaaxis, maskIddataholder, drows[i].ItemArray);
                }
            }
            return retobject;
        }

        /// <summary>
        /// Passes raw payload bytes, FEC text and label straight to the scenario, with no mask
        /// lookup, for the message kinds built from stored Reed-Solomon payloads.
        /// </summary>
        private object[] UpdateOtherPayLoadMsgData(short inumber, short mnumber, eIType itype, short maskID, string maskname, byte[] msg, string fec, string spl)
        {
            return currentScenario.UpdateUATOtherADSBMsg(inumber, mnumber, itype, maskID, maskname, msg, fec, spl);
        }

        /// <summary>
        /// Follows the same steps as UpdatePayLoadMsgData but builds a ground uplink message, which
        /// takes no GPS antenna axis.
        /// </summary>
        private object[] UpdateGUplinkMsgData(short inumber, short mnumber, eIType itype, int ipayload, string maskname, int intrudertableIndex)
        {
            object[] retobject = null;
            DataTable maskIdTable = myContainer.GetUATPayLoadMaskID(maskname);
            if (maskIdTable.Rows.Count > 0)
            {
                DataTable maskIddataholder = myContainer.GetUATPLMaskIDFieldsCollection(Convert.ToInt16(maskIdTable.Rows[0][0]), 1);
                DataRow[] drows = currentScenario.dataSetScenario.Tables[intrudertableIndex].Select("Number = " + inumber.ToString());
                for (int i = 0; i < drows.Length; i++)
                {
                    retobject = currentScenario.UpdateUATGUplinkBMsg(inumber, mnumber, itype, Convert.ToInt16(maskIdTable.Rows[0][0].ToString()), maskIdTable.Rows[0][1].ToString(), mytools.SELEXUATPayLoads[ipayload], maskIddataholder, drows[i].ItemArray);
                }
            }
            return retobject;
        }

        /// <summary>
        /// Maps a payload index (0 to 14) to the right builder and returns the rebuilt message row,
        /// or null for any other index. itype is the intruder type as an enum name; inumber is
        /// replaced by the scenario's internal number for that type, reference and channel before
        /// any lookup.
        /// </summary>
        private object[] OnChangingPayLoad(short inumber, short ireference, short mnumber, string ichannel, string itype, int ipayload, int iagstate, byte gpsantennaaxis, byte[] msg, string fec)
        {
            Type simType = typeof(eIType);
            eIType type = eIType.TrafficModelUAT;
            int intTableIndex = 0;
            string msgPayLoad = "";
            object[] retobject = null;

            // If itype matches neither enum name, type stays TrafficModelUAT, the table index
            // stays 0 and inumber is not translated.
            if (itype == Enum.GetName(simType, eIType.DynamicTMTraffic))
            {
                type = eIType.DynamicTMTraffic;
                intTableIndex = 3;
                inumber = currentScenario.GetINumber(eIType.DynamicTMTraffic, inumber, ireference, ichannel);
            }
            if (itype == Enum.GetName(simType, eIType.TrafficModelUAT))
            {
                type = eIType.TrafficModelUAT;
                intTableIndex = 2;
                inumber = currentScenario.GetINumber(eIType.TrafficModelUAT, inumber, ireference, ichannel);
            }

            switch (ipayload)
            {
                case 0: // ADSB Code 0 Airborne/Ground
                    // The mask name joins the code with the air/ground state: index 2 of the
                    // air/ground combo selects Ground, any other index Airborne. For example
                    // ipayload 3 with iagstate 2 gives "Code 3 Ground".
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 0 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 1: // ADSB Code 1 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 1 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 2: // ADSB Code 2 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 2 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 3: // ADSB Code 3 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 3 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 4: // ADSB Code 4 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 4 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 5: // ADSB Code 5 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 5 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 6: // ADSB Code 6 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 6 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 7: // ADSB Code 7 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 7 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 8: // ADSB Code 8 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 8 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 9: // ADSB Code 9 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 9 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 10: // ADSB Code 10 Airborne/Ground
                    retobject = UpdatePayLoadMsgData(inumber, mnumber, type, ipayload, "Code 10 " + (iagstate == 2 ? "Ground" : "Airborne"), intTableIndex, gpsantennaaxis);
                    break;
                case 11: // Basic ADS-B Message

                    // If the size of the message is equal to basic 144 chr then update the rest of the messages else
                    // Calculate the FEC according to the pay load received
                    msgPayLoad = mytools.GetString(msg, "X2", false);
                    // When the hex length of the incoming payload differs from UATBasicADSBPL, the
                    // stored basic payload in myReedS is used with a freshly computed FEC, and the
                    // UAT offset is recomputed from that stored payload's hex. Otherwise the given
                    // bytes and FEC are kept as they are.
                    if (msgPayLoad.Length != mytools.UATBasicADSBPL)
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.BasicUATADSB, "Basic ADS-B Message", myReedS.basicadsb, mytools.GetString(myReedS.CalculateBasicADSBFEC(myReedS.basicadsb), "X2", true), "Basic ADS-B");
                        msgPayLoad = mytools.GetString(myReedS.basicadsb, "X2", false);
                        ChangingUATOffSet(itype, inumber, ireference, ichannel, msgPayLoad);
                    }
                    else
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.BasicUATADSB, "Basic ADS-B Message", msg, fec, "Basic ADS-B");
                    }
                    break;
                case 12: // Long ADS-B Message

                    // If the size of the message is equal to basic 144 chr then update the rest of the messages else
                    // Calculate the FEC according to the pay load received
                    msgPayLoad = mytools.GetString(msg, "X2", false);
                    // Same rule as the basic message, measured against UATLongADSBPL and using the
                    // stored long payload with a recalculated long FEC.
                    if (msgPayLoad.Length != mytools.UATLongADSBPL)
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.LongUATADSB, "Long ADS-B Message", myReedS.longadsb, mytools.GetString(myReedS.CalculateLongADSBFEC(myReedS.longadsb), "X2", true), "Long ADS-B");
                        msgPayLoad = mytools.GetString(myReedS.longadsb, "X2", false);
                        ChangingUATOffSet(itype, inumber, ireference, ichannel, msgPayLoad);
                    }
                    else
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.LongUATADSB, "Long ADS-B Message", msg, fec, "Long ADS-B");
                    }
                    break;
                case 13: // Ground Uplink Basic
                    retobject = UpdateGUplinkMsgData(inumber, mnumber, type, ipayload, "UAT Ground Uplink", intTableIndex);
                    break;
                case 14: // Ground Uplink Message 
                    msgPayLoad = mytools.GetString(msg, "X2", false);
                    // If the size of the message is equal to 552 chr then update the rest of the messages else
                    // Calculate the FEC according to the pay load received (1K)
                    if (msgPayLoad.Length != (6 * mytools.UATGroundUplinkRSBlockPLChrSize))
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.GroundUplinkMaskId, "UAT Ground Uplink Message", myReedS.grounduplinkmpl, mytools.GetString(myReedS.grounduplinkmfec, "X2", true), mytools.SELEXUATPayLoads[ipayload]);
                    }
                    else
                    {
                        retobject = UpdateOtherPayLoadMsgData(inumber, mnumber, type, mytools.GroundUplinkMaskId, "UAT Ground Uplink Message", msg, fec, mytools.SELEXUATPayLoads[ipayload]);
                    }
                    break;
            }
            return retobject;
        }

        /// <summary>
        /// Runs only when the Add button's text contains "Adding"; resetting the text to "Add"
        /// fires this handler again, but that text fails the check, so the work is not repeated.
        /// </summary>
        private void HandleEventAddDUATADSBOnTextChanged(object sender, EventArgs e)
        {
            Button btnUpDate = ((Button)sender);
            try
            {
                if (btnUpDate.Text.ToString().Contains("Adding"))
                {
                    if (tpgeMlatDUATADSB.cboPayload.SelectedItem != null)
                    {
                        // The last two false arguments are passed to CreatePayLoadMsgData
                        // unchanged; the new message uses the payload currently selected in the
                        // combo.
                        object[] MsgData = CreatePayLoadMsgData((short)tcasIntruder.numIntruder.Value, tcasIntruder.cboType.SelectedItem.ToString(), tpgeMlatDUATADSB.cboPayload.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex, false, false);
                        // The schedule rate is updated from the count of DynamicTMTraffic messages
                        // whose INumber equals the intruder control value. The count is taken
                        // before the new message is added to the grid.
                        currentScenario.UpdateUATADSBMsgScheduleRate((short)tcasIntruder.numIntruder.Value, currentScenario.SelectUATADSBMsg("INumber = " + (short)tcasIntruder.numIntruder.Value, "", eIType.DynamicTMTraffic).Length);
                        tpgeMlatDUATADSB.AddADSBMessage(MsgData, tpgeMlatDUATADSB.cboPayload.SelectedItem.ToString());
                    }
                    ThruCollectionForEnablingSoftKeys();
                    btnUpDate.Text = "Add";
                    // Row 0 of currentDataSet table 0 keeps the Add label in column 0 and the
                    // Remove label in column 1, matching the button text.
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the handler here without a message box and without restoring
                // the button text.
                string err = ex.Message;
            }
        }

        /// <summary>
        /// Runs only when the Remove button's text contains "Removing". After confirmation it
        /// deletes the current message from the scenario and its schedule rows, removes the grid
        /// row, then renumbers the remaining messages 1..n in the grid and in tables 49 and 50.
        /// </summary>
        private void HandleEventRemoveDUATADSBOnTextChanged(object sender, EventArgs e)
        {
            Button btnUpDate = ((Button)sender);
            try
            {
                if (btnUpDate.Text.ToString().Contains("Removing"))
                {
                    // If no grid row is current this throws, and the catch block restores the
                    // Remove label.
                    int rowIndex = tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index;

                    string resp = "Are you sure want to remove the message selected?";
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(resp, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Both deletes are keyed by the intruder control value and the MNumber
                        // shown in grid column 0 of the selected row, so they run before that row
                        // leaves the grid.
                        currentScenario.RemoveUATADSB("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMlatDUATADSB.dgdSquitter[0, rowIndex].Value.ToString(), eIType.DynamicTMTraffic);
                        currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMlatDUATADSB.dgdSquitter[0, rowIndex].Value.ToString());

                        tpgeMlatDUATADSB.dgdSquitter.Rows.RemoveAt(rowIndex);

                        // Each lookup uses the old MNumber still held in grid column 0, and the
                        // cell is only overwritten after both tables are updated. Updating the
                        // cell first would make the lookups miss. For example, removing message 2
                        // of 1, 2, 3 turns the row holding 3 into 2.
                        for (int i = 0; i < tpgeMlatDUATADSB.dgdSquitter.Rows.Count; i++)
                        {
                            DataRow[] dr = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMlatDUATADSB.dgdSquitter[0, i].Value);
                            if (dr.Length > 0)
                            {
                                // Only the first matching row of table 49 is renumbered, while
                                // every matching schedule row in table 50 is renumbered below.
                                dr[0].BeginEdit();
                                dr[0][1] = (short)(i + 1);
                                dr[0].EndEdit();
                            }

                            dr = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMlatDUATADSB.dgdSquitter[0, i].Value);
                            foreach (DataRow row in dr)
                            {
                                row.BeginEdit();
                                row[1] = (short)(i + 1);
                                row.EndEdit();
                            }
                            tpgeMlatDUATADSB.dgdSquitter[0, i].Value = ((short)(i + 1)).ToString();
                        }

                        // With no messages left, the message controls are disabled and the soft
                        // keys are re-evaluated.
                        if (tpgeMlatDUATADSB.dgdSquitter.Rows.Count <= 0)
                        {
                            tpgeMlatDUATADSB.SetEnableControls(false);
                            ThruCollectionForEnablingSoftKeys();
                        }
                        btnUpDate.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                    else
                    {
                        btnUpDate.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (System.Exception ex)
            {
                string err = ex.Message;
                btnUpDate.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }

        /// <summary>
        /// Rebuilds the selected message row when the payload combo changes. The combo's Tag is a
        /// comma list whose element 1 is a table index and element 2 a non-empty control label.
        /// ChangingRow being set skips the rebuild, as do no current row or no selected item.
        /// </summary>
        private void HandleEventDPayloadOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboPayload = ((ComboBox)sender);
            string[] mybtnTag = cboPayload.Tag.ToString().Split(',');
            int intTableIndex = Convert.ToInt16(mybtnTag[1]);
            string liveControl = mybtnTag[2]; // DataGridViewControl, PropertyControl, DataGridComboCell or PropertyComboCell
            if (intTableIndex >= 0 && liveControl.Length > 0 && !tpgeMlatDUATADSB.ChangingRow && (tpgeMlatDUATADSB.dgdSquitter.CurrentRow != null) && (cboPayload.SelectedItem != null))
            {
                this.Cursor = Cursors.WaitCursor;
                // Grid columns used here: 0 is MNumber, 3 the payload text (run through
                // GetBinFormat, then GetBytes), 6 the FEC text, 7 the GPS antenna axis. The combo
                // index is the payload code handed to OnChangingPayLoad.
                object[] MsgData = OnChangingPayLoad((short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, Convert.ToInt16(tpgeMlatDUATADSB.dgdSquitter[0, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()), currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboType.SelectedItem.ToString(), cboPayload.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex, Convert.ToByte(tpgeMlatDUATADSB.dgdSquitter[7, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()), mytools.GetBytes(mytools.GetBinFormat(tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString(), tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString().Length)), tpgeMlatDUATADSB.dgdSquitter[6, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString());
                // The rebuilt data replaces the current grid row in place.
                tpgeMlatDUATADSB.UpdateADSBMessage(MsgData, tpgeMlatDUATADSB.cboPayload.SelectedItem.ToString(), tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index);
                // The cursor goes back to the hand when touch controls are active, otherwise to
                // the default arrow; the same rule recurs throughout this file.
                this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
            }
        }

        private void HandleEventDUATADSBOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView UATADSBGrid = (DataGridView)sender;
        }

        private void HandleEventDUATADSBOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tpgeMlatDUATADSB != null)
            {
                // A double click on a message cell acts like a click on the frame-fields button.
                this.HandleOnClickOnButtonOptionEvent(tpgeMlatDUATADSB.cmdFrameFields, new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the current message when the GPS antenna axis changes, using the same Tag guard
        /// as the payload combo but without the null checks on the current row and selection.
        /// </summary>
        private void HandleEventDUATGPSAntennaAxisOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numEdit = ((NumericEdit)sender);
            string[] mybtnTag = numEdit.Tag.ToString().Split(',');
            int intTableIndex = Convert.ToInt16(mybtnTag[1]);
            string liveControl = mybtnTag[2]; // DataGridViewControl, PropertyControl

            if (intTableIndex >= 0 && liveControl.Length > 0 && !tpgeMlatDUATADSB.ChangingRow)
            {
                // The new value is pushed to the bound data and accepted before the rebuild, so
                // the data set already holds it.
                numEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                this.Cursor = Cursors.WaitCursor;
                // Here the payload code comes from the text in grid column 2 via GetUATPLCode
                // rather than the combo index, and the axis is the numeric value cast to byte,
                // which drops any fraction.
                object[] MsgData = OnChangingPayLoad((short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, Convert.ToInt16(tpgeMlatDUATADSB.dgdSquitter[0, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()), currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboType.SelectedItem.ToString(), mytools.GetUATPLCode(tpgeMlatDUATADSB.dgdSquitter[2, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()), tcasIntruder.cboAGState.SelectedIndex, (byte)numEdit.Value, mytools.GetBytes(mytools.GetBinFormat(tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString(), tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString().Length)), tpgeMlatDUATADSB.dgdSquitter[6, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString());
                tpgeMlatDUATADSB.UpdateADSBMessage(MsgData, tpgeMlatDUATADSB.cboPayload.SelectedItem.ToString(), tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index);
                this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
            }
        }

        // Add Dyanmic ADSB to scheduling table
        private void AddDUATADSBScheduleScenarioTable(int inumber, short mnumber, bool enable, double rate, double starttime, double stoptime, short ninterval, double power)
        {
            // Table 50 columns are 0 INumber, 1 MNumber, 2 NInterval, 3 start, 4 stop, 5 enable, 6
            // rate, 7 power. The parameter order differs from this column order, so callers must
            // match by name.
            int iTable = 50;
            DataRow dRow = currentScenario.dataSetScenario.Tables[iTable].NewRow();
            dRow[0] = inumber;
            dRow[1] = mnumber;
            dRow[2] = ninterval;
            dRow[3] = starttime;
            dRow[4] = stoptime;
            dRow[5] = enable;
            dRow[6] = rate;
            dRow[7] = power;
            currentScenario.dataSetScenario.Tables[iTable].Rows.Add(dRow);
        }

        /// <summary>
        /// Replaces the stored schedule of the current message with the schedule grid's contents:
        /// all its table 50 rows are deleted, then one row is added per grid row. Unparsable cells
        /// fall back to defaults instead of failing.
        /// </summary>
        private void UpdateIntruderDUATADSBSchedule()
        {
            int iTable = 50;
            DataRow dRow = null;
            short conversion = 0;
            double conversiondbl = 0;
            this.Cursor = Cursors.WaitCursor;
            short inumberd = currentScenario.GetINumber(eIType.DynamicTMTraffic, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
            // The MNumber comes from column 12 of row 0 of the schedule page's data set; the same
            // value is written to each new row.
            currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + inumberd.ToString() + " AND MNumber = " + tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString());
            for (int i = 0; i < tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count; i++)
            {
                dRow = currentScenario.dataSetScenario.Tables[iTable].NewRow();
                dRow[0] = (int)inumberd;
                dRow[1] = (Int16.TryParse(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString(), out conversion) ? conversion : (Int16)0);
                dRow[2] = (Int16.TryParse(tpgeMLatDUATADSBSchedule.dgdSchedule[0, i].Value.ToString(), out conversion) ? conversion : (Int16)0);
                // Numbers are parsed with the invariant culture, so "1,000.5" reads as 1000.5. An
                // unreadable start becomes 0.0 and an unreadable stop becomes the scenario run
                // time.
                dRow[3] = (Double.TryParse(tpgeMLatDUATADSBSchedule.dgdSchedule[1, i].Value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out conversiondbl) ? conversiondbl : 0.0);
                dRow[4] = (Double.TryParse(tpgeMLatDUATADSBSchedule.dgdSchedule[2, i].Value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out conversiondbl) ? conversiondbl : mytools.ScenarioRunTimeDuration);
                // Enabled is true only when the cell text contains "yes" in any letter case.
                dRow[5] = ((tpgeMLatDUATADSBSchedule.dgdSchedule[3, i].Value.ToString().ToUpper().Contains("YES")) ? true : false);
                // Grid column 5 holds the rate (default 0.5) and grid column 4 the power (default
                // -50.0), stored in table columns 6 and 7 in that swapped order. For example a
                // grid row "1", "0.0", "30.0", "Yes", "-40", "2.0" is stored as NInterval 1, start
                // 0.0, stop 30.0, enabled, rate 2.0, power -40.0.
                dRow[6] = (Double.TryParse(tpgeMLatDUATADSBSchedule.dgdSchedule[5, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out conversiondbl) ? conversiondbl : 0.5);
                dRow[7] = (Double.TryParse(tpgeMLatDUATADSBSchedule.dgdSchedule[4, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out conversiondbl) ? conversiondbl : -50.0);
                currentScenario.dataSetScenario.Tables[iTable].Rows.Add(dRow);
            }
            this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Loads the stored schedule rows of one message into the schedule grid, ordered by
        /// NInterval, and loads the first row's values into the edit controls. The starttime and
        /// stoptime parameters are not read.
        /// </summary>
        private void PopulateDUATADSBSCheduleTable(int inumber, short mnumber, double starttime, double stoptime)
        {
            int i = 0;
            double power = 0.0;
            // One string array is filled and handed to Rows.Add once per record, and every element
            // is reassigned before each add.
            string[] Row = new string[tpgeMLatDUATADSBSchedule.dgdSchedule.Columns.Count];
            DataRow[] drows = null;
            this.Cursor = Cursors.WaitCursor;
            drows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + inumber.ToString() + " AND MNumber = " + mnumber.ToString(), "NInterval ASC"); // returns a datarow
            // Clear Rows
            tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Clear();
            for (int j = 0; j < drows.Length; j++)
            {
                Row[0] = Convert.ToString((Int16)drows[j][2]);
                Row[1] = ((Double)drows[j][3]).ToString("F1", CultureInfo.InvariantCulture);
                Row[2] = ((Double)drows[j][4]).ToString("F1", CultureInfo.InvariantCulture);
                // The stored enable value is shown as "Yes" when its text contains TRUE, otherwise
                // "No".
                if (Convert.ToString(drows[j][5]).ToUpper().Contains("TRUE"))
                {
                    Row[3] = "Yes";
                }
                else
                {
                    Row[3] = "No";
                }

                // The stored power is passed to GetCorrectPower together with columns 11 and 10 of
                // the schedule page's data row; unparsable power becomes -20.0. It is shown with
                // two decimals when the current processor's Ready25ByEProcessor flag is set,
                // otherwise with none.
                Row[4] = mytools.GetCorrectPower(Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][11]), Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][10]), (double.TryParse(drows[j][7].ToString(), out power) ? power : -20.0)).ToString(Ready25ByEProcessor[(int)WhichEProcessor] ? "F2" : "F0", CultureInfo.InvariantCulture);


                // Column 5 of each row shows the stored rate, e.g. a rate of 2 appears as "2.0".
                Row[5] = Convert.ToDouble(drows[j][6]).ToString("F1", CultureInfo.InvariantCulture);
                tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Add(Row);
            }
            // i stays 0, so the edit controls take the values of the first row in NInterval order.
            if (drows.Length > 0)
            {
                tpgeMLatDUATADSBSchedule.chkEnable.Checked = Convert.ToBoolean(drows[i][5]); ;
                tpgeMLatDUATADSBSchedule.numStart.Value = Convert.ToDouble(drows[i][3].ToString());
                tpgeMLatDUATADSBSchedule.numStop.Value = Convert.ToDouble(drows[i][4].ToString());
                tpgeMLatDUATADSBSchedule.numRate.Value = Convert.ToDouble(drows[i][6].ToString());
                tpgeMLatDUATADSBSchedule.numPowerSquitter.Value = Convert.ToDouble(drows[i][7].ToString());
            }

            tpgeMLatDUATADSBSchedule.dgdSchedule.ClearSelection();
            if (tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 0)
            {
                tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[i].Selected = true;
                // Making column 3 of that row current keeps the grid and the controls showing the
                // same schedule.
                tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentCell = tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[i].Cells[3];
            }
            tpgeMLatDUATADSBSchedule.SetEnableControls(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 0, tcasIntruder.cboType.SelectedItem.ToString(), false, false, true);
            this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Appends a schedule row to the grid only; table 50 is untouched until
        /// UpdateIntruderDUATADSBSchedule runs. A new row starts 0.1 after the previous row's stop
        /// and stops at the limit in column 6 of the schedule page's data row. For example a last
        /// stop of 30.0 under a limit of 60.0 gives a start of 30.1.
        /// </summary>
        private void AddDUATADSBScheduleDataGrid(double power)
        {
            int index = -1;
            short mnumber = 1;
            double starttime = 0.0;
            string[] Row = new string[tpgeMLatDUATADSBSchedule.dgdSchedule.Columns.Count];
            int inumber = currentScenario.GetINumber(eIType.DynamicTMTraffic, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
            if (tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 0)
            {
                // When the last row already stops at or past the limit, nothing is added and the
                // user is told to fix that stop time.
                if (Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) < Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()))
                {
                    starttime = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) + 0.1;
                }
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the last schedule added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // Grid column 0 is the interval number, which PopulateDUATADSBSCheduleTable fills
                // from NInterval; a new row gets count + 1.
                mnumber = (short)(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count + 1);
                // A later row copies its rate from the first row; the first row of an empty grid
                // starts at column 5 of the schedule page's data row with rate 1.0.
                Row[5] = tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[0].Cells[5].Value.ToString();
            }
            else
            {
                starttime = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][5].ToString());
                Row[5] = "1.0";
            }
            Row[0] = mnumber.ToString();
            Row[1] = starttime.ToString("F1", CultureInfo.InvariantCulture);
            Row[2] = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()).ToString("F1", CultureInfo.InvariantCulture);
            Row[3] = "Yes";
            Row[4] = power.ToString(CultureInfo.InvariantCulture);
            index = tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Add(Row);
            tpgeMLatDUATADSBSchedule.dgdSchedule.ClearSelection();
            if (tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 0 && index != -1)
            {
                tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[index].Selected = true;
                tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentCell = tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[index].Cells[3];
                tpgeMLatDUATADSBSchedule.chkEnable.Checked = true;
                tpgeMLatDUATADSBSchedule.numStart.Value = starttime;
                tpgeMLatDUATADSBSchedule.numStop.Value = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString());
                tpgeMLatDUATADSBSchedule.numRate.Value = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows[index].Cells[5].Value, CultureInfo.InvariantCulture);
                tpgeMLatDUATADSBSchedule.numPowerSquitter.Value = power;
            }
        }

        /// <summary>
        /// Runs only when the Add button's text contains "Adding". It appends a grid schedule row
        /// using the intruder's squitter power, enables the schedule controls and resets the label.
        /// On an exception the label and cursor are restored as well.
        /// </summary>
        private void HandleEventDUATADSBSchedAddOnTextChanged(object sender, EventArgs e)
        {
            Button btnUpDate = ((Button)sender);
            try
            {
                if (btnUpDate.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    AddDUATADSBScheduleDataGrid(tcasIntruder.numPowerSquitter.Value);
                    tpgeMLatDUATADSBSchedule.SetEnableControls(true, tcasIntruder.cboType.SelectedItem.ToString(), false, false, true);
                    ThruCollectionForEnablingSoftKeys();
                    this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    btnUpDate.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (System.Exception ex)
            {
                string err = ex.Message;
                btnUpDate.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
            }
        }

        /// <summary>
        /// Runs only when the Remove button's text contains "Removing". After confirmation it
        /// removes the current grid row and renumbers column 0 as 1..n. Table 50 changes only when
        /// UpdateIntruderDUATADSBSchedule rebuilds it from the grid.
        /// </summary>
        private void HandleEventDUATADSBSchedRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button btnUpDate = ((Button)sender);
            try
            {
                if (btnUpDate.Text.ToString().Contains("Removing"))
                {
                    int rowIndex = tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index;

                    string resp = "Are you sure want to remove the schedule selected?";
                    DialogResult dialogResult;
                    dialogResult = MessageBox.Show(resp, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.RemoveAt(rowIndex);
                        for (int i = 0; i < tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count; i++)
                        {
                            tpgeMLatDUATADSBSchedule.dgdSchedule[0, i].Value = ((short)(i + 1)).ToString();
                        }
                        btnUpDate.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // Controls stay enabled only while rows remain; the type argument here is
                        // the literal "Dynamic" rather than the intruder type combo.
                        tpgeMLatDUATADSBSchedule.SetEnableControls(tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 0, "Dynamic", false, false, true);
                        ThruCollectionForEnablingSoftKeys();
                    }
                    else
                    {
                        btnUpDate.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (System.Exception ex)
            {
                string err = ex.Message;
                btnUpDate.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }

        /// <summary>
        /// Writes the checkbox state to its bound data and accepts the change. It uses the same Tag
        /// guard as the other editors, and does nothing while the schedule page has ChangingRow
        /// set.
        /// </summary>
        private void HandleEventDUATADSBSchedEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkEnable = ((CheckBox)sender);
            string[] mybtnTag = chkEnable.Tag.ToString().Split(',');
            int intTableIndex = Convert.ToInt16(mybtnTag[1]);
            string liveControl = mybtnTag[2]; // DataGridViewControl, PropertyControl
            if (intTableIndex >= 0 && liveControl.Length > 0 && !tpgeMLatDUATADSBSchedule.ChangingRow)
            {
                chkEnable.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        #endregion
    }
}
