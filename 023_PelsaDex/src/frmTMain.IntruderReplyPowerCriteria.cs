/*
 * Event handlers for the intruder page's combo boxes, numeric edits, switches and up-down boxes.
 * Most of them take the edited value, write it through the control's data binding, commit the
 * form's DataSet, and pass it to a helper along with the page's intruder number, reference and
 * channel. The helpers convert that number to the scenario's own number and store the value in
 * table 3 for a Dynamic intruder or table 2 for a Static one. Unless a new page is being created,
 * the helpers then rebuild squitter or reply data that depends on the value.
 * tcasIntruder.LoadingPage blocks nearly all handling while the page fills its controls.
 * CreatingIntruderPage is passed as the helpers' newpage flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;
using Switch = NationalInstruments.UI.WindowsForms.Switch;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Constant data


        #endregion

        #region Class Data

        #region FactoryFree

        // Page Navigation

        #endregion

        private bool CreatingIntruderPage;

        #region Generic data scenario
        /// <summary>
        /// Set to true only by the AC switch handler, when its change arrived as a state change
        /// rather than a press. Nothing in these handlers sets it back to false.
        /// </summary>
        private bool AuthorizedRefreshPages = false;

        #region Intruder
        
        #endregion

        #endregion

        #region own form generic data

        #endregion


        #endregion

        
        #region Generic Event Handlers

        #region Change Value Events

        #region CPR Param

        /// <summary>
        /// Writes the CPR combo box choice back to its bound row, then passes the selected text to
        /// ChangingIntruderField with 180 as both field indexes. The other helpers here take their
        /// Dynamic-row and Static-row indexes in that same position.
        /// </summary>
        private void HandleEventCPROnSelectedIndexChanged( object sender, EventArgs e )
        {
            // The cast throws InvalidCastException unless this handler is attached only to
            // ComboBox controls.
            var mybox = ( ComboBox )sender;
            // The Tag must hold at least three comma-separated items. Item 0 is not read, item 1
            // is a number and item 2 a field name. A null Tag or fewer items throws before any
            // check runs.
            var sender_variables = mybox.Tag.ToString().Split( new[] {','} );
            // Convert.ToInt16 throws on text that is not a whole number in the range
            // -32768..32767. For example, a Tag of "a,3,Power" gives endtag 3 and field "Power".
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            // A control whose tag carries a negative endtag or an empty field name is ignored. For
            // example, "a,-1,Power" or "a,3," writes nothing.
            if ( endtag >= 0 && field.Length > 0 )
            {
                // While the page is loading, bound values arrive in the controls and raise this
                // event. Skipping that case stops freshly loaded values from being written
                // straight back.
                if ( !tcasIntruder.LoadingPage )
                {
                    // The control must have a SelectedItem binding. When IsBinding is false, that
                    // binding is not active and nothing is written.
                    if ( mybox.DataBindings["SelectedItem"].IsBinding )
                    {
                        // Pushes the selected item into the bound data source, so that the commit
                        // below includes it.
                        mybox.DataBindings["SelectedItem"].WriteValue();
                        // AcceptChanges commits every pending change in the whole DataSet, not
                        // only this row, and returns all row states to Unchanged.
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                        {
                            // The type selection is checked but the channel selection is not, so a
                            // channel must already be selected when this runs. The intruder number
                            // and reference are cast to short, which drops any fractional part.
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 180, 180,
                                mybox.SelectedItem.ToString() );
                        }
                    }
                }
            }
        }

        #endregion

        #region RID,F16, MS
        /// <summary>
        /// Stores the value in the scenario's intruder or interrogator table, chosen by the type
        /// text. If not building a page, it then rebuilds the intruder's DF16 replies using the
        /// converted number.
        /// </summary>
        private void ChangingIntruderRIDF16( string itype, int imode, short inumber, short ireference, string channel,
            int idfield,int isfield, string value, bool newpage )
        {
            // Holds the enum type so that each branch can compare the type text against a member
            // name.
            Type iTypeEnum = typeof( eIType );

            // An exact, case-sensitive string comparison: the combo box text must be spelled
            // exactly like the Dynamic member's name.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Dynamic ) )
            {
                // Replaces the page's intruder number with the scenario's number for the Intruder
                // kind. Every later step uses the replaced value, including the reply refresh.
                inumber = currentScenario.GetINumber( eIType.Intruder, inumber, ireference, channel );
                // Table 3 receives the value under idfield, the first of the two indexes the
                // caller passes.
                currentScenario.UpdateIntruderData( 3, inumber, idfield,
                    value ); // for Data.IntruderData Datatable
            }
            // The two checks are independent. Text that matches neither stores nothing, yet the
            // refresh below still runs with the number as shown on the page.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Static ) )
            {
                // Static types are looked up as interrogators and stored in table 2 under isfield,
                // the second index.
                inumber = currentScenario.GetINumber( eIType.Interrogator, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 2, inumber, isfield,
                    value ); // for Data.InterrogatorData Datatable
            }
            // newpage carries CreatingIntruderPage. While a page is being built, values are only
            // stored and the replies are not rebuilt for each field.
            if ( !newpage )
            {
                UpdateIntruderDF16Replies( inumber, itype, false );
            }
        }

        /// <summary>
        /// RIDF16 combo box handler. It passes field indexes 34 (Dynamic) and 32 (Static), plus the
        /// mode index, to ChangingIntruderRIDF16.
        /// </summary>
        private void HandleEventRIDF16OnSelectedIndexChanged( object sender, EventArgs e )
        {
            var mybox = ( ComboBox )sender;

            var sender_variables = mybox.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];
            // The wait cursor is set before any check, so even an ignored event switches the
            // cursor briefly. The line at the end of the method restores it.
            Cursor = Cursors.WaitCursor;
            if ( endtag >= 0 && field.Length > 0 )
            {
                // Both guards are combined here. A disabled binding, like a loading page, skips
                // the write, the commit and the table update.
                if ( !tcasIntruder.LoadingPage && mybox.DataBindings["SelectedItem"].IsBinding )
                {
                    mybox.DataBindings["SelectedItem"].WriteValue();
                    // Commits the whole DataSet after the write-back, so the new selection is no
                    // longer a pending change.
                    currentDataSet.AcceptChanges();

                    //
                    // update TMS field
                    if ( tcasIntruder.cboType.SelectedItem != null )
                        ChangingIntruderRIDF16( tcasIntruder.cboType.SelectedItem.ToString(),
                            tcasIntruder.cboMode.SelectedIndex,
                            ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 34, 32,
                            mybox.SelectedItem.ToString(), CreatingIntruderPage );
                }
            }
            // Restores the hand cursor when touch controls are active, otherwise the default
            // arrow.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #endregion

        #region IReplyQuad

        private void HandleEventIReplyQuadOnSelectedIndexChanged( object sender, EventArgs e )
        {
            var mybox = ( ComboBox )sender;
            var sender_variables = mybox.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                }
            }
        }
        #endregion

        #region Replies Quad
        /// <summary>
        /// First reply-quadrant combo box. It uses the same index, 52, for both the Dynamic and the
        /// Static table.
        /// </summary>
        private void HandleEventWS1RQuadrantOnSelectedIndexChanged( object sender, EventArgs e )
        {
            var mybox = ( ComboBox )sender;
            var sender_variables = mybox.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    // Only an active SelectedItem binding lets the choice reach the row and the
                    // scenario table.
                    if ( mybox.DataBindings["SelectedItem"].IsBinding )
                    {
                        mybox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                        {
                            // Sends the selected item's text, so the stored value is the displayed
                            // string, not the index.
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 52,
                                52, mybox.SelectedItem.ToString() );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Second reply-quadrant combo box. It follows the same path as the first but with index 54
        /// for both tables.
        /// </summary>
        private void HandleEventWS2RQuadrantOnSelectedIndexChanged( object sender, EventArgs e )
        {
            var mybox = ( ComboBox )sender;
            var sender_variables = mybox.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( mybox.DataBindings["SelectedItem"].IsBinding )
                    {
                        // The write-back must come before AcceptChanges, or the new quadrant would
                        // be left out of the commit.
                        mybox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                        {
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 54,
                                54, mybox.SelectedItem.ToString() );
                        }
                    }
                }
            }
        }
        #endregion

        #region IPower Squitter
        /// <summary>
        /// Squitter power edit. It stores the value under indexes 13 (Dynamic) and 11 (Static),
        /// then recomputes the intruder's TMS schedule.
        /// </summary>
        private void HandleEventIPowerSquitterOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Pushes the numeric value into its bound column before the DataSet-wide
                        // commit.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                        {
                            // The double value is sent as text via ToString, which uses the
                            // current culture's decimal separator.
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 13,
                                11, myEdit.Value.ToString() );
                            // While the page is switching the intruder's type, the schedule is
                            // left alone. Otherwise it is rebuilt from the new power value for the
                            // same intruder, reference and channel.
                            if ( !tcasIntruder.SwitchIntruderType )
                                UpdateIntruderTMSSchedule(
                                    tcasIntruder.cboType.SelectedItem.ToString(),
                                    ( short )tcasIntruder.numIntruder.Value,
                                    ( short )tcasIntruder.numIReference.Value,
                                    currentScenario.cboChannel.SelectedItem.ToString(),
                                    myEdit.Value );
                        }
                    }
                }
            }
        }
        #endregion

        #region IPower Reply
        /// <summary>
        /// Reply power edit. It stores the value under indexes 14 (Dynamic) and 12 (Static), with
        /// no follow-up refresh in this handler.
        /// </summary>
        private void HandleEventIPowerReplyOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 14, 12,
                                myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region AC
        /// <summary>
        /// Same storage rule as the RIDF16 helper. When not building a page, it rebuilds the
        /// altitude-dependent position squitters and then the DF16 replies, both with the converted
        /// intruder number.
        /// </summary>
        private void ChangingIntruderAC( string itype, int imode, short inumber, short ireference, string channel,
            int idfield, int isfield, string value, bool newpage )
        {
            Type iTypeEnum = typeof( eIType );

            // The type text must match the Dynamic member name exactly for table 3 to be updated.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Dynamic ) )
            {
                inumber = currentScenario.GetINumber( eIType.Intruder, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 3, inumber, idfield,
                    value ); // for Data.IntruderData Datatable
            }
            // Static types go to table 2 under isfield. Text matching neither member leaves both
            // tables untouched.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Static ) )
            {
                inumber = currentScenario.GetINumber( eIType.Interrogator, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 2, inumber, isfield,
                    value ); // for Data.InterrogatorData Datatable
            }
            if ( !newpage )
            {
                // Position squitters are refreshed before the DF16 replies, and both receive the
                // number returned by GetINumber.
                UpdatePositionSquittersOfIntruderByAltitude( inumber, imode, itype );
                UpdateIntruderDF16Replies( inumber, itype, false );
            }
        }

        /// <summary>
        /// AC switch handler. It stores the switch value under indexes 15 and 13, then updates the
        /// page's altitude range and schedules or triggers a page refresh.
        /// </summary>
        private void HandleEventIACOnStateChanged( object sender, ActionEventArgs e )
        {
            // The cast requires the sender to be the NationalInstruments Switch, aliased at the
            // top of the file.
            var mySwitch = ( Switch )sender;

            var sender_variables = mySwitch.Tag.ToString().Split( new[] {','} );

            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];
            if ( endtag >= 0 && field.Length > 0 )
            {
                // Unlike the numeric handlers, nothing is written through the switch's binding and
                // nothing is committed here. Only the scenario table receives the value, as the
                // text of the switch's value.
                if ( !tcasIntruder.LoadingPage && mySwitch.DataBindings["Value"].IsBinding )
                {
                    //
                    // update TMS field
                    if ( tcasIntruder.cboType.SelectedItem != null )
                        ChangingIntruderAC( tcasIntruder.cboType.SelectedItem.ToString(),
                            tcasIntruder.cboMode.SelectedIndex,
                            ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(), 15, 13,
                            mySwitch.Value.ToString(), CreatingIntruderPage );
                }
            }
            // This second block does not depend on the binding or on a selected type. It runs on
            // every non-loading change, including while a page is being created.
            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    // Convert.ToByte turns the switch value into a byte. A boolean gives 1 for
                    // true and 0 for false. That byte is paired with the current mode index.
                    tcasIntruder.SetAltitudeRange( tcasIntruder.cboMode.SelectedIndex,
                        Convert.ToByte( mySwitch.Value ) );
                    // Refresh handling is skipped when values are arriving from an external
                    // source.
                    if ( !tcasIntruder.LoadingFromExternalSource )
                    {
                        // A press refreshes the pages' split-collection button options at once. A
                        // state change only raises AuthorizedRefreshPages, and any other action
                        // causes neither.
                        switch ( tcasIntruder.actionEvent )
                        {
                            case eActionEvent.PressEvent:
                                RefreshSplitCollectionButtonOptionsInPages( true );
                                break;
                            case eActionEvent.StateChangedEvent:
                                AuthorizedRefreshPages = true;
                                break;
                        }
                        // Resets the recorded action, so a later change is not mistaken for the
                        // same press or state change.
                        tcasIntruder.actionEvent = eActionEvent.Nothing;
                    }
                }
            }
        }

        #endregion

        #region IWS Squitter
        /// <summary>
        /// First squitter edit. Indexes 16 (Dynamic) and 14 (Static), stored as the value's text.
        /// </summary>
        private void HandleEventIWS1OnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Write-back and commit happen only when the Value binding is active.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 16,
                                14, myEdit.Value.ToString() );
                    }
                }
            }
        }
        /// <summary>
        /// Second squitter edit. Indexes 17 (Dynamic) and 15 (Static), otherwise the same path as
        /// the first.
        /// </summary>
        private void HandleEventIWS2OnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // The new value must reach the bound row before the DataSet-wide
                        // AcceptChanges.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 17,
                                15, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region First Squitter Replies Criteria
        /// <summary>
        /// First-squitter reply criterion. It stores the value under index 60 in whichever table
        /// the type selects.
        /// </summary>
        private void HandleEventWS1ReplyCriteria1OnAfterChangeValue( object sender,
            AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 60,
                                60, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region Second Squitter Replies Criteria
        /// <summary>
        /// Second-squitter reply criterion, stored under index 61 in both tables.
        /// </summary>
        private void HandleEventWS2ReplyCriteria1OnAfterChangeValue( object sender,
            AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 61,
                                61, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region Multi Site Replies Criteria
        /// <summary>
        /// Multi-site reply criterion, stored under index 62 in both tables.
        /// </summary>
        private void HandleEventMSReplyCriteria1OnAfterChangeValue( object sender,
            AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;

            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Pushes the edit's value into its column, then commits the whole DataSet.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 62,
                                62, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region Reply Criteria 2
        // Only for EHS
        private void HandleEventReplyCriteria2OnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            // Second reply criterion, stored under index 63 in both tables. Its tag is parsed in
            // the same format as the other handlers.
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];
            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Bound value first, then commit, then the scenario table update.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field                        
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 63,
                                63, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region Identity Type
        /// <summary>
        /// Identity-type edit. It passes indexes 35 and 33, the mode index and the page's address
        /// value, cast to uint, to ChangingIntruderIdent.
        /// </summary>
        private void HandleEventIdentTypeOnValueChanged( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // The wait cursor is shown only once the change has passed every guard.
                        Cursor = Cursors.WaitCursor;
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderIdent( tcasIntruder.cboType.SelectedItem.ToString(),
                                tcasIntruder.cboMode.SelectedIndex,
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                ( uint )tcasIntruder.numAA.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 35,
                                33, myEdit.Value.ToString(), CreatingIntruderPage );
                        // Hand cursor when touch controls are active, otherwise the default.
                        Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }
            }
        }
        #endregion

        #region Position Type
        /// <summary>
        /// Stores a format-type value and, outside page creation, rebuilds either position or
        /// surface squitters. Which one is rebuilt depends only on idfield.
        /// </summary>
        private void ChangingIntruderPosType( string itype, int imode, short inumber, short ireference, string channel,
            int idfield, int isfield, string value, bool newpage )
        {
            Type iTypeEnum = typeof( eIType );

            // The type text chooses the table: Dynamic gives table 3 with idfield.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Dynamic ) )
            {
                inumber = currentScenario.GetINumber( eIType.Intruder, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 3, inumber, idfield,
                    value ); // for Data.IntruderData Datatable
            }
            // Static gives table 2 with isfield. The refresh below still keys on idfield, even for
            // Static types.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Static ) )
            {
                inumber = currentScenario.GetINumber( eIType.Interrogator, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 2, inumber, isfield,
                    value ); // for Data.InterrogatorData Datatable
            }
            if ( !newpage )
            {
                // The position handler passes 36, which refreshes position squitters. The surface
                // handler passes 37, which refreshes surface squitters. Any other index stores the
                // value without a refresh.
                switch ( idfield )
                {
                    case 36:
                        // Convert.ToByte parses the text with the current culture. It throws
                        // unless the text is a whole number from 0 to 255.
                        UpdatePositionSquittersOfIntruderByFormatType( inumber, imode, itype,
                            Convert.ToByte( value ) );
                        break;
                    case 37:
                        UpdateSurfaceSquittersOfIntruderByFormatType( inumber, imode, itype,
                            Convert.ToByte( value ) );
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Position-type up-down box. It sends 36 and 34 so that ChangingIntruderPosType takes its
        /// position-squitter branch.
        /// </summary>
        private void HandleEventPosTypeOnValueChanged( object sender, EventArgs e )
        {
            // NumericUpDown.Value is a decimal, and its ToString text is what later goes through
            // Convert.ToByte.
            var myEdit = ( NumericUpDown )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // The wait cursor covers the write-back and the squitter rebuild, and is
                        // restored at the end of the block.
                        Cursor = Cursors.WaitCursor;
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderPosType( tcasIntruder.cboType.SelectedItem.ToString(),
                                tcasIntruder.cboMode.SelectedIndex,
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(),
                                36, 34,
                                myEdit.Value.ToString(), CreatingIntruderPage );
                        Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Surface-type up-down box. It sends 37 and 35, which selects the surface-squitter branch.
        /// </summary>
        private void HandleEventSurfaceTypeOnValueChanged( object sender, EventArgs e )
        {
            var myEdit = ( NumericUpDown )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Same wait-cursor span as the position handler, covering the rebuild.
                        Cursor = Cursors.WaitCursor;
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderPosType( tcasIntruder.cboType.SelectedItem.ToString(),
                                tcasIntruder.cboMode.SelectedIndex,
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(),
                                37, 35,
                                myEdit.Value.ToString(), CreatingIntruderPage );
                        Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }
            }
        }
        #endregion

        #region IDF
        /// <summary>
        /// DF edit. It writes back only when the value differs from the intruder DataSet's stored
        /// cell, but always forwards it with indexes 32 (Dynamic) and 30 (Static).
        /// </summary>
        private void HandleEventIDFOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Reads column 36 of the first row of the intruder DataSet's first table.
                        // That row must exist, and its text must parse as a double. The comparison
                        // is exact, so 4 against 4.0 counts as equal and skips the write.
                        if ( Convert.ToDouble( tcasIntruder.dataSetIntruder.Tables[0].Rows[0][36]
                            .ToString() ) != myEdit.Value )
                        {
                            myEdit.DataBindings["Value"].WriteValue();
                            currentDataSet.AcceptChanges();
                        }

                        // This runs whether or not the write-back happened, so the scenario table
                        // is updated even when the bound cell already held the value.
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(),
                                32, 30, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region IAFCA
        /// <summary>
        /// Stores the AFCA value in the intruder's row (its kind as the screen's Type list names it,
        /// eIType's 0 and 1). Modes 1 and 2 rebuild the whole squitter; every other mode index,
        /// including -1 when nothing is selected, rebuilds only the squitter headers.
        /// </summary>
        private void ChangingIntruderAFCA( string itype, int imode, short inumber, short ireference, string channel,
            int idfield, int isfield, string value, bool newpage )
        {
            // As in the other helpers, the type text is matched against member names to pick table
            // 3 or table 2.
            Type iTypeEnum = typeof( eIType );

            if ( itype == Enum.GetName( iTypeEnum, eIType.Dynamic ) )
            {
                inumber = currentScenario.GetINumber( eIType.Intruder, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 3, inumber, idfield,
                    value ); // for Data.IntruderData Datatable
            }
            if ( itype == Enum.GetName( iTypeEnum, eIType.Static ) )
            {
                inumber = currentScenario.GetINumber( eIType.Interrogator, inumber, ireference, channel );
                currentScenario.UpdateIntruderData( 2, inumber, isfield,
                    value ); // for Data.InterrogatorData Datatable
            }
            // During page creation, the value is stored without rebuilding any squitter.
            if ( !newpage )
            {
                if ( imode == 1 || imode == 2 )
                    UpdateSquitterOfIntruder( inumber, imode, itype, true );
                else
                    UpdateHeaderSquittersOfIntruder( inumber, itype, imode );
            }
        }

        /// <summary>
        /// AFCA edit. It passes indexes 33 and 31 with the current mode index, which decides
        /// between a full squitter rebuild and a header-only one.
        /// </summary>
        private void HandleEventIAFCAOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;

            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // Pushes the edit's value to its bound column, then commits the whole
                        // DataSet.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderAFCA( tcasIntruder.cboType.SelectedItem.ToString(),
                                tcasIntruder.cboMode.SelectedIndex,
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(),
                                33, 31, myEdit.Value.ToString(), CreatingIntruderPage );
                    }
                }
            }
        }
        #endregion

        #region IFS
        /// <summary>
        /// FS edit. Indexes 46 (Dynamic) and 44 (Static), with no follow-up refresh in this
        /// handler.
        /// </summary>
        private void HandleEventIFSOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 46,
                                44, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region IDR
        /// <summary>
        /// DR edit. Indexes 45 (Dynamic) and 43 (Static).
        /// </summary>
        private void HandleEventIDROnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        // The write-back is followed by a commit of every pending change in the
                        // DataSet.
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();

                        // update TMS field                        
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(), 45,
                                43, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region IUM
        /// <summary>
        /// UM edit. Indexes 44 (Dynamic) and 42 (Static). Note that 44 is also the Static index
        /// used by the FS edit.
        /// </summary>
        private void HandleEventIUMOnAfterChangeValue( object sender, AfterChangeNumericValueEventArgs e )
        {
            var myEdit = ( NumericEdit )sender;
            var sender_variables = myEdit.Tag.ToString().Split( new[] {','} );
            var endtag = Convert.ToInt16( sender_variables[1] );
            var field = sender_variables[2];

            if ( endtag >= 0 && field.Length > 0 )
            {
                if ( !tcasIntruder.LoadingPage )
                {
                    if ( myEdit.DataBindings["Value"].IsBinding )
                    {
                        myEdit.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                        //
                        // update TMS field
                        if ( tcasIntruder.cboType.SelectedItem != null )
                            ChangingIntruderField( tcasIntruder.cboType.SelectedItem.ToString(),
                                ( short )tcasIntruder.numIntruder.Value, ( short )tcasIntruder.numIReference.Value,
                                currentScenario.cboChannel.SelectedItem.ToString(),
                                44, 42, myEdit.Value.ToString() );
                    }
                }
            }
        }
        #endregion

        #region Intruder Velocity

        /// <summary>
        /// Stores a velocity value. Outside page creation, it then picks one of two rebuilds
        /// according to the scenario type and the channel's Pelriza number.
        /// </summary>
        private void ChangingIntruderVelocity( string itype, int imode, short inumber, short ireference, double ivspeed,
            double itrack, string channel,
            int iagstate, int ipl, bool iewavailable, bool insavailable, bool ivravailable, bool igndspeednodata,
            bool igndtrackstatus, bool iasavailable, int idfield, int isfield, double value, bool newpage )
        {
            Type iTypeEnum = typeof( eIType );

            // The type text must equal the Dynamic member name for the intruder table to be
            // written.
            if ( itype == Enum.GetName( iTypeEnum, eIType.Dynamic ) )
            {
                inumber = currentScenario.GetINumber( eIType.Intruder, inumber, ireference, channel );

                // The double is stored as text via ToString, which uses the current culture.
                currentScenario.UpdateIntruderData( 3, inumber, idfield,
                    value.ToString() ); // for Data.IntruderData Datatable
            }
            if ( itype == Enum.GetName( iTypeEnum, eIType.Static ) )
            {
                inumber = currentScenario.GetINumber( eIType.Interrogator, inumber, ireference, channel );

                // Static types are stored in the interrogator table under isfield.
                currentScenario.UpdateIntruderData( 2, inumber, isfield,
                    value.ToString() ); // for Data.InterrogatorData Datatable
            }
            if ( !newpage )
            {
                // Converts the channel text to the Pelriza channel number compared below.
                var channelPelriza = mytools.GetPelrizaChannel( channel );
                // Because && binds tighter than ||, the MLat path is taken for: SRVR_1030 on TPR7
                // or TPR8; SRVR_1030SLS on TPR7; any SRVR_1090 scenario; or SLS_GSO_SIM only with
                // ipl ≥ 0 and mode 5. For example, SRVR_1090 with ipl -1 still takes it, while
                // SLS_GSO_SIM with mode 4 rebuilds velocity squitters instead.
                if ( currentScenario.ScenarioType == eScenarioType.SRVR_1030 &&
                     ( channelPelriza == ( int )eRadar.TPR7 || channelPelriza == ( int )eRadar.TPR8 ) ||
                     ( currentScenario.ScenarioType == eScenarioType.SRVR_1030SLS && channelPelriza == ( int )eRadar.TPR7
                   || ( currentScenario.ScenarioType == eScenarioType.SRVR_1090 ||
                        currentScenario.ScenarioType == eScenarioType.SLS_GSO_SIM &&
                            ipl >= 0 && imode == 5 )
                   ) )
                    // new interface for 1090MHZ
                    UpdateMLatUATADSB( inumber, ireference, channel, itype, ipl, iagstate );
                else
                    UpdateVelocitySquittersOfIntruder( inumber, imode, itype, value, itrack, ivspeed, iewavailable,
                        insavailable, ivravailable, igndspeednodata, igndtrackstatus, iasavailable );
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
