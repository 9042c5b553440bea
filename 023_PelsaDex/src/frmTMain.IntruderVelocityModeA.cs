/*
 * Handles edits on the intruder page for velocity, vertical speed and track. It also handles the
 * Mode A code digits and ident bit, the DO-260, surface movement, surface speed and miscellaneous
 * selections, and the miss altitude, phase and range values. Each handler checks the control's tag
 * and tcasIntruder.LoadingPage, usually writes the bound value into currentDataSet and accepts it,
 * then calls a Changing method with the page's current values and a pair of field indexes. The
 * Changing methods defined here map the shown intruder number through GetINumber. They store the
 * value in the ADSBIntruder or fraADSBiTarget data, depending on the type, and, unless
 * CreatingIntruderPage is set, rebuild the matching squitters or payloads. The DO-260 and movement
 * selections also consume tcasIntruder.actionEvent.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;


using TPGEUtilities;
using AlvaLor;
using NumericEntry;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Velocity edit handler. After the save, it sends the edited velocity to
        /// ChangingIntruderVelocity together with the page's current vertical speed and track, the
        /// page's mode, payload and availability flags, and the field pair 18 and 16.
        /// </summary>
        private void HandleEventIVelocityOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The tag is a comma-separated list with at least three entries. Entry 1 must parse as
            // a 16-bit integer, or Convert.ToInt16 throws. Entry 2 names the target control. A
            // negative field or an empty name turns the handler into a no-op.
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // Entry 0 of the tag is never read here. Only entries 1 and 2 feed the guard below,
            // and dfield and tControl are used for nothing else.
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            // LoadingPage suppresses the handler while the page fills its controls from the data
            // set. Without it, every value loaded would be written back and the messages rebuilt
            // once per control.
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                // The wait cursor is set only after every guard condition holds, so an ignored
                // change never touches the pointer. It then stays set through the save and the
                // rebuild.
                Cursor = Cursors.WaitCursor;
                // Push the edited value into the bound row, then accept it, before anything is
                // rebuilt. The rebuild reads the scenario data, so reversing these steps would
                // build messages from the old value.
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // When no intruder type is selected, the rebuild is skipped, but the value written
                // above stays saved and accepted. numIntruder and numIReference are read as
                // doubles and cast to short, so any fraction is dropped: 3.0 becomes 3.
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderVelocity(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, tcasIntruder.numVerticalSpeed.Value, tcasIntruder.numTrack.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex, tcasIntruder.chkEWVAvailable.Checked, tcasIntruder.chkNSVAvailable.Checked, tcasIntruder.chkVRAvailable.Checked, tcasIntruder.chkGrndSpeedNoData.Checked, tcasIntruder.GetHeadingGndTrackStatus(), tcasIntruder.chkAirSAvailable.Checked, 18, 16, ctrl.Value, CreatingIntruderPage);
                // Restore the pointer that matches the current touch mode. Don't leave the wait
                // cursor showing.
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Stores a vertical speed edit for the selected intruder, then rebuilds what it transmits.
        /// Only one of the two type branches can match, because the enum names differ. If the type
        /// is neither, nothing is stored, but the rebuild below still runs.
        /// </summary>
        private void ChangingIntruderVSpeed(string itype, int imode, short inumber, short ireference, double ivelocity, double itrack, string channel, int iagstate, int ipl, bool iewavailable, bool insavailable, bool ivravailable, bool igndspeednodata, bool igndtrackstatus, bool iasavailable, int idfield, int isfield, double value, bool newpage)
        {
            // The type is matched by comparing text with Enum.GetName. itype must therefore equal
            // the name of Dynamic or Static exactly, including case, or neither branch stores
            // anything.
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                // GetINumber maps the number shown on the page to the scenario's intruder number
                // for this reference and channel. Every later call must use the mapped number, not
                // the displayed one.
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                // The double is stored as text through ToString, which follows the current
                // culture. For example, 12.5 is stored as "12,5" under a culture that uses a
                // decimal comma.
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value.ToString());
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                // Static intruders are looked up under IADSB and stored with isfield, not idfield,
                // in the fraADSBiTarget data. Dynamic intruders use IBEACON, idfield and the
                // ADSBIntruder data.
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value.ToString());
            }
            // While the intruder page is being created, only the data is saved. The messages are
            // built once the page is complete.
            if (!newpage)
            {
                // Channel codes 4 and 5 select the branch below. The same condition appears in the
                // track change, so both edits route identically and must be changed together.
                byte selchannel = mytools.GetPelrizaChannel(channel);
                // These scenario and channel combinations transmit payload messages, so the
                // payloads are rebuilt. All other cases rebuild the velocity squitters instead.
                if ((currentScenario.ScenarioType == eScenarioType.Ground_TCAS_with_ADS_B_UAT_Broadcast_Airborne && (selchannel == 4 || selchannel == 5)) || (currentScenario.ScenarioType == eScenarioType.Supplemental_ADS_B_Out_Airborne && selchannel == 4) || currentScenario.ScenarioType == eScenarioType.Ground_ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne || (currentScenario.ScenarioType == eScenarioType.ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                else
                    UpdateVelocitySquittersOfIntruder(inumber, imode, itype, ivelocity, itrack, value, iewavailable, insavailable, ivravailable, igndspeednodata, igndtrackstatus, iasavailable);
            }
        }
        /// <summary>
        /// Vertical speed edit handler. It passes numVelocity and numTrack as the other two
        /// velocity components and 19 and 17 as the field pair. Traced through
        /// ChangingIntruderVSpeed, a Dynamic intruder stores the edit in field 19 and a Static one
        /// stores it in field 17.
        /// </summary>
        private void HandleEventIVerticalSpeedOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            // This is the same four-part guard as the velocity handler. If the Value binding isn't
            // active, nothing is saved and the cursor isn't changed.
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                Cursor = Cursors.WaitCursor;
                // As with velocity, the row is written and accepted before ChangingIntruderVSpeed
                // stores the value and rebuilds.
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // The channel is passed here as the selected item's text. It is turned into a
                // channel code only inside the rebuild branch of ChangingIntruderVSpeed, through
                // GetPelrizaChannel.
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderVSpeed(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, tcasIntruder.numVelocity.Value, tcasIntruder.numTrack.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex, tcasIntruder.chkEWVAvailable.Checked, tcasIntruder.chkNSVAvailable.Checked, tcasIntruder.chkVRAvailable.Checked, tcasIntruder.chkGrndSpeedNoData.Checked, tcasIntruder.GetHeadingGndTrackStatus(), tcasIntruder.chkAirSAvailable.Checked, 19, 17, ctrl.Value, CreatingIntruderPage);
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Same flow as the vertical speed change, but the edited value is the track.
        /// </summary>
        private void ChangingIntruderTrack(string itype, int imode, short inumber, short ireference, double ivelocity, double ivspeed, string channel, int iagstate, int ipl, bool iewavailable, bool insavailable, bool ivravailable, bool igndspeednodata, bool igndtrackstatus, bool iasavailable, int idfield, int isfield, double value, bool newpage)
        {
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                // The mapped number replaces inumber. It is used for the store, for the payload
                // rebuild and for the squitter rebuild that follow.
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value.ToString());
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value.ToString());
            }
            // Here ivspeed comes from the page and value is the edited track. In the squitter
            // rebuild, value takes the track slot between ivelocity and ivspeed. The three
            // components therefore reach UpdateVelocitySquittersOfIntruder in the order velocity,
            // track, vertical speed, the same order the vertical speed change uses.
            if (!newpage)
            {
                // This routing matches the vertical speed change. For example, a
                // Supplemental_ADS_B_Out_Airborne scenario on channel code 5 fails its own clause.
                // Unless another clause matches, it rebuilds velocity squitters rather than
                // payloads.
                byte selchannel = mytools.GetPelrizaChannel(channel);
                // Ground_ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne always rebuilds
                // payloads, whatever the channel. For
                // ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne, payloads are rebuilt only
                // when ipl is at least 0 and imode is 5. With no payload selected,
                // cboPayload.SelectedIndex is -1, so the velocity squitters are rebuilt instead.
                if ((currentScenario.ScenarioType == eScenarioType.Ground_TCAS_with_ADS_B_UAT_Broadcast_Airborne && (selchannel == 4 || selchannel == 5)) || (currentScenario.ScenarioType == eScenarioType.Supplemental_ADS_B_Out_Airborne && selchannel == 4) || currentScenario.ScenarioType == eScenarioType.Ground_ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne || (currentScenario.ScenarioType == eScenarioType.ADS_B_Out_ADS_B_In_Interrogating_Broadcast_Airborne && ipl >= 0 && imode == 5))
                    UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                else
                    UpdateVelocitySquittersOfIntruder(inumber, imode, itype, ivelocity, value, ivspeed, iewavailable, insavailable, ivravailable, igndspeednodata, igndtrackstatus, iasavailable);
            }
        }
        /// <summary>
        /// Track edit handler. It passes numVelocity and numVerticalSpeed as the other components
        /// and 20 and 18 as the field pair. A Dynamic intruder stores the track in field 20, and a
        /// Static one stores it in field 18.
        /// </summary>
        private void HandleEventITrackOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                // The cursor is restored from ActivatedTouchCtrls after ChangingIntruderTrack
                // returns, so the wait cursor covers both the save and the rebuild.
                Cursor = Cursors.WaitCursor;
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderTrack(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, tcasIntruder.numVelocity.Value, tcasIntruder.numVerticalSpeed.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex, tcasIntruder.chkEWVAvailable.Checked, tcasIntruder.chkNSVAvailable.Checked, tcasIntruder.chkVRAvailable.Checked, tcasIntruder.chkGrndSpeedNoData.Checked, tcasIntruder.GetHeadingGndTrackStatus(), tcasIntruder.chkAirSAvailable.Checked, 20, 18, ctrl.Value, CreatingIntruderPage);
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Shared by the four code-digit handlers and the ident bit. Each of them passes its own
        /// pair of field indexes, and all of them rebuild the same code squitter.
        /// </summary>
        private void ChangingIntruderModeACode(string itype, short inumber, short ireference, string channel, int idfield, int isfield, string value, bool newpage)
        {
            // value arrives as text and is stored unchanged. The digit handlers send a double's
            // ToString, and the ident handler sends "True" or "False".
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value);
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value);
            }
            // UpdateSquitterOfIntruderByModeACode is given no intruder number, type or value. The
            // mapping above therefore decides only which stored row changes, and the rebuild gets
            // everything else on its own.
            if (!newpage)
                UpdateSquitterOfIntruderByModeACode();
        }
        /// <summary>
        /// Code digit A handler with field pair 21 and 19. Digits B, C and D and the ident bit use
        /// 22/20, 23/21, 24/22 and 25/23. In each pair, the Dynamic field is two above the Static
        /// one.
        /// </summary>
        private void HandleEventIModeAAOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            // Unlike the speed handlers, binding is checked inside the block. The wait cursor is
            // shown and reset even when the control isn't bound, and then nothing is saved.
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage)
            {
                Cursor = Cursors.WaitCursor;
                if (ctrl.DataBindings["Value"].IsBinding)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // ctrl.Value.ToString() turns the digit into text, so a digit value of 7 is
                    // stored as "7".
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderModeACode(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 21, 19, ctrl.Value.ToString(), CreatingIntruderPage);
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Code digit B. It follows the same flow as digit A, with the field pair 22 and 20.
        /// </summary>
        private void HandleEventIModeABOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage)
            {
                Cursor = Cursors.WaitCursor;
                if (ctrl.DataBindings["Value"].IsBinding)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderModeACode(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 22, 20, ctrl.Value.ToString(), CreatingIntruderPage);
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Code digit C. It follows the same flow as digit A, with the field pair 23 and 21.
        /// </summary>
        private void HandleEventIModeACOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage)
            {
                Cursor = Cursors.WaitCursor;
                if (ctrl.DataBindings["Value"].IsBinding)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderModeACode(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 23, 21, ctrl.Value.ToString(), CreatingIntruderPage);
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Code digit D. It follows the same flow as digit A, with the field pair 24 and 22.
        /// </summary>
        private void HandleEventIModeADOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage)
            {
                Cursor = Cursors.WaitCursor;
                if (ctrl.DataBindings["Value"].IsBinding)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderModeACode(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 24, 22, ctrl.Value.ToString(), CreatingIntruderPage);
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// The ident bit is stored as the text of the Boolean, "True" or "False", not as a number.
        /// </summary>
        private void HandleEventIModeAIdentBitOnCheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast to CheckBox, so this handler works only on a CheckBox. Its guard
            // tests the Checked binding instead of Value.
            CheckBox ctrl = (CheckBox)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage)
            {
                Cursor = Cursors.WaitCursor;
                if (ctrl.DataBindings["Checked"].IsBinding)
                {
                    ctrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // The field pair for the ident bit is 25 and 23. It goes through the same
                    // ChangingIntruderModeACode path as the four digits.
                    if (tcasIntruder.cboType.SelectedItem != null)
                        ChangingIntruderModeACode(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 25, 23, ctrl.Checked.ToString(), CreatingIntruderPage);
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Changing this selection discards the intruder's stored waypoints. They are removed after
        /// the data update, so the removal uses the mapped intruder number.
        /// </summary>
        private void ChangingIntruderDO260(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                // The mapped number is written back into inumber. The waypoint filter and both
                // squitter rebuilds below then read that same variable.
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value);
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value);
            }
            // The filter string matches rows on the mapped INumber. Using the displayed number
            // here could clear another intruder's waypoints.
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
                currentScenario.RemoveWaypoints("INumber = " + inumber.ToString(), eIType.IBEACON);
            // A type that matches neither name stores nothing and removes no waypoints. The
            // rebuild below still runs unless the page is being created.
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
                currentScenario.RemoveWaypoints("INumber = " + inumber.ToString(), eIType.IADSB);
            // The DO-260 specific squitters are rebuilt first, then the general squitters of this
            // intruder. The false argument is passed unchanged to that rebuild.
            if (!newpage)
            {
                UpdateSquitterOfIntruderByDO260();
                UpdateSquitterOfIntruder(inumber, imode, itype, false);
            }
        }
        /// <summary>
        /// DO-260 selection handler. It passes ctrl.SelectedIndex as do260, the field index 50 for
        /// both types and the selected item's text as the stored value.
        /// </summary>
        private void HandleEventDO260OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl = (ComboBox)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            // This handler passes the selected item's text straight to the data update, without a
            // WriteValue and AcceptChanges step of its own.
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["SelectedItem"].IsBinding)
            {
                Cursor = Cursors.WaitCursor;
                // When no type is selected, nothing is stored or rebuilt. The actionEvent switch
                // below still runs and clears the flag.
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderDO260(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, (uint)tcasIntruder.numAA.Value, ctrl.SelectedIndex, tcasIntruder.chkGround.Checked, currentScenario.cboChannel.SelectedItem.ToString(), 50, 50, ctrl.SelectedItem.ToString(), CreatingIntruderPage);
                // Pending refresh requests are only acted on for operator edits. While loading
                // from an external source, actionEvent is left as it is.
                if (!tcasIntruder.LoadingFromExternalSource)
                {
                    // actionEvent is set elsewhere on the intruder page. It is consumed here
                    // exactly once and cleared, so the same refresh doesn't fire again on the next
                    // change.
                    switch (tcasIntruder.actionEvent)
                    {
                        case eActionEvent.RefreshSplitCollData:
                            // The refresh runs immediately, inside this handler, and is passed
                            // true.
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.RefreshSplitCollPages:
                            // Only a flag is set here. The page refresh itself happens wherever
                            // AuthorizedRefreshPages is checked.
                            AuthorizedRefreshPages = true;
                            break;
                    }
                    // Every value is reset to 0 here, including any value the switch doesn't
                    // handle. An event is therefore consumed by the first DO-260 or movement
                    // change made after it is set.
                    tcasIntruder.actionEvent = 0;
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Surface movement change. Only the surface squitters are rebuilt, whatever the scenario
        /// type.
        /// </summary>
        private void ChangingIntruderMovement(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value);
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value);
            }
            if (!newpage)
                UpdateSurfaceSquittersOfIntruder(inumber, imode, itype);
        }
        /// <summary>
        /// Movement selection handler. It passes cboDO260.SelectedIndex rather than its own index
        /// and uses field 67 for both types. Like the DO-260 selection, it stores the selected
        /// item's text without first calling WriteValue and AcceptChanges.
        /// </summary>
        private void HandleEventMovementOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl = (ComboBox)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["SelectedItem"].IsBinding)
            {
                Cursor = Cursors.WaitCursor;
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderMovement(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboDO260.SelectedIndex, tcasIntruder.chkGround.Checked, currentScenario.cboChannel.SelectedItem.ToString(), 67, 67, ctrl.SelectedItem.ToString(), CreatingIntruderPage);
                // This consumes actionEvent exactly as the DO-260 handler does. A pending refresh
                // is acted on by whichever of the two selections changes first, and the other then
                // sees 0.
                if (!tcasIntruder.LoadingFromExternalSource)
                {
                    switch (tcasIntruder.actionEvent)
                    {
                        case eActionEvent.RefreshSplitCollData:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.RefreshSplitCollPages:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                    tcasIntruder.actionEvent = 0;
                }
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Surface speed change. It stores the value and rebuilds the surface squitters, like the
        /// movement change.
        /// </summary>
        private void ChangingIntruderSpeed(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value);
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value);
            }
            if (!newpage)
                UpdateSurfaceSquittersOfIntruder(inumber, imode, itype);
        }
        /// <summary>
        /// Surface speed handler. It writes and accepts the numeric value, then sends it as text
        /// with field 68 for both types. The rebuild goes to the surface squitters. Unlike the
        /// movement selection, this handler leaves actionEvent untouched.
        /// </summary>
        private void HandleEventSpeedOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                Cursor = Cursors.WaitCursor;
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderSpeed(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboDO260.SelectedIndex, tcasIntruder.chkGround.Checked, currentScenario.cboChannel.SelectedItem.ToString(), 68, 68, ctrl.Value.ToString(), CreatingIntruderPage);
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// The miscellaneous surface input follows the same store-then-rebuild pattern as movement
        /// and speed.
        /// </summary>
        private void ChangingIntruderMiscInput(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type itypes = typeof(eIType);
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.IBEACON, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.ADSBIntruder, inumber, idfield, value);
            }
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.IADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eCurrentDataSet.fraADSBiTarget, inumber, isfield, value);
            }
            if (!newpage)
                UpdateSurfaceSquittersOfIntruder(inumber, imode, itype);
        }
        /// <summary>
        /// Miscellaneous input handler. Unlike the DO-260 and movement selections, it writes the
        /// SelectedItem binding and accepts changes before storing. It uses field 69 for both
        /// types.
        /// </summary>
        private void HandleEventMiscInputOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl = (ComboBox)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["SelectedItem"].IsBinding)
            {
                Cursor = Cursors.WaitCursor;
                ctrl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderMiscInput(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboDO260.SelectedIndex, tcasIntruder.chkGround.Checked, currentScenario.cboChannel.SelectedItem.ToString(), 69, 69, ctrl.SelectedItem.ToString(), CreatingIntruderPage);
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Miss altitude handler, using field 64 for both types. Unlike the other changes here, the
        /// ChangingIntruderField call receives no CreatingIntruderPage flag.
        /// </summary>
        private void HandleEventMissAltitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                // The three miss handlers change the cursor nowhere. They only save the field and
                // pass it on.
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 64, 64, ctrl.Value.ToString());
            }
        }
        /// <summary>
        /// Miss phase handler, using field 65 for both types. It has the same guard and save order
        /// as miss altitude.
        /// </summary>
        private void HandleEventMissPhaseOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 65, 65, ctrl.Value.ToString());
            }
        }
        /// <summary>
        /// Miss range handler, using field 66 for both types. It has the same guard and save order
        /// as miss altitude.
        /// </summary>
        private void HandleEventMissRangeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit ctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrControlTagValue = ctrl.Tag.ToString().Split(',');
            int dfield = Convert.ToInt16(arrControlTagValue[1]);
            string tControl = arrControlTagValue[2];
            if (dfield >= 0 && tControl.Length > 0 && !tcasIntruder.LoadingPage && ctrl.DataBindings["Value"].IsBinding)
            {
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 66, 66, ctrl.Value.ToString());
            }
        }
        /// <summary>
        /// Rebuilds every payload the intruder sends. If it has no payload rows yet, a new payload
        /// message set is created instead. imode defaults to 0 for rows whose mode column isn't a
        /// valid byte.
        /// </summary>
        private void UpdateMLatUATADSB(short inumber, short ireference, string channel, string itype, int ipayload, int iagstate)
        {
            Type itypes = typeof(eIType);
            // Defaults to ADS-B, so an unrecognised type name is treated as an ADS-B intruder.
            eIType bcntype = eIType.IADSB;
            // imode is reused as the TryParse target for every row. A failed parse gives 0, so
            // mode text of "" or "300", which is out of byte range, both give mode 0.
            byte imode = 0;
            if (itype == Enum.GetName(itypes, (int)eIType.Dynamic))
                bcntype = eIType.IBEACON;
            if (itype == Enum.GetName(itypes, (int)eIType.Static))
                bcntype = eIType.IADSB;
            // Each row carries, by column: 1 = payload row number, 5 = binary text of the payload,
            // 6 = the trailing text argument, 7 = payload code text, 8 = mode.
            DataRow[] icount = currentScenario.GetUATADSBFromIntruder("INumber = " + inumber.ToString(), bcntype);
            // This Length check is what selects the create branch, since the loop alone would do
            // nothing on zero rows. Rows are rebuilt in order. For an ADS-B intruder, every row
            // gets the page's ipayload. For a beacon, each row keeps its own code from column 7
            // through GetUATPLCode. Column 1 must parse as a 16-bit integer, or Convert.ToInt16
            // throws.
            if (icount.Length > 0)
                for (int i = 0; i < icount.Length; i++)
                    OnChangingPayLoad(inumber, ireference, Convert.ToInt16(icount[i][1].ToString()), channel, itype, bcntype == eIType.IADSB ? ipayload : mytools.GetUATPLCode(icount[i][7].ToString()), iagstate, byte.TryParse(icount[i][8].ToString(), out imode) ? imode : (byte)0, mytools.GetBytes(mytools.GetBinFormat(icount[i][5].ToString(), icount[i][5].ToString().Length)), icount[i][6].ToString());
            else
                CreatePayLoadMsgData(inumber, itype, ipayload, iagstate, false, false);
        }
    }
}
