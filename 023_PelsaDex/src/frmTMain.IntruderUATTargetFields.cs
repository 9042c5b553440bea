/*
 * Intruder-page event handlers in the main form: each one takes a control's edit, writes it
 * through its data binding, and passes it on to the scenario as an intruder field. Every handler
 * reads its table index and column name from the control's comma-separated Tag. It skips work
 * while the intruder page is loading or the binding is inactive, and then commits the DataSet. A
 * Changing* helper then maps the UI intruder number to a scenario number through GetINumber,
 * storing the value in table 3 for Dynamic targets or table 2 for Static ones. Unless
 * CreatingIntruderPage is set, it then rebuilds UAT/ADS-B or squitter output for the current
 * scenario type and channel. The FEC handler is different: it is driven by the button's text and
 * writes hex parity into the intruder page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Net.NetworkInformation;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEMessage;
using SoltaVel;
using TPGEUtilities;
using TPGEReedSol;
using CYVIDOR;
using TPGEFruitPower;
using AlvaLor;
using TalsaVex;
using TrafficDisplay;
using GarneVik;
using SYTATIX;
using TPGEExportData;

//
//   `%%%%%%%%%%%%%%%`
//     ,,,,,,,,,,,,,,,,,,,,,,
//     |                      |
//     |   frmMain.cs [Design]|
//     |                      |
//     |   Main Window        |
//     |                      |
//     |                      |
//     `----------------------`
//         `%%%%%%%%%%%%%%%`
//
#region *** frmMain ***
//		/////////////////////////////////////////////////////////////////
//
//						frmMain.cs
//
//			Main form used to display the data pelriza
//			and to test data from the form.  
//			This tool is similar to the Traffic Pattern 
//			Generator.
//
//		/////////////////////////////////////////////////////////////////
#endregion

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
        #region Page Four Controls Handlers
        #region Intruders Page 4 Handlers
        //'Intruder' Page DataBinding ::: este es de IAlt : Attribute Target Type
        private void HandleEventIAltTypeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e) 
        {
            // Handles the altitude-type switch on the intruder page; Switch.Value is a bool, so
            // the edit is compared and forwarded as "True" or "False".
            NationalInstruments.UI.WindowsForms.Switch mycbx = (NationalInstruments.UI.WindowsForms.Switch)sender;
            // The Tag must hold at least three comma-separated parts: the second is parsed as a
            // 16-bit table index and the third is the column name, so a shorter Tag or a
            // non-numeric index throws here.
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            // Nothing is written while tcasIntruder.LoadingPage is true, so values pushed into the
            // controls during page load are not echoed back into the DataSet or the scenario.
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["Value"].IsBinding)
                {
                    // The row 0 cell of the tagged table and column is unboxed as bool and
                    // compared with the switch; it is written only when they differ, so an
                    // unchanged value leaves the DataSet untouched.
                    if((bool)tcasIntruder.dataSetIntruder.Tables[iIndex].Rows[0][sCol] != mycbx.Value)
                    {
                        // WriteValue pushes the switch value into the bound cell, and
                        // AcceptChanges then commits it, so the row holds no pending changes
                        // afterward.
                        mycbx.DataBindings["Value"].WriteValue(); //Binding Write action...
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    // With no type selected, the DataSet still takes the write but the scenario is
                    // not updated.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Field 73 is passed as both the dynamic and the static field index, and
                        // CreatingIntruderPage goes in as the newpage flag that suppresses output
                        // rebuilds.
                        ChangingTargetAltitudeType(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex,
                                                                   (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                    currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex,
                                                                    tcasIntruder.cboPayload.SelectedIndex, 73, 73, mycbx.Value.ToString(), CreatingIntruderPage);
                    }
                }
        }

        /// <summary>
        /// Stores the vertical-velocity-source value in the scenario, then rebuilds UAT/ADS-B
        /// output or, if the scenario does not route that way, the velocity squitter for the
        /// intruder.
        /// </summary>
        private void ChangingTargetVVSource(string itype, int imode, Int16 inumber, Int16 ireference, string channel, int iagstate, int ipl,
                        int idfield, int isfield, string value, bool newpage)
        {
            // itype is the type combo's text, so it is matched against the enum member names; a
            // string matching neither name leaves inum as the raw UI intruder number and stores
            // nothing.
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                // Dynamic targets are looked up as aircraft and written to intruder table 3 at
                // idfield.
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, value);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                // Static targets are looked up as ground intruders and written to table 2 at
                // isfield; since the two names differ, at most one of these blocks runs.
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, value);
            }
            // newpage is true while the page is being built, and then only the stored data changes
            // and no output is rebuilt.
            if (newpage == false)
            {
                // iselex is the channel number derived from the channel text, which the routing
                // test checks against 4 and 5.
                byte iselex = mytools.GetPelrizaChannel(channel);
                // Because && binds tighter than ||, TraCAS always takes the UAT/ADS-B branch, and
                // TCAS_TIS takes it only when a payload is selected (ipl >= 0) and mode index is
                // 5. ADS_B needs pelriza 4 or 5, while ADS_B_TIS needs pelriza 4.
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
                else
                    UpdateVelocityTypeSquitterOfIntruderByGround(inum, imode, itype, false);
            }
        }

        //'Intruder' Page :: This one is of 'VV Source' : Attribute  Target Vertical Speed or Rate
        private void HandleEventVVSourceOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // Vertical-velocity-source switch: same flow as the altitude-type handler, but it
            // forwards the edit through ChangingTargetVVSource with field 76.
            NationalInstruments.UI.WindowsForms.Switch mycbx = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["Value"].IsBinding)
                {
                    // Writes only when the stored bool differs from the switch, as in the
                    // altitude-type handler.
                    if ((bool)tcasIntruder.dataSetIntruder.Tables[iIndex].Rows[0][sCol] != mycbx.Value)
                    {
                        mycbx.DataBindings["Value"].WriteValue(); //Binding Write action...
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }
                    // The type selection is checked, but the channel combo's SelectedItem is not;
                    // it is dereferenced unconditionally in the argument list.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingTargetVVSource(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex,
                                                                   (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                   currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex,
                                                                   tcasIntruder.cboPayload.SelectedIndex, 76, 76, mycbx.Value.ToString(), CreatingIntruderPage);
                }
        }


        //Intruder page - Target Mode Status'
        private void ChangingTargetMSO(string itype, int imode, Int16 inumber, Int16 ireference, string channel, int iagstate, int ipl, int idfield, 
            int isfield, string value, bool newpage)
        {
            // Stores the Target Mode Status value and, outside page creation, rebuilds UAT/ADS-B
            // output under the same routing test as ChangingTargetVVSource; when that test fails
            // nothing else is sent, since there is no squitter fallback here.
            Int16 inum = inumber;
            Type eI = typeof(eIType);
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, value);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, value);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                // Worked case: ScenarioType ADS_B_TIS on channel 5 fails every clause (ADS_B_TIS
                // needs channel 4), so no rebuild happens; ADS_B on channel 5 passes the first
                // clause.
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }
        //'Intruder' Page :: This is for 'Target Mode Status'
        private void HandleEventIMSOOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Mode Status numeric edit: unlike the switch handlers it writes the binding without
            // first comparing against the stored cell, and it commits currentDataSet rather than
            // tcasIntruder.dataSetIntruder.
            NationalInstruments.UI.WindowsForms.NumericEdit mynum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] sTag = mynum.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
            {
                if (mynum.DataBindings["Value"].IsBinding)
                {

                    // The write happens on every value change that passes the guards, even if the
                    // value equals the stored one.
                    mynum.DataBindings["Value"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // mynum.Value is a double, so its ToString text is what reaches the scenario
                    // as field 72.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingTargetMSO(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex,
                                                                       (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                       currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex,
                                                                       tcasIntruder.cboPayload.SelectedIndex, 72, 72, mynum.Value.ToString(), CreatingIntruderPage);
                }
            }
        }

        //'Intruder' Page :: Attributes Intruder Code Offset
        private void HandleEventOffSetOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Code-offset numeric edit: writes and commits like the Mode Status handler, then
            // stores field 84 through ChangingIntruderField, which receives no mode, A/G state or
            // payload arguments.
            NationalInstruments.UI.WindowsForms.NumericEdit mynum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] sTag = mynum.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
            {
                if (mynum.DataBindings["Value"].IsBinding)
                {
                    mynum.DataBindings["Value"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // No UAT/ADS-B or squitter rebuild is requested from this handler itself.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 84, 84, mynum.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Runs the FEC calculation when the button's text changes to something containing
        /// "Calculating", so setting that text is what triggers it.
        /// </summary>
        private void HandleEventFECCalculateOnTextChanged(object sender, EventArgs e)
        {
            Button mycbx = (Button)sender;
            try
            {
                // Restoring the text to "FEC Calculator" below raises TextChanged again, but that
                // text fails this test, so the handler does not run twice.
                if (mycbx.Text.ToString().Contains("Calculating"))
                {

                    // CreatingIntruderPage is raised for the duration so that handlers fired by
                    // the parity text change store data without rebuilding output.
                    Cursor = Cursors.WaitCursor;
                    CreatingIntruderPage = true;
                    // Messages of up to 36 characters use the basic FEC and longer ones the long
                    // FEC: a 36-character message goes basic, a 37-character one long.
                    if (tcasIntruder.txtADSBMsg.Text.Length <= 36)
                        tcasIntruder.txtFECParity.Text = mytools.GetString(myReedS.CalculateBasicADSBFEC(
                                            mytools.GetBytes(mytools.GetBinFormat(tcasIntruder.txtADSBMsg.Text, tcasIntruder.txtADSBMsg.Text.Length))), "X2", true);
                    else
                        tcasIntruder.txtFECParity.Text = mytools.GetString(myReedS.CalculateLongADSBFEC(
                                            mytools.GetBytes(mytools.GetBinFormat(tcasIntruder.txtADSBMsg.Text, tcasIntruder.txtADSBMsg.Text.Length))), "X2", true);
                    // If the FEC calculation throws, the catch clears CreatingIntruderPage and
                    // restores the cursor instead.
                    CreatingIntruderPage = false;
                    // The cursor goes back to Hand when touch controls are active and to Default
                    // otherwise.
                    Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    // Resets the button label; this assignment re-enters this handler once and
                    // exits at the "Calculating" test.
                    mycbx.Text = "FEC Calculator";
                    // Column 95 of row 0 in table 0 holds the button text, and it is reset too so
                    // the stored copy matches the button.
                    currentDataSet.Tables[0].Rows[0][95] = "FEC Calculator"; //Restore Button Text...
                }
            }
            catch (Exception)
            {
                // On failure, the page flag, the cursor, the button text and its stored copy are restored.
                CreatingIntruderPage = false;
                Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                mycbx.Text = "FEC Calculator";
                currentDataSet.Tables[0].Rows[0][95] = "FEC Calculator"; //Restore Button Text...
            }
        }

        /// <summary>
        /// Stores the UTC flag field and, outside page creation, rebuilds UAT/ADS-B output under
        /// the shared routing test; other scenario types only get the stored value.
        /// </summary>
        private void ChangingTargetUTCFlag(string itype, int imode, Int16 inumber, Int16 ireference, string channel, int iagstate, int ipl, int idfield,
                        int isfield, string value, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, value);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, value);
            }
            if (newpage == false)
            {
                // Same routing test as the other Changing* helpers; for TCAS_TIS, mode index 5 and
                // a selected payload are both needed.
                byte iselex = mytools.GetPelrizaChannel(channel);
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        private void HandleEventUTCFlagOnCheckedChanged(object sender, EventArgs e)
        {
            // UTC checkbox: binds through "Checked" instead of "Value", and there is no comparison
            // before the write.
            CheckBox mycbx = (CheckBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["Checked"].IsBinding)
                {
                    // Pushes the checkbox state into the bound cell and commits it.
                    mycbx.DataBindings["Checked"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // Checked.ToString yields "True" or "False", stored as field 77.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingTargetUTCFlag(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, 
                                                                   (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                   currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, 
                                                                   tcasIntruder.cboPayload.SelectedIndex, 77, 77, mycbx.Checked.ToString(),
                                                                   CreatingIntruderPage);
                }
        }

        /// <summary>
        /// UAT offset-override checkbox: always stores field 87, and when the box is cleared in
        /// ADS_B, TraCAS or ADS_B_TIS scenarios it also reapplies the UAT offset.
        /// </summary>
        private void HandleEventUATOffsetOverrideOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox mycbx = (CheckBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["Checked"].IsBinding)
                {
                    mycbx.DataBindings["Checked"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The override flag goes in as field 87, for both Dynamic and Static
                        // targets.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 87, 87, mycbx.Checked.ToString());

                        if (currentScenario != null)
                        {
                            // The offset is reapplied only for the three ADS-B style scenario
                            // types; TCAS_TIS and the others stop after storing the flag.
                            if (currentScenario.ScenarioType == eScenarioType.ADS_B || currentScenario.ScenarioType == eScenarioType.TraCAS ||
                                currentScenario.ScenarioType == eScenarioType.ADS_B_TIS)
                            {
                                // Only clearing the override reapplies the offset; checking it
                                // just stores the flag.
                                if (mycbx.Checked == false)
                                {
                                    // The payload index selects which message text
                                    // ChangingUATOffSet receives.
                                    switch (tcasIntruder.cboPayload.SelectedIndex)
                                    {
                                        // Payload indexes 11 and 12 pass the current ADS-B message
                                        // text.
                                        case 11: //uplink (TIS-B)
                                        case 12: //uplink (Reserved)
                                            ChangingUATOffSet(tcasIntruder.cboType.SelectedItem.ToString(),
                                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.txtADSBMsg.Text);
                                            break;
                                        // Every other payload index, including -1 when none is
                                        // selected, passes an empty string.
                                        default:
                                            ChangingUATOffSet(tcasIntruder.cboType.SelectedItem.ToString(),
                                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                currentScenario.cboChannel.SelectedItem.ToString(), "");
                                            break;
                                    }

                                }
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Stores the Address Qualifier value and, outside page creation, rebuilds UAT/ADS-B output
        /// under the shared routing test.
        /// </summary>
        private void ChangingTargetAddressQ(string itype, int imode, Int16 inumber, Int16 ireference, string channel, int iagstate, int ipl, int idfield, 
            int isfield, string value, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, value);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, value);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        /// <summary>
        /// Address Qualifier numeric edit: writes and commits unconditionally, then forwards the
        /// value as field 79.
        /// </summary>
        private void HandleEvenAddressQOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            //'Add/Edit Intruder' Page :: This one is ADDRESS Q value...
            NationalInstruments.UI.WindowsForms.NumericEdit mynum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] sTag = mynum.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mynum.DataBindings["Value"].IsBinding)
                {
                    // Pushes the edited number into the bound cell before the scenario is updated.
                    mynum.DataBindings["Value"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingTargetAddressQ(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex,
                                                                       (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                       currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex,
                                                                       tcasIntruder.cboPayload.SelectedIndex, 79, 79, mynum.Value.ToString(), CreatingIntruderPage);
                }
        }

        /// <summary>
        /// Stores the TAH type selection; note that this helper takes channel before imode, unlike
        /// the ChangingTarget* helpers, so argument order must follow its signature.
        /// </summary>
        private void ChangingIntruderTAHType(string itype, Int16 inumber, Int16 ireference, string channel, int imode, int iagstate, int ipl,
                        int idfield, int isfield, string svalue, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, svalue);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, svalue);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                // Example: TCAS_TIS with no payload selected has ipl -1, which fails its clause,
                // so no rebuild happens even at mode index 5.
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        /// <summary>
        /// TAH type combo: binds through "SelectedItem" and forwards the selected item's text as
        /// field 80.
        /// </summary>
        private void HandleEventTAHTypeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            //'Intruder' Page : TAH Type selection..
            ComboBox mycbx = (ComboBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["SelectedItem"].IsBinding)
                {
                    // Writes the chosen item into the bound cell and commits it.
                    mycbx.DataBindings["SelectedItem"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // mycbx.SelectedItem is dereferenced in the call, so a combo with no selection
                    // would throw here.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderTAHType(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                       currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex,
                                                                       tcasIntruder.cboPayload.SelectedIndex, 80, 80, mycbx.SelectedItem.ToString(), CreatingIntruderPage);
                }
        }

        /// <summary>
        /// Stores the GPS antenna lateral offset selection, then rebuilds UAT/ADS-B output outside
        /// page creation; the parameter order matches ChangingIntruderTAHType.
        /// </summary>
        private void ChangingIntruderGPSAntennaLateral(string itype, Int16 inumber, Int16 ireference, string channel, int imode, int iagstate, int ipl,
                        int idfield, int isfield, string svalue, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, svalue);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, svalue);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        /// <summary>
        /// GPS lateral combo: same flow as the TAH type handler, forwarding field 85.
        /// </summary>
        private void HandleEventGPSLateralOnSelectedIndexChanged(object sender, EventArgs e)
        {
            //'Intruder' Page : GPS Lateral selection..
            ComboBox mycbx = (ComboBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["SelectedItem"].IsBinding)
                {
                    mycbx.DataBindings["SelectedItem"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderGPSAntennaLateral(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                       currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex,
                                                                       tcasIntruder.cboPayload.SelectedIndex, 85, 85, mycbx.SelectedItem.ToString(), CreatingIntruderPage);
                }
        }

        /// <summary>
        /// Stores the GPS antenna longitudinal offset selection, using the same lookup and routing
        /// as the lateral helper.
        /// </summary>
        private void ChangingIntruderGPSAntennaLongitudinal(string itype, Int16 inumber, Int16 ireference, string channel, int imode, int iagstate, int ipl,
                        int idfield, int isfield, string svalue, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, svalue);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, svalue);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType==eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        /// <summary>
        /// GPS longitudinal combo: same flow as the TAH type handler, forwarding field 86.
        /// </summary>
        private void HandleEventGPSLongitudinalOnSelectedIndexChanged(object sender, EventArgs e)
        {
            //'Intruder' Page : GPS Longitudinal selection..
            ComboBox mycbx = (ComboBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["SelectedItem"].IsBinding)
                {
                    mycbx.DataBindings["SelectedItem"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // Arguments follow the helper's order: type, intruder, reference, channel,
                    // mode, A/G state, payload, then the field indexes.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderGPSAntennaLongitudinal(tcasIntruder.cboType.SelectedItem.ToString(), 
                            (short)tcasIntruder.numIntruder.Value, 
                            (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 
                            tcasIntruder.cboMode.SelectedIndex, 
                            tcasIntruder.cboAGState.SelectedIndex,
                            tcasIntruder.cboPayload.SelectedIndex, 86, 86, 
                            mycbx.SelectedItem.ToString(), CreatingIntruderPage);
                }
        }

        /// <summary>
        /// Stores the aircraft/vehicle size selection, then rebuilds UAT/ADS-B output outside page
        /// creation under the shared routing test.
        /// </summary>
        private void ChangingIntruderAVSize(string itype, Int16 inumber, Int16 ireference, string channel, int imode, int iagstate, int ipl, 
            int idfield, int isfield, string svalue, bool newpage)
        {
            Type eI = typeof(eIType);
            Int16 inum = inumber;
            if (itype == Enum.GetName(eI, eIType.Dynamic))
            {
                inum = currentScenario.GetINumber(eIType.Aircraft, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inum, idfield, svalue);
            }
            if (itype == Enum.GetName(eI, eIType.Static))
            {
                inum = currentScenario.GetINumber(eIType.Ground, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inum, isfield, svalue);
            }
            if (newpage == false)
            {
                byte iselex = mytools.GetPelrizaChannel(channel);
                if (currentScenario.ScenarioType == eScenarioType.ADS_B && (iselex == 4 || iselex == 5) ||
                    (currentScenario.ScenarioType == eScenarioType.ADS_B_TIS && iselex == 4 ||
                    currentScenario.ScenarioType == eScenarioType.TraCAS || currentScenario.ScenarioType == eScenarioType.TCAS_TIS && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inum, ireference, channel, itype, ipl, iagstate);
            }
        }

        /// <summary>
        /// AV size combo: same flow as the TAH type handler, forwarding field 81.
        /// </summary>
        private void HandleEventAVSizeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            //'Intruder' Page : AV Size selection..
            ComboBox mycbx = (ComboBox)sender;
            string[] sTag = mycbx.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mycbx.DataBindings["SelectedItem"].IsBinding)
                {
                    mycbx.DataBindings["SelectedItem"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderAVSize(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                                       currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex,
                                                                       tcasIntruder.cboPayload.SelectedIndex, 81, 81, mycbx.SelectedItem.ToString(), CreatingIntruderPage);
                }
        }

        /// <summary>
        /// Bearing-rate numeric edit: writes and commits, then stores field 82 through
        /// ChangingIntruderField with no output rebuild from this handler.
        /// </summary>
        private void HandleEventBearingRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            //'Tracking Status Panel' : These are for Bearings and ranges of intruders position page 4...
            NationalInstruments.UI.WindowsForms.NumericEdit mynum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] sTag = mynum.Tag.ToString().Split(new Char[] { ',' });
            Int16 iIndex = Convert.ToInt16(sTag[1]);
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mynum.DataBindings["Value"].IsBinding)
                {
                    mynum.DataBindings["Value"].WriteValue(); //Binding Write action...
                    currentDataSet.AcceptChanges();
                    // Only the type selection is checked before the scenario is updated.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 82, 82, mynum.Value.ToString());
                }
        }

        /// <summary>
        /// Position numeric edit: stores field 91 and, for the non-ADS-B scenario types, rebuilds
        /// the intruder's position squitters.
        /// </summary>
        private void HandleEventPosSSOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            //'Tracking Status Panel' : These are for Bearings and ranges of intruders position page 4...
            Type eI = typeof(eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit mynum = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] sTag = mynum.Tag.ToString().Split(new Char[] { ',' });
            // inumber stays 0 when the type matches neither Dynamic nor Static, so a squitter
            // update would then target intruder 0.
            Int16 iIndex = Convert.ToInt16(sTag[1]), inumber = 0;
            string sCol = sTag[2];
            if (iIndex >= 0 && sCol.Length > 0 && !tcasIntruder.LoadingPage)
                if (mynum.DataBindings["Value"].IsBinding)
                {
                    // The wait cursor is shown while the value is stored and squitters are
                    // rebuilt.
                    this.Cursor = Cursors.WaitCursor;
                    // The comparison reads fixed column 115, not the tagged column, as text; the
                    // binding is written only when the two strings differ.
                    if (tcasIntruder.dataSetIntruder.Tables[iIndex].Rows[0][115].ToString() != mynum.Value.ToString())
                    {
                        mynum.DataBindings["Value"].WriteValue(); //Binding Write action...
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // As in the Changing* helpers, Dynamic maps to aircraft and table 3, and
                        // Static maps to ground and table 2.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eI, eIType.Dynamic))
                        {
                            inumber = currentScenario.GetINumber(eIType.Aircraft, (short)tcasIntruder.numIntruder.Value,
                                                                    (short)tcasIntruder.numIReference.Value,
                                                                    currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, inumber, 91, mynum.Value.ToString());
                        }
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eI, eIType.Static))
                        {
                            inumber = currentScenario.GetINumber(eIType.Ground, (short)tcasIntruder.numIntruder.Value,
                                                                    (short)tcasIntruder.numIReference.Value,
                                                                    currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, inumber, 91, mynum.Value.ToString());
                        }
                        // This is the reverse of the UAT routing: squitters are rebuilt only
                        // outside page creation and only when the scenario is not ADS_B, TraCAS or
                        // ADS_B_TIS. (int) drops the fraction, so 12.7 is sent as 12.
                        if (CreatingIntruderPage == false && currentScenario.ScenarioType != eScenarioType.ADS_B &&
                            currentScenario.ScenarioType != eScenarioType.TraCAS && currentScenario.ScenarioType != eScenarioType.ADS_B_TIS)
                            UpdatePositionSquittersOfIntruderByPosField(inumber, tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboType.SelectedItem.ToString(),
                                (int)mynum.Value, 37, 2);
                    }
                    // Restores the cursor to Hand or Default, depending on the touch-control
                    // setting.
                    Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                }
        }
        #endregion
        #endregion


    }
}
