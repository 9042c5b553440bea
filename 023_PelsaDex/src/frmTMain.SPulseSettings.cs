/*
 * Keeps the transmitter pulse settings page of the main form in step with the scenario data and
 * sends pulse timing to the kernel. Each control handler splits its sender's Tag on commas, writes
 * the control's bound value into currentDataSet, commits it with AcceptChanges and hands the value
 * to a currentScenario update method with a fixed numeric code, the selected transmitter index and
 * a position. Picking another transmitter reloads the displayed table through
 * RefreshSATCRBSControls, and a reset button reinitializes the tables when its text becomes
 * "Resetting". CalculateSStartStopPulsePosition merges base positions from the MLAT dataset with
 * the scenario's deltas into twenty start, stop and flag values and sends them six times. The
 * handlers share the tcasSATCRBSPulse page, currentScenario and currentDataSet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ServiceModel;
using System.Collections.Generic;   // added to support List

using TPGEUtilities;
using AlvaLor;
using SYTATIX;
using TPGEFruitPower;
using TPGEExportData;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace PelsaDex
{
	public partial class frmTMain : Form
	{
        #region private event handlers for Mode S Half Pulse settings
        /// <summary>
        /// Handles a change of the reply value. The Tag must hold at least three comma-separated
        /// fields: field 1 must parse as a 16-bit integer, or Convert.ToInt16 throws, and fewer
        /// than three fields makes the indexing throw. Field 0 is not read here because the
        /// position sent is fixed at 1.
        /// </summary>
        private void HandleEventSPulseReplyOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ns = (NumericEdit)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            // A negative tag number or an empty third field turns the event into a no-op, so such
            // controls never write to the dataset or the scenario.
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                // Changes raised while LoadingPulsePage is true are neither written back nor sent
                // to the scenario.
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    // The control value is pushed into the bound data source first, so that
                    // AcceptChanges on the next line commits the new value rather than the old
                    // one.
                    ns.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // Code 18 at position 1 is paired with the transmitter currently selected in
                    // cboTxID, not with any index taken from the Tag.
                    currentScenario.UpdatePulseData(18, tcasSATCRBSPulse.cboTxID.SelectedIndex, 1, ns.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Handles a change of the rise/fall selection, using the same Tag rules and loading guard
        /// as the numeric handlers.
        /// </summary>
        private void HandleEventSPRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ns = (ComboBox)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // The same selected text goes to two records, codes 18 and 19, both at
                    // position 2, so the two stay in agreement.
                    currentScenario.UpdatePulseData(18, tcasSATCRBSPulse.cboTxID.SelectedIndex, 2, ns.SelectedItem.ToString());
                    currentScenario.UpdatePulseData(19, tcasSATCRBSPulse.cboTxID.SelectedIndex, 2, ns.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Reloads the display for one transmitter ID by fetching its pulse, width delta, position
        /// delta, amplitude delta and enable rows and passing the item arrays of the first row of
        /// each to UpdateDisplayTable.
        /// </summary>
        private void RefreshSATCRBSControls(string stxid)
        {
            DataRow[] dr0 = currentScenario.GetATCRBSPulse(stxid);
            DataRow[] dr1 = currentScenario.GetATCRBSPulseDeltaWidth(stxid);
            DataRow[] dr2 = currentScenario.GetATCRBSPulseDeltaPosition(stxid);
            DataRow[] dr3 = currentScenario.GetATCRBSPulseDeltaAmplitude(stxid);
            DataRow[] dr4 = currentScenario.GetATCRBSPulseEnable(stxid);
            // Only row 0 of each result is used; if any lookup returns no rows, the indexing
            // throws and the display is not updated.
            tcasSATCRBSPulse.UpdateDisplayTable(dr0[0].ItemArray, dr1[0].ItemArray, dr2[0].ItemArray, dr3[0].ItemArray, dr4[0].ItemArray);
        }

        /// <summary>
        /// Handles selection of a different transmitter ID: after storing the choice it reloads the
        /// pulse table for that ID and then updates the soft keys.
        /// </summary>
        private void HandleEventSPulseTxIDOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ns = (ComboBox)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // The refresh uses the selected item text as the transmitter ID, while the
                    // other handlers use cboTxID.SelectedIndex.
                    RefreshSATCRBSControls(ns.SelectedItem.ToString());
                    // Soft key enabling is run after the table has been reloaded, so it sees the
                    // new transmitter's data.
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        /// <summary>
        /// Handles a change of one pulse width. Unlike the reply handler, field 0 of the Tag is
        /// parsed as the pulse position, so it too must be numeric or Convert.ToInt16 throws before
        /// the guard is checked.
        /// </summary>
        private void HandleEventSGPulseWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ns = (NumericEdit)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            int ipos = Convert.ToInt16(tmpStrings[0]);
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // Code 20 carries the width; the sender cast here is the same object as ns, so
                    // the value matches the one just written back.
                    currentScenario.UpdatePulseWidthData(20, tcasSATCRBSPulse.cboTxID.SelectedIndex, ipos, ((NumericEdit)sender).Value.ToString());
                }
            }
        }

        /// <summary>
        /// Handles a change of one pulse position; the Tag layout and the write, commit and send
        /// order are the same as in the width handler.
        /// </summary>
        private void HandleEventSPulsePosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ns = (NumericEdit)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            int ipos = Convert.ToInt16(tmpStrings[0]);
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Code 21 carries the position value for the pulse slot given by Tag field 0.
                    currentScenario.UpdatePulsePosData(21, tcasSATCRBSPulse.cboTxID.SelectedIndex, ipos, ((NumericEdit)sender).Value.ToString());
                }
            }
        }

        /// <summary>
        /// Handles a change of one pulse amplitude, following the same Tag rules as the width and
        /// position handlers.
        /// </summary>
        private void HandleEventSPulsePwrOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ns = (NumericEdit)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            int ipos = Convert.ToInt16(tmpStrings[0]);
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Code 22 carries the amplitude value for the pulse slot given by Tag field 0.
                    currentScenario.UpdatePulsePwrData(22, tcasSATCRBSPulse.cboTxID.SelectedIndex, ipos, ((NumericEdit)sender).Value.ToString());
                }
            }
        }

        /// <summary>
        /// Handles a pulse on/off checkbox; it writes the Checked binding instead of Value but
        /// otherwise keeps the same Tag and loading rules.
        /// </summary>
        private void HandleEventSPulseOnOffOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox ns = (CheckBox)sender;
            string[] tmpStrings = ns.Tag.ToString().Split(',');
            int itag = Convert.ToInt16(tmpStrings[1]);
            string tmpstr = tmpStrings[2];
            int ipos = Convert.ToInt16(tmpStrings[0]);
            if ((itag >= 0) && (tmpstr.Length > 0))
            {
                if (tcasSATCRBSPulse.LoadingPulsePage == false)
                {
                    ns.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Code 23 carries the state as the text of bool.ToString, "True" or "False".
                    currentScenario.UpdatePulseEnableData(23, tcasSATCRBSPulse.cboTxID.SelectedIndex, ipos, ((CheckBox)sender).Checked.ToString());
                }
            }
        }

        /// <summary>
        /// Builds start, stop and flag arrays for twenty pulses, sixteen from the ATCRBS tables and
        /// four from the Mode S tables, and sends them to the kernel with sequence numbers 0 to 5.
        /// </summary>
        private void CalculateSStartStopPulsePosition()
        {
            // The transmitter ID is read before the try block, so an empty LowPowerGenerators list
            // throws out of this method instead of reaching the catch.
            string stxid = mytools.LowPowerGenerators[0];
            try
            {
                // With no current scenario nothing is computed and nothing is sent.
                if (currentScenario != null)
                {
                    DataRow[] xdr0 = currentScenario.GetATCRBSPulse(stxid);
                    DataRow[] xdr1 = currentScenario.GetATCRBSPulseDeltaWidth(stxid);
                    DataRow[] xdr2 = currentScenario.GetATCRBSPulseDeltaPosition(stxid);
                    DataRow[] xdr3 = currentScenario.GetATCRBSPulseDeltaAmplitude(stxid);
                    DataRow[] xdr4 = currentScenario.GetATCRBSPulseEnable(stxid);

                    DataRow[] ydr0 = currentScenario.GetModeSPulse(stxid);
                    DataRow[] ydr1 = currentScenario.GetModeSPulseDeltaWidth(stxid);
                    DataRow[] ydr2 = currentScenario.GetModeSPulseDeltaPosition(stxid);
                    DataRow[] ydr3 = currentScenario.GetModeSPulseDeltaAmplitude(stxid);
                    DataRow[] ydr4 = currentScenario.GetModeSPulseEnable(stxid);

                    // Slots 0 to 15 hold the ATCRBS pulses and slots 16 to 19 the Mode S pulses;
                    // all three arrays use the same slot order.
                    short[] _spos = new short[20];
                    short[] _swidth = new short[20];
                    // Bit 0        Pulse On/Off.  1=ON, 0=OFF
                    // Bit 1        amplitude changed from nominal
                    short[] _amp = new short[20];
                    // The extra width is 0 when exactly one pulse is enabled or the pulse field of
                    // the first row contains "-450"; otherwise it is 14 for ATCRBS and 16 for Mode
                    // S.
                    bool tmpbool = (xdr0[0].ItemArray[1].ToString()).Contains("-450");
                    // For example, with three ATCRBS pulses enabled and no "-450" in the pulse
                    // field, shrift1 is 14 and every ATCRBS stop value is 14 higher.
                    short shrift1 = (QuantityOfPulseOn(xdr4[0].ItemArray) == 1 || tmpbool) ? (short)0 : (short)14;

                    tmpbool = (ydr0[0].ItemArray[1].ToString()).Contains("-450");
                    short shrift2 = (QuantityOfPulseOn(ydr4[0].ItemArray) == 1 || tmpbool) ? (short)0 : (short)16;
                    // Each start is the base value from the even columns of MLAT table 8 plus the
                    // position delta divided by 25 with integer division. A base of "100" and a
                    // delta of "60" give 100 + 2 = 102; a delta of -60 gives -2, because the
                    // division truncates toward zero.
                    _spos[0] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][0].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[1].ToString()) / 25));
                    _spos[1] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][2].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[2].ToString()) / 25));
                    _spos[2] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][4].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[3].ToString()) / 25));
                    _spos[3] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][6].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[4].ToString()) / 25));
                    _spos[4] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][8].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[5].ToString()) / 25));
                    _spos[5] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][10].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[6].ToString()) / 25));
                    _spos[6] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][12].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[7].ToString()) / 25));
                    _spos[7] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][14].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[8].ToString()) / 25));
                    _spos[8] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][16].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[9].ToString()) / 25));
                    _spos[9] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][18].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[10].ToString()) / 25));
                    _spos[10] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][20].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[11].ToString()) / 25));
                    _spos[11] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][22].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[12].ToString()) / 25));
                    _spos[12] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][24].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[13].ToString()) / 25));
                    _spos[13] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][26].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[14].ToString()) / 25));
                    _spos[14] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][28].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[15].ToString()) / 25));
                    _spos[15] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[8]).Rows[0][30].ToString()) + (Convert.ToInt16(xdr2[0].ItemArray[16].ToString()) / 25));
                    // The four Mode S starts take their bases from the even columns 0 to 6 of MLAT
                    // table 9 and their deltas from the Mode S position row.
                    _spos[16] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[9]).Rows[0][0].ToString()) + (Convert.ToInt16(ydr2[0].ItemArray[1].ToString()) / 25));
                    _spos[17] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[9]).Rows[0][2].ToString()) + (Convert.ToInt16(ydr2[0].ItemArray[2].ToString()) / 25));
                    _spos[18] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[9]).Rows[0][4].ToString()) + (Convert.ToInt16(ydr2[0].ItemArray[3].ToString()) / 25));
                    _spos[19] = (short)(Convert.ToInt16((tpgemlat.datasetMLAT.Tables[9]).Rows[0][6].ToString()) + (Convert.ToInt16(ydr2[0].ItemArray[4].ToString()) / 25));

                    // Each stop is the start plus the width delta divided by 25 plus the shift. A
                    // start of 102, a width delta of "75" and shrift1 of 14 give 102 + 3 + 14 =
                    // 119.
                    _swidth[0] = (short)(_spos[0] + ((Convert.ToInt16(xdr1[0].ItemArray[1].ToString()) / 25) + shrift1));
                    _swidth[1] = (short)(_spos[1] + ((Convert.ToInt16(xdr1[0].ItemArray[2].ToString()) / 25) + shrift1));
                    _swidth[2] = (short)(_spos[2] + ((Convert.ToInt16(xdr1[0].ItemArray[3].ToString()) / 25) + shrift1));
                    _swidth[3] = (short)(_spos[3] + ((Convert.ToInt16(xdr1[0].ItemArray[4].ToString()) / 25) + shrift1));
                    _swidth[4] = (short)(_spos[4] + ((Convert.ToInt16(xdr1[0].ItemArray[5].ToString()) / 25) + shrift1));
                    _swidth[5] = (short)(_spos[5] + ((Convert.ToInt16(xdr1[0].ItemArray[6].ToString()) / 25) + shrift1));
                    _swidth[6] = (short)(_spos[6] + ((Convert.ToInt16(xdr1[0].ItemArray[7].ToString()) / 25) + shrift1));
                    _swidth[7] = (short)(_spos[7] + ((Convert.ToInt16(xdr1[0].ItemArray[8].ToString()) / 25) + shrift1));
                    _swidth[8] = (short)(_spos[8] + ((Convert.ToInt16(xdr1[0].ItemArray[9].ToString()) / 25) + shrift1));
                    _swidth[9] = (short)(_spos[9] + ((Convert.ToInt16(xdr1[0].ItemArray[10].ToString()) / 25) + shrift1));
                    _swidth[10] = (short)(_spos[10] + ((Convert.ToInt16(xdr1[0].ItemArray[11].ToString()) / 25) + shrift1));
                    _swidth[11] = (short)(_spos[11] + ((Convert.ToInt16(xdr1[0].ItemArray[12].ToString()) / 25) + shrift1));
                    _swidth[12] = (short)(_spos[12] + ((Convert.ToInt16(xdr1[0].ItemArray[13].ToString()) / 25) + shrift1));
                    _swidth[13] = (short)(_spos[13] + ((Convert.ToInt16(xdr1[0].ItemArray[14].ToString()) / 25) + shrift1));
                    _swidth[14] = (short)(_spos[14] + ((Convert.ToInt16(xdr1[0].ItemArray[15].ToString()) / 25) + shrift1));
                    _swidth[15] = (short)(_spos[15] + ((Convert.ToInt16(xdr1[0].ItemArray[16].ToString()) / 25) + shrift1));
                    _swidth[16] = (short)(_spos[16] + ((Convert.ToInt16(ydr1[0].ItemArray[1].ToString()) / 25) + shrift2));
                    _swidth[17] = (short)(_spos[17] + ((Convert.ToInt16(ydr1[0].ItemArray[2].ToString()) / 25) + shrift2));
                    _swidth[18] = (short)(_spos[18] + ((Convert.ToInt16(ydr1[0].ItemArray[3].ToString()) / 25) + shrift2));
                    _swidth[19] = (short)(_spos[19] + ((Convert.ToInt16(ydr1[0].ItemArray[4].ToString()) / 25) + shrift2));

                    // An amplitude delta of "3" with the pulse enabled gives (1 << 1) | 1 = 3; a
                    // delta of "0" with the pulse disabled gives 0. The enable field must parse
                    // with Convert.ToBoolean, such as "True" or "False".
                    _amp[0] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[1].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[1].ToString()))) ? 1 : 0));
                    _amp[1] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[2].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[2].ToString()))) ? 1 : 0));
                    _amp[2] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[3].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[3].ToString()))) ? 1 : 0));
                    _amp[3] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[4].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[4].ToString()))) ? 1 : 0));
                    _amp[4] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[5].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[5].ToString()))) ? 1 : 0));
                    _amp[5] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[6].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[6].ToString()))) ? 1 : 0));
                    _amp[6] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[7].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[7].ToString()))) ? 1 : 0));
                    _amp[7] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[8].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[8].ToString()))) ? 1 : 0));
                    _amp[8] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[9].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[9].ToString()))) ? 1 : 0));
                    _amp[9] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[10].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[10].ToString()))) ? 1 : 0));
                    _amp[10] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[11].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[11].ToString()))) ? 1 : 0));
                    _amp[11] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[12].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[12].ToString()))) ? 1 : 0));
                    _amp[12] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[13].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[13].ToString()))) ? 1 : 0));
                    _amp[13] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[14].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[14].ToString()))) ? 1 : 0));
                    _amp[14] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[15].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[15].ToString()))) ? 1 : 0));
                    _amp[15] = (short)((((Convert.ToInt16((xdr3[0].ItemArray[16].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((xdr4[0].ItemArray[16].ToString()))) ? 1 : 0));
                    _amp[16] = (short)((((Convert.ToInt16((ydr3[0].ItemArray[1].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((ydr4[0].ItemArray[1].ToString()))) ? 1 : 0));
                    _amp[17] = (short)((((Convert.ToInt16((ydr3[0].ItemArray[2].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((ydr4[0].ItemArray[2].ToString()))) ? 1 : 0));
                    _amp[18] = (short)((((Convert.ToInt16((ydr3[0].ItemArray[3].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((ydr4[0].ItemArray[3].ToString()))) ? 1 : 0));
                    _amp[19] = (short)((((Convert.ToInt16((ydr3[0].ItemArray[4].ToString())) == 0) ? 0 : 1) << 1) | ((Convert.ToBoolean((ydr4[0].ItemArray[4].ToString()))) ? 1 : 0));

                    // The same three arrays are sent six times, once for each sequence number 0 to
                    // 5, in ascending order.
                    FromUIToKernel.Scenario_PulseSequence(0, _spos, _swidth, _amp);

                    // Every send is followed by mytools.ElapsedTime(50) before the next sequence
                    // number is sent.
                    mytools.ElapsedTime(50);

                    FromUIToKernel.Scenario_PulseSequence(1, _spos, _swidth, _amp);

                    mytools.ElapsedTime(50);

                    FromUIToKernel.Scenario_PulseSequence(2, _spos, _swidth, _amp);

                    mytools.ElapsedTime(50);

                    FromUIToKernel.Scenario_PulseSequence(3, _spos, _swidth, _amp);

                    mytools.ElapsedTime(50);

                    FromUIToKernel.Scenario_PulseSequence(4, _spos, _swidth, _amp);

                    mytools.ElapsedTime(50);

                    FromUIToKernel.Scenario_PulseSequence(5, _spos, _swidth, _amp);

                    mytools.ElapsedTime(50);
                }
            }
            catch (Exception ee)
            {
                // Any parse or index failure above lands here, so the remaining sends are skipped
                // and the error is not rethrown.
                string ss = ee.Message;
            }

        }

        /// <summary>
        /// Reacts to text changes on the reset button: a text containing "Resetting" reinitializes
        /// the ATCRBS pulse tables of the selected transmitter and reloads the display.
        /// </summary>
        private void HandleEventSPulseInfoResetOnTextChanged(object sender, EventArgs e)
        {
            Button selectedButton = (Button)sender;
            try
            {
                // Only text containing "Resetting" triggers the work; every other text change is
                // ignored.
                if ((selectedButton.Text.ToString()).Contains("Resetting".ToString()))
                {
                    if (currentScenario != null)
                    {
                        // Tables are reinitialized by transmitter index, then the display is
                        // reloaded by the selected item text, so both must refer to the same entry
                        // of cboTxID.
                        currentScenario.InitializeATCRBSPulseInfoTables(tcasSATCRBSPulse.cboTxID.SelectedIndex);
                        RefreshSATCRBSControls(tcasSATCRBSPulse.cboTxID.SelectedItem.ToString());
                    }
                    // Setting the text raises this handler again, but "Reset" does not contain
                    // "Resetting", so the second call does nothing and the handler cannot loop.
                    selectedButton.Text = "Reset".ToString();
                    // Column 59 of the first row of table 0 is set to the same text as the button,
                    // so the dataset shows the reset as finished.
                    currentDataSet.Tables[0].Rows[0][59] = "Reset";
                }
            }
            catch (Exception emsg)
            {
                string sstr = emsg.Message;
                // On failure the button and column 59 are still returned to "Reset", so the reset
                // state does not stay at "Resetting".
                selectedButton.Text = "Reset".ToString();
                currentDataSet.Tables[0].Rows[0][59] = "Reset";
            }
        }
        #endregion

	}
}
