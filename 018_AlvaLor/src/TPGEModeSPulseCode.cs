/*
 * Drives the Mode S pulse panel at run time. InitializeControls fills the Tx channel list from the
 * release number and shows or hides controls by scenario type. UpdateDisplayTable loads caller
 * values into the Display row that the controls are bound to. The Display, Visible and Enable
 * tables of dataSetModeSPulse are the shared state, and every access goes through Rows[0], so each
 * table needs a row before these methods run. Control events are relayed to the public events only
 * when those events have subscribers, and InitializeControls should run first because the Tx
 * channel handler reads the scenario type it stores.
 */
using System;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGEModeSPulse : System.Windows.Forms.UserControl
    {
        //
        // Fields
        //

        #region "Fields" 

        public bool LoadingPulsePage = false;
        /// <summary>
        /// Set by the Tx channel handler to SEEK_TO_ONE when the new selection differs from the
        /// stored TxId, and to SEEKED_TO_ONE when it matches.
        /// </summary>
        public eActionEvent actionEvent;
        

        /// <summary>
        /// Supplies the old and new release channel lists, plus the LowPowerGenerators list that
        /// the Tx channel handler checks.
        /// </summary>
        private TPGEUtilities.TPGEUtility myTools = new TPGEUtility();

        #endregion

        public void InitializeControls(byte txreleasenumber,eScenarioType sceType)
        {
            this.stype = sceType;
            // Release 0 loads the old list, and 1 to 9, 20, 21, 50 to 55, 80 and 85 load the new
            // list. Any other number leaves the combo items and TxId untouched. Each loading case
            // also writes the list's first channel into TxId, so the bound combo starts on an item
            // it holds.
            switch (txreleasenumber)
            {
                case 0:
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsOldRelease);
                    dataSetModeSPulse.Tables["Display"].Rows[0]["TxId"] = myTools.TxChannelsOldRelease[0];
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
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsNewRelease);
                    dataSetModeSPulse.Tables["Display"].Rows[0]["TxId"] = myTools.TxChannelsNewRelease[0];
                    break;

                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 80:
                case 85:
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsNewRelease);
                    dataSetModeSPulse.Tables["Display"].Rows[0]["TxId"] = myTools.TxChannelsNewRelease[0];
                    break;
                default:
                    break;
            }

            // Each case writes the Enable flags and then sets visibility. ADVANCED does not touch
            // the delta amplitude label or the power edits, so those keep whatever visibility an
            // earlier PLATFORM call left.
            switch (this.stype)
            {
                case eScenarioType.ADVANCED:
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["RiseFall"] = true;
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["Generator"] = true;
                    lblTxID.Visible = true;
                    cboTxID.Visible = true;
                    lblRiseFall.Visible = true;
                    cboRiseFall.Visible = true;
                    lblRiseFallNSecs.Visible = true;
                    break;
                case eScenarioType.PLATFORM:
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["RiseFall"] = false;
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["Generator"] = false;
                    lblTxID.Visible = false;
                    cboTxID.Visible = false;
                    lblRiseFall.Visible = false;
                    cboRiseFall.Visible = false;
                    lblRiseFallNSecs.Visible = false;
                    lblDeltaAmplitude.Visible = false;
                    // Hiding each power edit raises numPwr_VisibleChanged, which writes the new
                    // state into Visible.DeltaAmplitude.
                    numP1Pwr.Visible = false;
                    numP2Pwr.Visible = false;
                    numP3Pwr.Visible = false;
                    numP4Pwr.Visible = false;
                    break;

                default:
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["RiseFall"] = false;
                    dataSetModeSPulse.Tables["Enable"].Rows[0]["Generator"] = false;
                    lblTxID.Visible = false;
                    cboTxID.Visible = false;
                    lblRiseFall.Visible = false;
                    cboRiseFall.Visible = false;
                    lblRiseFallNSecs.Visible = false;
                    // If the index was not already 0, this raises SelectedIndexChanged, so
                    // cboTxID_SelectedIndexChanged runs here whenever it has a subscriber.
                    cboTxID.SelectedIndex = 0;                                        
                    break;
            }
        }
        /// <summary>
        /// Holds the scenario passed to InitializeControls; until that call it is the enum's
        /// default value.
        /// </summary>
        private eScenarioType stype;
        /// <summary>
        /// Index 0 of every array is skipped, and elements 1 to 4 map to pulses P1 to P4. So pulse
        /// needs at least three elements and each of the other arrays at least five.
        /// </summary>
        public void UpdateDisplayTable(object[] pulse, object[] deltawidth, object[] delataposition, object[] deltaamplitude, object[] enable)
        {
            bool res = false;
            double valueConv = 0;

            // A number that fails to parse becomes 0: deltawidth[2] = "abc" stores 0 in P2Width,
            // while "50" stores 50.
            dataSetModeSPulse.Tables["Display"].Rows[0]["Reply"] = double.TryParse(pulse[1].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["RiseFall"] = pulse[2].ToString();
            dataSetModeSPulse.Tables["Display"].Rows[0]["P1Width"] = double.TryParse(deltawidth[1].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P2Width"] = double.TryParse(deltawidth[2].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P3Width"] = double.TryParse(deltawidth[3].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P4Width"] = double.TryParse(deltawidth[4].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P1Pos"] = double.TryParse(delataposition[1].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P2Pos"] = double.TryParse(delataposition[2].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P3Pos"] = double.TryParse(delataposition[3].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P4Pos"] = double.TryParse(delataposition[4].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P1Pwr"] = double.TryParse(deltaamplitude[1].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P2Pwr"] = double.TryParse(deltaamplitude[2].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P3Pwr"] = double.TryParse(deltaamplitude[3].ToString(), out valueConv) ? valueConv : 0;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P4Pwr"] = double.TryParse(deltaamplitude[4].ToString(), out valueConv) ? valueConv : 0;
            // bool.TryParse accepts only "true" or "false" in any letter case, so "1" or "" falls
            // back to true and enables the pulse.
            dataSetModeSPulse.Tables["Display"].Rows[0]["P1OnOff"] = bool.TryParse(enable[1].ToString(), out res) ? res : true;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P2OnOff"] = bool.TryParse(enable[2].ToString(), out res) ? res : true;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P3OnOff"] = bool.TryParse(enable[3].ToString(), out res) ? res : true;
            dataSetModeSPulse.Tables["Display"].Rows[0]["P4OnOff"] = bool.TryParse(enable[4].ToString(), out res) ? res : true;
            // Committing marks the row unchanged, so the loaded values become the baseline rather
            // than pending edits.
            dataSetModeSPulse.AcceptChanges();
        }

        #region "On Event Methods"

        private void cboTxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscriber the whole handler is skipped, including the actionEvent update,
            // the binding write and the rise/fall visibility change.
            if (this.EventMSPTxIDOnSelectedIndexChanged != null)
            {
                // The designer Tag "TxId,0,TxId" yields index 0 and name "TxId", so the check
                // below passes.
                string[] tag = cboTxID.Tag.ToString().Split(',');
                int index = Convert.ToInt16(tag[1]);
                string dName = tag[2];
                if (index >= 0 && dName.Length > 0)
                {
                    if (dataSetModeSPulse.Tables["Display"].Rows[0]["TxId"].ToString().CompareTo(cboTxID.SelectedItem.ToString()) != 0)
                    {
                        this.actionEvent = eActionEvent.SEEK_TO_ONE;
                        // Pushes the selection into Display.TxId at once instead of waiting for
                        // validation, then commits it.
                        cboTxID.DataBindings["SelectedItem"].WriteValue();
                        dataSetModeSPulse.AcceptChanges();
                    }
                    else
                    {
                        this.actionEvent = eActionEvent.SEEKED_TO_ONE;
                    }
                }
                // Matching element 3 of LowPowerGenerators, or a BEGINNER scenario, disables and
                // hides the rise/fall controls. Every other case shows them, including PLATFORM,
                // whose rise/fall controls InitializeControls had hidden. Changing Enabled raises
                // cboRiseFall_EnabledChanged, which updates Enable.RiseFall.
                if ((cboTxID.SelectedItem.ToString().CompareTo(myTools.LowPowerGenerators[3]) == 0) || (this.stype == eScenarioType.BEGINNER))
                {
                    this.cboRiseFall.Enabled = false;
                    this.lblRiseFall.Visible = false;
                    this.cboRiseFall.Visible = false;
                    this.lblRiseFallNSecs.Visible = false;
                }
                else
                {
                    this.cboRiseFall.Enabled = true;
                    this.lblRiseFall.Visible = true;
                    this.cboRiseFall.Visible = true;
                    this.lblRiseFallNSecs.Visible = true;
                }
                // Raised last, so subscribers see the updated TxId, actionEvent and rise/fall
                // state.
                EventMSPTxIDOnSelectedIndexChanged(sender,e);
            }
        }
                

        private void numReply_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventMSPReplyOnAfterChangeValue != null)
            {
                this.EventMSPReplyOnAfterChangeValue(sender, e);
            }
        }

        private void cboRiseFall_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventMSPRiseFallOnSelectedIndexChanged != null)
            {
                this.EventMSPRiseFallOnSelectedIndexChanged(sender,e);
            }
        }

        /// <summary>
        /// Shared by all four width edits, so sender identifies the pulse. Its Tag holds the pulse
        /// number, 0 and the Display column name, for example "3,0,P3Width".
        /// </summary>
        private void numMSPWidth_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventMSPWidthOnAfterChangeValue != null)
            {
                this.EventMSPWidthOnAfterChangeValue(sender, e);
            }
        }

        private void numMSPPos_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventMSPPosOnAfterChangeValue != null)
            {
                this.EventMSPPosOnAfterChangeValue(sender, e);
            }
        }

        private void numMSPPwr_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventMSPPwrOnAfterChangeValue != null)
            {
                this.EventMSPPwrOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Shared by the four enable checkboxes, whose Tags follow the same "pulse,0,column"
        /// layout.
        /// </summary>
        private void chkMSPOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.EventMSPOnOffOnCheckedChanged != null)
            {
                this.EventMSPOnOffOnCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Fires whenever the button text changes, such as when the Display.Reset binding writes a
        /// new value; a click alone changes no text.
        /// </summary>
        private void cmdReset_TextChanged(object sender, EventArgs e)
        {
            if (this.EventMSPulsoInfoResetOnTextChanged != null)
            {
                this.EventMSPulsoInfoResetOnTextChanged(sender, e);
            }
        }

        private void cboRiseFall_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps Enable.RiseFall equal to the combo's Enabled state, whichever code changes it.
            this.dataSetModeSPulse.Tables["Enable"].Rows[0]["RiseFall"] = this.cboRiseFall.Enabled;
        }
        #endregion

        /// <summary>
        /// Shared by the four power edits, so DeltaAmplitude holds the visibility of whichever edit
        /// changed last.
        /// </summary>
        private void numPwr_VisibleChanged(object sender, EventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit num = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            dataSetModeSPulse.Tables["Visible"].Rows[0]["DeltaAmplitude"] = num.Visible;
        }

        private void cbo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Swallows every typed character, so the combos change only by picking an item from
            // the list.
            e.Handled = true;
            return;
        }
    }
}
