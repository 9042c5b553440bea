// frmTMain's scope start-up for the transponder and DME measurements: the power correction tables from the receiver's log amplifier calibration at the frequency measured, the remote settings applied, a one-shot measurement armed and the scale refreshed.
using System;
using System.Data;
using System.Windows.Forms;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>The power tables reloaded on the form's thread when the measured frequency changes.</summary>
        private delegate void ChangeReceiverDataTable();

        /// <summary>
        /// The top (0) and bottom (1) receivers' power tables, from the log amplifier calibration at the scope's
        /// rounded averaged frequency, less each antenna's cable loss; a side with too few calibration points keeps
        /// the table it has.
        /// </summary>
        private void LoadPowerTables()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int freq = (int)Math.Round(currentScope.emaFreq);
                for (int port = 0; port < 2; port++)
                {
                    DataTable dsLogDet = myContainer.GetCalLogDetTable(freq, port);
                    if (dsLogDet.Rows.Count >= 4)
                        GetCustomPowerTable(port, port == 0 ? AntennaTopCableLoss : AntennaBottomCableLoss, dsLogDet);
                }
            }
            catch (Exception ex)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + ex.Message, true);
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Applies the remote measurement settings the scope holds and, with a processor fitted, its antenna
        /// simulator, as the remote measurement command does.
        /// </summary>
        private void SetScope()
        {
            currentScope.setITS(true);
            if (WhichEProcessor != eEProcessor.None_Computer_Only)
                FromUIToKernel.ScopeMode_AntennaSimulatorOnOff(Convert.ToByte(currentScope.SetAntennaSimulator(mytools.OEMSelectIndex, ScenarioMode)));
        }

        /// <summary>
        /// Arms one measurement: the scope waits for its trigger, as its single-shot button asks.
        /// </summary>
        private void BeginMeasOneShot(bool single)
        {
            FromUIToKernel.ScopeMode_WaitForTrigger();
        }

        /// <summary>
        /// The scope's scale is refreshed by its timer until the measurement stops.
        /// </summary>
        private void BeginMeasRefreshScale()
        {
            currentScope.timerUpdateScale.Enabled = true;
        }
    }
}
