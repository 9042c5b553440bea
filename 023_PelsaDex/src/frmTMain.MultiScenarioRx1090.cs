/*
 * Handles the events of the multi-scenario 1090 receiver panel and loads generator path losses
 * from a configuration file. Most handlers first split the sender's Tag on commas, read field 1 as
 * an index and field 2 as a control name, and act only when the index is zero or more and the name
 * is not empty. A handler then pushes the control's value into its data binding and calls
 * AcceptChanges, or writes a table cell directly when the control is unbound. Most handlers then
 * refresh the soft keys. Power-mode, configuration and GPS changes also change generator power,
 * generator setup or the receiver time-stamp source.
 */
using SoltaVel;
using TPGEUtilities;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Linq;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// The power-mode handler starts a new high-power wait only when this worker is set and not
        /// busy. While it is null or busy, a mode change is still stored but no wait begins.
        /// </summary>
        public BackgroundWorker backWaitingForHighPwr;
        public eScenarioMode PowerMode;
        public eTimeStampMode RcvrTimeStampMode;
        /// <summary>
        /// Indexed by (byte)WhichEProcessor, so that value must be 0 to 7. Entries start at the
        /// enum's zero value until set elsewhere.
        /// </summary>
        private eScenarioMode[] PowerModeByEProcessor = new eScenarioMode[8];
        /// <summary>
        /// Path of the configuration file, built from the application's startup directory.
        /// MatchGenPath reads its path-loss entries from this file.
        /// </summary>
        public string TTG7000PELRIZAConfigFile = System.Windows.Forms.Application.StartupPath + "\\Configurations\\PELRIZA.config";
        /// <summary>
        /// Tag must hold at least three comma-separated fields, with a numeric second field.
        /// Otherwise the Split indexing throws IndexOutOfRangeException, or Convert.ToInt16 throws
        /// FormatException, before any work is done.
        /// </summary>
        private void HandleEventMultiScenarioModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            var cboSMode = (ComboBox)sender;
            var tag = cboSMode.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                // A bound combo box pushes its selection through the binding. An unbound one
                // writes the item text straight into column 22 of the scenario's first row.
                if (cboSMode.DataBindings["SelectedItem"].IsBinding)
                {
                    cboSMode.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    currentScenario.dataSetScenario.Tables[0].Rows[0][22] = cboSMode.SelectedItem.ToString();
                }

                // AcceptChanges commits the edit, so the row no longer counts as modified.
                currentScenario.dataSetScenario.AcceptChanges();
                currentScenario.UpdateIntrudersPowers(cboSMode.SelectedIndex);
                // The selected index maps to a mode: 1 gives eFullPower, 2 gives GDLH, and any
                // other index gives GDLP. The wait starts only when no scenario is loading and the
                // mapped mode differs from the one recorded for the current processor. For
                // example, choosing index 2 while that processor already holds GDLH starts
                // nothing.
                if (!currentScenario.LoadingScenario && PowerModeByEProcessor[(byte)WhichEProcessor] != (cboSMode.SelectedIndex == 1 ? eScenarioMode.eFullPower : cboSMode.SelectedIndex == 2 ? eScenarioMode.GDLH : eScenarioMode.GDLP) &&
                    (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy))
                {
                    // The combo box is disabled before the wait begins. Nothing in this method
                    // enables it again.
                    cboSMode.Enabled = false;
                    BeginWaitingForHighPowerReady((byte)cboSMode.SelectedIndex);
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }
        /// <summary>
        /// Acts only when the button text contains "Resetting". Setting the text back to "Reset"
        /// raises TextChanged again, but that second call fails the check, so the handler does not
        /// loop.
        /// </summary>
        private void HandleEventMultiScenarioResetOnTextChanged(object sender, EventArgs e)
        {
            var btnResetScenario = (Button)sender;
            try
            {
                if (btnResetScenario.Text.ToString().Contains("Resetting"))
                {
                    // The scenario reset runs first. A dual-map scenario then refreshes its map
                    // before the button and the data cell return to "Reset".
                    PELRIZASystem_ScenarioReset(false);
                    if (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.DualScenarioMap)
                    {
                        currentScenario.RefreshScenarioMap(0x7f);
                    }

                    btnResetScenario.Text = "Reset";
                    // Column 27 of the current data set's first row mirrors the button text.
                    currentDataSet.Tables[0].Rows[0][27] = "Reset";
                }
            }
            catch (Exception exception1)
            {
                // Any failure still restores both the button text and column 27 to "Reset", so the
                // control is never left showing "Resetting". The exception message is captured but
                // not used.
                string message = exception1.Message;
                btnResetScenario.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][27] = "Reset";
            }
        }
        /// <summary>
        /// Removes all spaces from the configuration name before applying it, so "Config A" becomes
        /// "ConfigA". Pulse rise and fall are updated next. Configuration indexes 6 and 8 get
        /// special power handling.
        /// </summary>
        private void ResetByConfiguration(string sconfig, int iconfig)
        {
            UpdateGensByConfiguration(sconfig.Replace(" ", ""), true );
            UpdatePELRIZAScenarioPulsesRiseFall();
            if(iconfig == 6 || iconfig == 8)
            {
                if(PowerMode == eScenarioMode.eFullPower)
                {
                    // Already at full power, so intruder powers are set from the full-power
                    // minimum and maximum range.
                    currentScenario.UpdateIntrudersPowers(mytools.PelrizaFullPowerMinRange, mytools.PelrizaFullPowerMaxRange);
                }
                else
                {
                    // Not at full power, so mode index 1 is selected instead. Changing
                    // SelectedIndex raises SelectedIndexChanged when the index actually changes,
                    // and the mode handler maps index 1 to eFullPower.
                    currentScenario.cboSMode.SelectedIndex = 1;
                }

            }
            else
            {
                // For every other configuration, the numeric value of the PowerMode enum is passed
                // as the mode index.
                currentScenario.UpdateIntrudersPowers((int)this.PowerMode);
            }

        }
        /// <summary>
        /// Applies the same Tag checks and bound-or-unbound write as the power-mode handler,
        /// including the unbound write to column 22. It then resets generators and powers from the
        /// chosen configuration's text and index, and refreshes soft keys.
        /// </summary>
        private void HandleEventSConfigsOnSelectedIndexChanged(object sender, EventArgs e)
        {
            var cboConfig = (ComboBox)sender;
            var tag = cboConfig.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (cboConfig.DataBindings["SelectedItem"].IsBinding)
                {
                    cboConfig.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    currentScenario.dataSetScenario.Tables[0].Rows[0][22] = cboConfig.SelectedItem.ToString();
                }

                currentScenario.dataSetScenario.AcceptChanges();
                ResetByConfiguration(cboConfig.SelectedItem.ToString(), cboConfig.SelectedIndex);
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Stores the selected channel through its binding, or in column 41 when unbound. Apart
        /// from the soft-key refresh, it has no further effect.
        /// </summary>
        private void HandleEventChannelOnSelectedIndexChanged(object sender, EventArgs e)
        {
            var cboChannel = (ComboBox)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (cboChannel.DataBindings["SelectedItem"].IsBinding)
                {
                    cboChannel.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    currentScenario.dataSetScenario.Tables[0].Rows[0][41] = cboChannel.SelectedItem.ToString();
                }

                currentScenario.dataSetScenario.AcceptChanges();
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Does nothing unless the Checked property is bound. Checking the box stops PC UTC timing
        /// if that mode is active, then switches to GPS unless GPS is already set. Unchecking it
        /// switches back only from GPS. From any other mode, unchecking changes nothing.
        /// </summary>
        private void HandleEventSUTCGPSOnCheckedChanged(object sender, EventArgs e)
        {
            var chkSUTCGPS = (CheckBox)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (chkSUTCGPS.DataBindings["Checked"].IsBinding)
                {
                    chkSUTCGPS.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (chkSUTCGPS.Checked)
                    {
                        if (this.RcvrTimeStampMode == eTimeStampMode.UTCPC)
                        {
                            StopDoUTCPCTime();
                        }

                        if (this.RcvrTimeStampMode != eTimeStampMode.GPS)
                        {
                            this.RcvrTimeStampMode = eTimeStampMode.GPS;
                            SetRcvrTimeStampMode();
                        }

                    }
                    else
                    {
                        if (this.RcvrTimeStampMode == eTimeStampMode.GPS)
                        {
                            // PC UTC timing starts before the mode field is updated and pushed to
                            // the receiver.
                            BeginDoUTCPCTime();
                            this.RcvrTimeStampMode = eTimeStampMode.UTCPC;
                            SetRcvrTimeStampMode();
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Opens the file viewer for CSV files and passes the Rx1 label as the target. Any
        /// exception is swallowed, and its message is not used.
        /// </summary>
        private void HandleEventLoadMLat1090Rx1OnClick(object sender, EventArgs e)
        {
            try
            {
                ExplorerStyleViewer_Open(currentScenario.lblMLatBlock1090Rx1, "Open File", eLoadSaveActions.LoadScenarioMLatBlock, ".CSV");
            }
            catch (Exception exception1)
            {
                string message = exception1.Message;
            }
        }
        /// <summary>
        /// Fires when the Rx1 label text changes. The text is written through its binding only when
        /// bound, but soft keys refresh in either case.
        /// </summary>
        private void HandleEventMLatBlock1090Rx1OnTextChanged(object sender, EventArgs e)
        {
            var lblMLatBlock1090Rx1 = (Label)sender;
            var tag = lblMLatBlock1090Rx1.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (lblMLatBlock1090Rx1.DataBindings["Text"].IsBinding)
                {
                    lblMLatBlock1090Rx1.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Same as the Rx1 loader, but targets the Rx2 label.
        /// </summary>
        private void HandleEventLoadMLat1090Rx2OnClick(object sender, EventArgs e)
        {
            try
            {
                ExplorerStyleViewer_Open(currentScenario.lblMLatBlock1090Rx2, "Open File", eLoadSaveActions.LoadScenarioMLatBlock, ".CSV");
            }
            catch (Exception exception1)
            {
                string message = exception1.Message;
            }

        }
        /// <summary>
        /// Same as the Rx1 label handler, for Rx2.
        /// </summary>
        private void HandleEventMLatBlock1090Rx2OnTextChanged(object sender, EventArgs e)
        {
            var lblMLatBlock1090Rx2 = (Label)sender;
            var tag = lblMLatBlock1090Rx2.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (lblMLatBlock1090Rx2.DataBindings["Text"].IsBinding)
                {
                    lblMLatBlock1090Rx2.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Same as the Rx1 loader, but targets the Rx3 label.
        /// </summary>
        private void HandleEventLoadMLat1090Rx3OnClick(object sender, EventArgs e)
        {
            try
            {
                ExplorerStyleViewer_Open(currentScenario.lblMLatBlock1090Rx3, "Open File", eLoadSaveActions.LoadScenarioMLatBlock, ".CSV");
            }
            catch (Exception exception1)
            {
                string message = exception1.Message;
            }
        }
        /// <summary>
        /// Same as the Rx1 label handler, for Rx3.
        /// </summary>
        private void HandleEventMLatBlock1090Rx3OnTextChanged(object sender, EventArgs e)
        {
            var lblMLatBlock1090Rx3 = (Label)sender;
            var tag = lblMLatBlock1090Rx3.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (lblMLatBlock1090Rx3.DataBindings["Text"].IsBinding)
                {
                    lblMLatBlock1090Rx3.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Same as the Rx1 loader, but targets the Rx4 label.
        /// </summary>
        private void HandleEventLoadMLat1090Rx4OnClick(object sender, EventArgs e)
        {
            try
            {
                ExplorerStyleViewer_Open(currentScenario.lblMLatBlock1090Rx4, "Open File", eLoadSaveActions.LoadScenarioMLatBlock, ".CSV");
            }
            catch (Exception exception1)
            {
                string message = exception1.Message;
            }
        }
        /// <summary>
        /// Same as the Rx1 label handler, for Rx4.
        /// </summary>
        private void HandleEventMLatBlock1090Rx4OnTextChanged(object sender, EventArgs e)
        {
            var lblMLatBlock1090Rx4 = (Label)sender;
            var tag = lblMLatBlock1090Rx4.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (lblMLatBlock1090Rx4.DataBindings["Text"].IsBinding)
                {
                    lblMLatBlock1090Rx4.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Reads neither the switch state nor the event arguments. Instead it runs the action
        /// queued in currentScenario.actionEvent: a page-option refresh, or authorising page
        /// refreshes. The action is then reset to None, so it runs once. Any other value is simply
        /// cleared.
        /// </summary>
        private void HandleEventData1090Rx1OnStateChanged(object sender, ActionEventArgs e)
        {
            var swData1090Rx1 = (Switch)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                switch (currentScenario.actionEvent)
                {
                    case eActionEvent.RefreshSplitCollectionButtonOptionsInPages:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.AuthorizeRefreshPages:
                        this.AuthorizedRefreshPages = true;
                        break;
                }
                currentScenario.actionEvent = eActionEvent.None;
            }
        }

        /// <summary>
        /// Identical to the Rx1 switch handler: it runs and clears the queued scenario action.
        /// </summary>
        private void HandleEventData1090Rx2OnStateChanged(object sender, ActionEventArgs e)
        {
            var swData1090Rx2 = (Switch)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                switch (currentScenario.actionEvent)
                {
                    case eActionEvent.RefreshSplitCollectionButtonOptionsInPages:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.AuthorizeRefreshPages:
                        this.AuthorizedRefreshPages = true;
                        break;
                }
                currentScenario.actionEvent = eActionEvent.None;
            }
        }
        /// <summary>
        /// Identical to the Rx1 switch handler: it runs and clears the queued scenario action.
        /// </summary>
        private void HandleEventData1090Rx3OnStateChanged(object sender, ActionEventArgs e)
        {
            var swData1090Rx3 = (Switch)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                switch (currentScenario.actionEvent)
                {
                    case eActionEvent.RefreshSplitCollectionButtonOptionsInPages:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.AuthorizeRefreshPages:
                        this.AuthorizedRefreshPages = true;
                        break;
                }
                currentScenario.actionEvent = eActionEvent.None;
            }
        }
        /// <summary>
        /// Identical to the Rx1 switch handler: it runs and clears the queued scenario action.
        /// </summary>
        private void HandleEventData1090Rx4OnStateChanged(object sender, ActionEventArgs e)
        {
            var swData1090Rx4 = (Switch)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                switch (currentScenario.actionEvent)
                {
                    case eActionEvent.RefreshSplitCollectionButtonOptionsInPages:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.AuthorizeRefreshPages:
                        this.AuthorizedRefreshPages = true;
                        break;
                }
                currentScenario.actionEvent = eActionEvent.None;
            }
        }
        /// <summary>
        /// Commits the checked state only when bound. Unlike most handlers, it does not refresh
        /// soft keys.
        /// </summary>
        private void HandleEventSweepOnCheckedChanged(object sender, EventArgs e)
        {
            var chkSweep = (CheckBox)sender;
            var tag = ((Control)sender).Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0)
            {
                if (chkSweep.DataBindings["Checked"].IsBinding)
                {
                    chkSweep.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Writes the value only while the control is visible and bound. Changes to a hidden
        /// control are not stored.
        /// </summary>
        private void HandleEventSweepRateOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            var numSweepRate = (NumericEdit)sender;
            var tag = numSweepRate.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0 && numSweepRate.Visible && numSweepRate.DataBindings["Value"].IsBinding)
            {
                numSweepRate.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Follows the same rule as the sweep-rate handler: it writes the value only while the
        /// control is visible and bound.
        /// </summary>
        private void HandleEventSweepIntervalOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            var numSweepInterval = (NumericEdit)sender;
            var tag = numSweepInterval.Tag.ToString().Split(',');
            var index = Convert.ToInt16(tag[1]);
            var controlname = tag[2];
            if (index >= 0 && controlname.Length > 0 && numSweepInterval.Visible && numSweepInterval.DataBindings["Value"].IsBinding)
            {
                numSweepInterval.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Acts whenever the control is visible, even when unbound. It then sends this filter value
        /// together with the scenario's current horizontal spacing, so both settings are resent
        /// together. The casts drop any fractional part, so a value of 3.7 becomes 3.
        /// </summary>
        private void HandleEventUATMSIQFilterOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numIQFilter = (NumericEdit)sender;
            string[] tag = numIQFilter.Tag.ToString().Split(',');
            short index = Convert.ToInt16(tag[1]);
            string controlname = tag[2];
            if (index >= 0 && controlname.Length > 0 && numIQFilter.Visible)
            {
                if (numIQFilter.DataBindings["Value"].IsBinding)
                {
                    numIQFilter.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                DoUATTxFeatures((byte)numIQFilter.Value, (int)currentScenario.numHSpacing.Value);
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Counterpart of the IQ-filter handler. It pairs this spacing value with the scenario's
        /// current IQ-filter value, so a change to either control resends both settings.
        /// </summary>
        private void HandleEventUATMSHSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit HSpacing = (NumericEdit)sender;
            string[] tag = HSpacing.Tag.ToString().Split(',');
            short index = Convert.ToInt16(tag[1]);
            string controlname = tag[2];
            if (index >= 0 && controlname.Length > 0 && HSpacing.Visible)
            {
                if (HSpacing.DataBindings["Value"].IsBinding)
                {
                    HSpacing.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                DoUATTxFeatures((byte)currentScenario.numIQFilter.Value, (int)HSpacing.Value);
                ThruCollectionForEnablingSoftKeys();
            }
        }
        /// <summary>
        /// Looks up each path by section name and key in the PELRIZA configuration file, then
        /// converts the text to a loss value with GetPathLoss.
        /// </summary>
        private void MatchGenPath(string configname)
        {
            // Entries 0 to 3 hold the four 1090 receiver paths. Entries 4 and 5 hold the two UAT
            // paths, and entry 6 holds the 1030 path on receiver 1. Each entry is read
            // independently, so assignment order does not matter. PELRIZAGenPath must hold at
            // least seven entries.
            mytools.PELRIZAGenPath[0] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Path"));
            mytools.PELRIZAGenPath[1] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Path"));
            mytools.PELRIZAGenPath[2] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Path"));
            mytools.PELRIZAGenPath[3] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Path"));
            mytools.PELRIZAGenPath[6] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Path"));
            mytools.PELRIZAGenPath[4] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Path"));
            mytools.PELRIZAGenPath[5] = mytools.GetPathLoss(GarneVik.ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Path"));
        }
    }
}
