/*
 * Keeps two copies of the UAT settings in step and pushes them to the hardware. One copy is the
 * settings screen's datasetTCASMenu and the other is tpgeUAT.datasetUAT. Menu table n always pairs
 * with UAT table n+1: table 0 is the receiver row and tables 1 to 6 are the six generators, which
 * sit in UAT tables 2 to 7. Each table holds its settings in row 0. The two bulk copy methods move
 * the whole row set in one direction or the other, and UATResetGenerators sends the stored UAT
 * values out as hardware commands. The control event handlers write one edited value into both
 * datasets and then send that setting, except while uatSettingScreen.LoadingPage is set.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

using TPGEUtilities;
using SYTATIX;
using AlvaLor;
using TPGEMessage;
using GarneVik;

using TPGEReedSol;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Fills the settings screen from the UAT dataset, then may resend the antenna power
        /// switch. From the receiver row it copies only source columns 0, 1, 2, 5, 6, 7, 8, 10 and
        /// 11, so UAT columns 3, 4 and 9 never reach the menu. The menu side is addressed through
        /// eTCASMenuTableCols. The reverse copy reads menu columns by literal index (0, 1, 2, 5, 6,
        /// 9, 12, 14, 15), so those enum members must keep those positions for a round trip to land
        /// in the same cells.
        /// </summary>
        private void UpdateUATSettingFromMainScreen()
        {
            // Every copy addresses row 0 directly, so each table involved must already hold at
            // least one row, or DataRowCollection's indexer throws.
            DataRow MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0];
            // Between BeginEdit and EndEdit the row's change events and validation are held back
            // until EndEdit, so listeners see one completed row update instead of a string of
            // partial ones.
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eTCASMenuTableCols.ReceiverPath] = tpgeUAT.datasetUAT.Tables[1].Rows[0][0];
            MyDataRowReceiver[(int)eTCASMenuTableCols.AntennaDecode] = tpgeUAT.datasetUAT.Tables[1].Rows[0][1];
            MyDataRowReceiver[(int)eTCASMenuTableCols.SuppressionOut] = tpgeUAT.datasetUAT.Tables[1].Rows[0][2];
            MyDataRowReceiver[(int)eTCASMenuTableCols.OEMSelect] = tpgeUAT.datasetUAT.Tables[1].Rows[0][5];
            MyDataRowReceiver[(int)eTCASMenuTableCols.PhaseAmplitude] = tpgeUAT.datasetUAT.Tables[1].Rows[0][6];
            MyDataRowReceiver[(int)eTCASMenuTableCols.PulseWidth] = tpgeUAT.datasetUAT.Tables[1].Rows[0][7];
            MyDataRowReceiver[(int)eTCASMenuTableCols.ScenarioMode] = tpgeUAT.datasetUAT.Tables[1].Rows[0][8];
            MyDataRowReceiver[(int)eTCASMenuTableCols.AntennaPwrSwitch] = tpgeUAT.datasetUAT.Tables[1].Rows[0][10];
            MyDataRowReceiver[(int)eTCASMenuTableCols.UATTestMode] = tpgeUAT.datasetUAT.Tables[1].Rows[0][11];
            MyDataRowReceiver.EndEdit();

            // Generator 0 copies UAT table 2 into menu table 1. Only source columns 0 to 9 are
            // copied in this direction, mapped onto the eSignalGeneratorTableCols positions, and
            // column 9 is the on/off flag that UATResetGenerators later reads.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[2].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[2].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[2].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[2].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[2].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[2].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[2].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[2].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[2].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[2].Rows[0][9];
            MyDataRowReceiver.EndEdit();

            // Generator 1: UAT table 3 goes to menu table 2, with the same column mapping as the
            // block above.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[3].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[3].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[3].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[3].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[3].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[3].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[3].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[3].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[3].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[3].Rows[0][9];
            MyDataRowReceiver.EndEdit();

            // Generator 2: UAT table 4 goes to menu table 3.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[4].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[4].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[4].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[4].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[4].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[4].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[4].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[4].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[4].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[4].Rows[0][9];
            MyDataRowReceiver.EndEdit();

            // Generator 3: UAT table 5 goes to menu table 4.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[5].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[5].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[5].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[5].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[5].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[5].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[5].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[5].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[5].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[5].Rows[0][9];
            MyDataRowReceiver.EndEdit();

            // Generator 4: UAT table 6 goes to menu table 5.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[6].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[6].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[6].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[6].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[6].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[6].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[6].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[6].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[6].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[6].Rows[0][9];
            MyDataRowReceiver.EndEdit();

            // Generator 5: UAT table 7 goes to menu table 6. This is the last table pair, because
            // the UAT dataset is used up to index 7.
            MyDataRowReceiver = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Frequency] = tpgeUAT.datasetUAT.Tables[7].Rows[0][0];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Modulation] = tpgeUAT.datasetUAT.Tables[7].Rows[0][1];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Path] = tpgeUAT.datasetUAT.Tables[7].Rows[0][2];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Power] = tpgeUAT.datasetUAT.Tables[7].Rows[0][3];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.Phase] = tpgeUAT.datasetUAT.Tables[7].Rows[0][4];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.RiseFall] = tpgeUAT.datasetUAT.Tables[7].Rows[0][5];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.ExtMod] = tpgeUAT.datasetUAT.Tables[7].Rows[0][6];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SynthCal] = tpgeUAT.datasetUAT.Tables[7].Rows[0][7];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.SRiseFall] = tpgeUAT.datasetUAT.Tables[7].Rows[0][8];
            MyDataRowReceiver[(int)eSignalGeneratorTableCols.OnOff] = tpgeUAT.datasetUAT.Tables[7].Rows[0][9];
            MyDataRowReceiver.EndEdit();


            // The hardware step is skipped only when a scenario is running and that scenario is
            // DF. For example, with IsScenarioRunning true and scenarioRunning DF nothing is sent,
            // but with any other scenario type, or with no scenario running, the check passes.
            if (!IsScenarioRunning || scenarioRunning != eScenarioType.DF)
            {

                // Ready25ByEProcessor is indexed by the active processor number, so the antenna
                // switch is only resent when that processor's flag is set.
                if (Ready25ByEProcessor[(int)PelsaDex.frmTMain.WhichEProcessor])
                {//BY TTG8000

                    // The antenna switch setting is stored as text in receiver column 10.
                    // mytools.GetAntennaPowerSwitch turns it into a code, which is narrowed to a
                    // byte for the hardware call.
                    SetAntennaPowerSwitch((byte)mytools.GetAntennaPowerSwitch(tpgeUAT.datasetUAT.Tables[1].Rows[0][10].ToString()));
                }
            }
        }

        /// <summary>
        /// Copies the settings screen back into the UAT dataset, which is the opposite direction to
        /// UpdateUATSettingFromMainScreen. The wait cursor is shown for the duration of the copy.
        /// </summary>
        private void UpdateUATTCASSettingFromMenuScreen()
        {
            Cursor = Cursors.WaitCursor;

            // Receiver row: UAT columns 0, 1, 2, 5, 6, 7, 8, 10 and 11 take menu columns 0, 1, 2,
            // 5, 6, 9, 12, 14 and 15. For example, UAT column 7 is filled from menu column 9 and
            // UAT column 10 from menu column 14. UAT columns 3, 4 and 9 are left untouched.
            DataRow MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[1].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][2];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][9];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][12];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][14];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][15];
            MyDataRowReceiver.EndEdit();

            // Generator rows copy columns 0 to 11 index for index, which includes columns 10 and
            // 11 that the forward copy does not write. Column 11 is assigned before column 10, and
            // both are committed by the same EndEdit.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[2].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // Menu table 2 goes to UAT table 3 for generator 1, whose column 1 UATResetGenerators
            // reads as the modulation flag.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[3].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // Menu table 3 goes to UAT table 4 for generator 2.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[4].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // Menu table 4 goes to UAT table 5 for generator 3.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[5].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // Menu table 5 goes to UAT table 6 for generator 4, whose column 8 feeds its rise/fall
            // setting during a reset.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[6].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // Menu table 6 goes to UAT table 7 for generator 5.
            MyDataRowReceiver = tpgeUAT.datasetUAT.Tables[7].Rows[0];
            MyDataRowReceiver.BeginEdit();
            MyDataRowReceiver[0] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][0];
            MyDataRowReceiver[1] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][1];
            MyDataRowReceiver[2] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][2];
            MyDataRowReceiver[3] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][3];
            MyDataRowReceiver[4] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][4];
            MyDataRowReceiver[5] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][5];
            MyDataRowReceiver[6] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][6];
            MyDataRowReceiver[7] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][7];
            MyDataRowReceiver[8] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][8];
            MyDataRowReceiver[9] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
            MyDataRowReceiver[11] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][11];
            MyDataRowReceiver[10] = uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][10];
            MyDataRowReceiver.EndEdit();

            // The cursor goes back to the hand cursor when touch controls are active and to the
            // default cursor otherwise.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Pushes the stored settings for all six generators to the hardware. The order is on/off,
        /// path, power or attenuation, modulation, receiver path, then rise/fall. With st equal to
        /// 12 on the ready processor, quarter-resolution attenuation is also sent. Nothing happens
        /// when tpgeUAT is null.
        /// </summary>
        public void UATResetGenerators(short st)
        {
            // dTemp only receives each TryParse result and is reused for every generator's power
            // value.
            double dTemp = 0d;

            if (tpgeUAT != null)
            {
                // mytools.ElapsedTime(10) is called between groups of hardware commands: before
                // the on/off commands, after the attenuation send, and after the receiver path.
                mytools.ElapsedTime(10);
                // Generator g reads UAT table g+2. When column 9 is true, its column 0 frequency
                // is sent with a flag of 1. When column 9 is false, a frequency of 0 and a flag of
                // 0 are sent. For example, with column 9 true and column 0 holding 1030.0, the
                // call is SetSignalOnOff(0, 1030.0, 1). The direct casts need column 9 to hold a
                // bool and column 0 a double, or an InvalidCastException is thrown.
                SetSignalOnOff(0, (bool)tpgeUAT.datasetUAT.Tables[2].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[2].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[2].Rows[0][9] ? (byte)1 : (byte)0);
                SetSignalOnOff(1, (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[3].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][9] ? (byte)1 : (byte)0);
                SetSignalOnOff(2, (bool)tpgeUAT.datasetUAT.Tables[4].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[4].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[4].Rows[0][9] ? (byte)1 : (byte)0);
                SetSignalOnOff(3, (bool)tpgeUAT.datasetUAT.Tables[5].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[5].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[5].Rows[0][9] ? (byte)1 : (byte)0);
                SetSignalOnOff(4, (bool)tpgeUAT.datasetUAT.Tables[6].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[6].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[6].Rows[0][9] ? (byte)1 : (byte)0);
                SetSignalOnOff(5, (bool)tpgeUAT.datasetUAT.Tables[7].Rows[0][9] ? (double)tpgeUAT.datasetUAT.Tables[7].Rows[0][0] : 0d, (bool)tpgeUAT.datasetUAT.Tables[7].Rows[0][9] ? (byte)1 : (byte)0);
                // Set Signal Path            
                SetSignalPath(0, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString()));
                // Each generator's column 2 path text is turned into a hardware path by
                // mytools.GetPath, which also takes the transmitter release number, so the same
                // text can give different codes on different releases.
                SetSignalPath(1, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString()));
                SetSignalPath(2, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString()));
                SetSignalPath(3, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString()));
                SetSignalPath(4, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString()));
                SetSignalPath(5, mytools.GetPath(frmTMain.TxReleaseNumber, tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString()));
                // Set Signal Power BY TTG7000
                if (!Ready25ByEProcessor[(int)PelsaDex.frmTMain.WhichEProcessor])
                {
                    // Power is parsed from the text of column 3, and any value that does not parse
                    // falls back to -20. For example, "-5.5" sends -5.5, while an empty cell or
                    // "abc" sends -20. double.TryParse uses the current culture, so the decimal
                    // separator follows the machine's settings.
                    SetSignalPower(0, double.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    SetSignalPower(1, double.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    SetSignalPower(2, double.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    SetSignalPower(3, double.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    SetSignalPower(4, double.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    SetSignalPower(5, double.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][3].ToString(), out dTemp) ? dTemp : -20d);
                    // Set Generator modulation on or off
                    SetSignalModulation(1, (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][1], false);
                }
                else ////BY TTG8000
                {
                    // In this branch no per-generator power is sent. Only when st is 12 is the
                    // quarter-resolution attenuation for generator 1 prepared and sent.
                    if (st == 12)
                    {

                        // SetAttQuarterResolution returns a byte array, and a first byte of 0xff
                        // means there is nothing to send, which skips both the kernel call and the
                        // wait.
                        byte[] ArrSplitAtt = SetAttQuarterResolution(1, 0);
                        if (ArrSplitAtt[0] != 0xff)
                        {
                            // The whole array goes to the kernel unchanged and is followed by the
                            // same wait used between the other command groups.
                            FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(ArrSplitAtt);
                            mytools.ElapsedTime(10);
                        }

                    }
                   

                    // Both branches set modulation only for generator 1, taking the flag from UAT
                    // table 3 column 1, which must hold a bool for the cast. The same call is also
                    // made in the other branch.
                    SetSignalModulation(1, (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][1], false);
                }

                // Set Receiver Path
                FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(tpgeUAT.datasetUAT.Tables[1].Rows[0][0].ToString()));

                // This wait comes after the receiver path command, which maps receiver column 0
                // text through mytools.GetReceiverPath.
                mytools.ElapsedTime(10);
                // Set Signal Rise Fall
                SetSignalRiseFall(0, 6);
                // Generators 0 and 2 get a fixed rise/fall value of 6. Generators 1, 3 and 5 get
                // no rise/fall command here.
                SetSignalRiseFall(2, 6);
                // Only generator 4 takes its rise/fall from stored data, the text in UAT table 6
                // column 8 mapped through mytools.GetRiseFall.
                SetSignalRiseFall(4, mytools.GetRiseFall(tpgeUAT.datasetUAT.Tables[6].Rows[0][8].ToString()));
            }
        }
       

        /// <summary>
        /// Handles a change of OEM selection. It stores the choice in the menu dataset and, unless
        /// AutoPrgPathName is set, sends it to the kernel. When AutoPrgPathName is not empty the
        /// dataset is updated but no OEM command is sent.
        /// </summary>
        private void HandleEventUATOEMSelectedOnSelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox ctrl = (ComboBox)sender;
            // The control's Tag holds comma-separated parts. Part 1 is a numeric index and part 2
            // a field name. A Tag with fewer than three parts throws IndexOutOfRangeException, and
            // a non-numeric part 1 makes Convert.ToInt16 throw.
            string[] OptX = ctrl.Tag.ToString().Split(',');
            int index = Convert.ToInt16(OptX[1]);
            string fldName = OptX[2];
            // Changes raised while uatSettingScreen.LoadingPage is set are ignored, so filling the
            // page does not write back into the data or send commands.
            if (index >= 0 && fldName.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (ctrl.DataBindings["SelectedItem"].IsBinding)
                {
                    // WriteValue pushes the control's current value into the bound data source at
                    // once instead of waiting for validation.
                    ctrl.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    // Without an active binding the selection text is written by hand to receiver
                    // column 5, the column that the bulk copies pair with OEMSelect.
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][5] = ctrl.SelectedItem.ToString();
                }
                // AcceptChanges commits every table in the menu dataset, so all rows return to the
                // Unchanged state, not just the receiver row.
                uatSettingScreen.datasetTCASMenu.AcceptChanges();

                if (string.IsNullOrEmpty(AutoPrgPathName))
                {
                    // While the OEM wait worker is still busy, the new choice stays in the dataset
                    // but is not sent. An error is shown instead and the combo box stays enabled.
                    if (this.backWaitingForOEM != null && this.backWaitingForOEM.IsBusy)
                    {
                        ShowError(1, true, "Invalid Phase Table Load (reload).");
                        return;
                    }
                    // The combo box is disabled before the OEM command starts, and it stays
                    // disabled when this handler returns.
                    ctrl.Enabled = false;
                    // ----- now send oem command to kernel
                    BeginWaitingForOEMReady(ctrl.SelectedItem != null ? mytools.GetOEM(ctrl.SelectedItem.ToString()) : (byte)0, true);
                    // The OEM code passed to BeginWaitingForOEMReady comes from mytools.GetOEM, or
                    // is 0 when nothing is selected. Clearing DoTTG7000OEMSelect and refreshing
                    // the soft keys happen right after that call starts.
                    DoTTG7000OEMSelect = false;
                    ProceedThruCollectionForEnablingSoftKeys();
                }
            }
        }

        // Receiver Path
        private void HandleEventUATRcvrPathOnSelectedIndexChanged(Object sender, EventArgs e)
        {
            // The Tag parsing, the loading check and the binding-or-direct write follow the same
            // rules as the OEM handler above.
            ComboBox ctrl = (ComboBox)sender;
            string[] OptX = ctrl.Tag.ToString().Split(',');
            int index = Convert.ToInt16(OptX[1]);
            string fldName = OptX[2];
            if (index >= 0 && fldName.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (ctrl.DataBindings["SelectedItem"].IsBinding)
                {
                    ctrl.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][0] = ctrl.SelectedItem.ToString();
                }
                // Only the receiver table of the menu dataset is committed here, unlike the OEM
                // handler, which commits the whole dataset.
                uatSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();

                // Set the appropriate screen data
                tpgeUAT.datasetUAT.Tables[1].Rows[0][0] = ctrl.SelectedItem.ToString();
                // The same text is mirrored into UAT receiver column 0, which the reset method
                // later reads to resend the path.
                tpgeUAT.datasetUAT.Tables[1].AcceptChanges();

                // The hardware receives the combo box's list position, not the mapped text that
                // UATResetGenerators sends through GetReceiverPath. The item order in the list
                // must therefore match the codes SetReceiverPath expects.
                SetReceiverPath((byte)ctrl.SelectedIndex);
            }
        }

        // Signal frequencies
        private void HandleEventUATSignalFreqOnValueChanged(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
           // Handles a frequency edit for one generator. Tag part 0 is the generator number 0 to
           // 5, and parts 1 and 2 follow the same rules as in the combo box handlers.
           NumericEdit ctrl = (NumericEdit)sender;
            string[] OptX = ctrl.Tag.ToString().Split(',');
            int index = Convert.ToInt16(OptX[1]);
            string fldName = OptX[2];
            if (index >= 0 && fldName.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (ctrl.DataBindings["Value"].IsBinding)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // Generator n is written to menu table n+1. Convert.ToByte throws for part 0
                    // values outside 0 to 255 or for non-numeric text, and values 6 to 255 match
                    // no case and write nothing.
                    switch (Convert.ToByte(OptX[0]))
                    {
                        case 0:
                            uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0] = ctrl.Value;
                            break;
                        case 1:
                            uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][0] = ctrl.Value;
                            break;
                        case 2:
                            uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][0] = ctrl.Value;
                            break;
                        case 3:
                            uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][0] = ctrl.Value;
                            break;
                        case 4:
                            uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][0] = ctrl.Value;
                            break;
                        case 5:
                            uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][0] = ctrl.Value;
                            break;
                    }
                }

                // After the menu table is committed, the value is mirrored into UAT table n+2 and
                // committed there too. For example, part 0 "3" commits menu table 4 and writes
                // column 0 of UAT table 5.
                switch (Convert.ToByte(OptX[0]))
                {
                    case 0:
                        uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[2].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        break;
                    case 1:
                        uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        break;
                    case 2:
                        uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        break;
                    case 3:
                        uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        break;
                    case 4:
                        uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        break;
                    case 5:
                        uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][0] = ctrl.Value;
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        break;
                }
                // The frequency command is sent for the Tag's generator number even when that
                // number matched no case above and no table was updated.
                SetSinalFrequency(Convert.ToByte(OptX[0]), ctrl.Value);
            }
        }
    }
}

#pragma warning restore 1591
