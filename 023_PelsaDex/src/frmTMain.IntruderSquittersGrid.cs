/*
 * Keeps one intruder's squitter, BDS register, coordination and broadcast rows in the scenario
 * data set in step with the intruder's settings, and shows its squitters in the dgdSquitter grid.
 * Each method chooses table and column indexes from the Dynamic or Static intruder type. It
 * selects the intruder's rows by number from currentScenario.dataSetScenario and passes their
 * values to currentScenario helpers that rewrite or rebuild the affected rows. The four rebuild
 * methods share one order: first remove the rows tied to the changed setting, then create defaults
 * again from every matching intruder row, using a set from myContainer.GetDefaultSquitters. These
 * four act only while tcasIntruder is shown in panelDisplay. The event handlers write a bound
 * control back to its data set, and the UAT handlers regenerate a hex dataset string into
 * txtADSBMsg unless the page is loading or being built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Timers;
using DorbeVan;
using SoltaVel;
using TPGEUtilities;
using AlvaLor;
using GarneVik;
using TPGEMessage;
using TPGEReedSol;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region The Intruder Events

        /// <summary>
        /// Reacts to a new value in a bound numeric control. The control's Tag must be a comma list
        /// with at least three parts. Part 1 is the table index in tcasIntruder.dataSetIntruder and
        /// part 2 a non-empty tag name. Nothing happens while tcasIntruder.LoadingPage is true or
        /// when the Value binding is not active.
        /// </summary>
        void HandleEventASTIDOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myTypeE = typeof(eIType);

            NumericEdit myNumControl = (NumericEdit)sender;

            string[] tags = myNumControl.Tag.ToString().Split(',');

            // Convert.ToInt16 throws if part 1 is not a number, and a negative index skips all the
            // work below.
            int tableIndex = Convert.ToInt16(tags[1]);

            string tagName = tags[2];

            short i = 0;

            // A value set while the page is loading is ignored, so filling the page from data does
            // not write back into it.
            if (tableIndex >= 0 && tagName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (myNumControl.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Column 221 of the table's first row holds the stored value, so the table
                    // needs at least one row. The write-back and AcceptChanges run only when its
                    // text differs from the control's, which leaves an unchanged value untouched.
                    if (tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[221].ToString() != myNumControl.Value.ToString())
                    {
                        myNumControl.DataBindings["Value"].WriteValue();
                        // AcceptChanges commits the written value, so the row state is unchanged
                        // again afterwards.
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    // The scenario copy is updated only when an intruder type is selected. A
                    // selected type that is neither Dynamic nor Static writes nothing to the
                    // scenario.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Dynamic))
                        {
                            // GetINumber resolves the intruder number, reference and channel to
                            // the scenario row number. Dynamic rows live in scenario table 3 and
                            // Static rows in table 2, both at column 192.
                            i = currentScenario.GetINumber(eIType.Mode_S, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, i, 192, myNumControl.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Static))
                        {
                            // Static rows are resolved through eIType.Extended, just as Dynamic
                            // rows above go through eIType.Mode_S rather than the type name
                            // itself.
                            i = currentScenario.GetINumber(eIType.Extended, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, i, 192, myNumControl.Value.ToString());
                        }
                    }
                    // Restores the hand cursor when touch controls are active, otherwise the
                    // default one, ending the wait cursor set before the update.
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Writes the selected UAT dataset size back to currentDataSet, then refreshes the hex
        /// dataset text. The Tag follows the numeric handler's rules: part 1 is a table index,
        /// where a negative value skips everything, and part 2 a non-empty name.
        /// </summary>
        void HandleEventUATDatasetSizeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboControl = (ComboBox)sender;

            string[] tags = myComboControl.Tag.ToString().Split(',');

            int tableIndex = Convert.ToInt16(tags[1]);

            string tagName = tags[2];

            if (tableIndex >= 0 && tagName.Length > 0)
            {
                if (myComboControl.DataBindings["SelectedItem"].IsBinding)
                {
                    // Writing and committing before the regeneration keeps the stored size equal
                    // to the index used for the new dataset.
                    myComboControl.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                // Both guards leave txtADSBMsg as it is when the selection changes while the page
                // is loading or being built.
                if (tcasIntruder.LoadingPage == false && CreatingIntruderPage == false)
                {
                    // The selected index, not the item text, is passed as the dataset size.
                    // GetString receives X2, the .NET format specifier for two-digit uppercase
                    // hex.
                    tcasIntruder.txtADSBMsg.Text = mytools.GetString(myReedS.GenerateRetriggerableDataSet(myComboControl.SelectedIndex), "X2", false);
                }
            }
        }

        /// <summary>
        /// Builds a fresh retriggerable dataset for the size now chosen in cboDatasetSize, under
        /// the same loading guards as the combo box handler. Unlike that handler, it writes nothing
        /// to a data set.
        /// </summary>
        void HandleEventUATReGenerateDataSetOnClick(object sender, EventArgs e)
        {
            if (tcasIntruder.LoadingPage == false && CreatingIntruderPage == false)
            {
                tcasIntruder.txtADSBMsg.Text = mytools.GetString(myReedS.GenerateRetriggerableDataSet(tcasIntruder.cboDatasetSize.SelectedIndex), "X2", false);
            }
        }
      
        #endregion

        /// <summary>
        /// Fills dgdSquitter with one row per squitter of intruder inumber and returns a downlink
        /// format through df. When PopulateMSTable is false the grid is left as it is. In that case
        /// df comes from the first cell of the first row of tcasModeSSquitter.dataSetModeSSquitter
        /// table 0.
        /// </summary>
        private void PopulateSquittersGrid(int inumber, uint iaddress, string stypesquitter, int mopsversion, bool ground,int imode,int ipostype ,int imf, ref byte df)
        {
            Type myTypeE = typeof(eIType);

            byte myIEcode = 0;
            int myIndex = 0;
            int myPRI = 0;

            byte mytypecode = 0;
            byte mysubtype = 0;
            string mydatasquitter = "";
            string myformat = "";
            uint mypayload = 0;

            // Extended is the default type, used when stypesquitter matches neither Dynamic nor
            // Static.
            eIType mySType = eIType.Extended;

            if (PopulateMSTable == true)
            {
                // One buffer the width of the grid is reused for every row. Rows.Add copies its
                // values into new cells, so the next pass can overwrite it. Indexes 0 to 11 are
                // written, so the grid needs at least twelve columns.
                string[] mySquitter = new string[tcasModeSSquitter.dgdSquitter.Columns.Count];

                // df starts at 0 and each SplitFrameMessage call overwrites it. After the loop it
                // therefore holds the DF of the last squitter in name order, or 0 when the
                // intruder has none.
                df = 0;

                // A type name that matches neither Dynamic nor Static keeps the Extended default.
                if (stypesquitter == Enum.GetName(myTypeE, eIType.Dynamic))
                {
                    // Dynamic maps to Mode_S and Static to Extended, the same pairing the rebuild
                    // methods below use.
                    mySType = eIType.Mode_S;
                }
                if (stypesquitter == Enum.GetName(myTypeE, eIType.Static))
                {
                    mySType = eIType.Extended;
                }

                // Sorting by Name fixes the order in which rows appear in the grid.
                DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(inumber, mySType, "Name ASC");

                if (tcasModeSSquitter.dgdSquitter.CurrentRow != null)
                {
                    // The current row index is saved before the rows are cleared, so the same
                    // position can be selected again after the refill.
                    myIndex = tcasModeSSquitter.dgdSquitter.CurrentRow.Index;
                }

                // Column 2 shows the IE code, and its header follows the mode: CA for Mode S, AF
                // for Mode A, and CF for Mode C and Mode A/C. Any other mode keeps whatever header
                // the column already has.
                switch (imode)
                {
                    case (int)eMode.mode_s:
                        {
                            tcasModeSSquitter.dgdSquitter.Columns[2].HeaderText = "CA";
                            break;
                        }
                    case (int)eMode.mode_a:
                        {
                            tcasModeSSquitter.dgdSquitter.Columns[2].HeaderText = "AF";
                            break;
                        }
                    case (int)eMode.mode_c:
                    case (int)eMode.mode_ac:
                        {
                            tcasModeSSquitter.dgdSquitter.Columns[2].HeaderText = "CF";
                            break;
                        }
                } 
               
                // Row heights shrink as the count grows, so two to eight rows fill about the same
                // height. For example, 8 × 66 = 528, 5 × 105 = 525 and 2 × 263 = 526. Counts of
                // zero, one or more than eight fall to the default of 74.
                switch (mySquitters.Length)
                {
                    case 8:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 66; 
                        break;
                    case 7:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 75;                               
                        break;
                    case 6:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 88;
                        break;
                    case 5:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 105;
                        break;
                    case 4:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 131;
                        break;
                    case 3:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 175;
                        break;
                    case 2:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 263;
                        break;
                    default:
                        tcasModeSSquitter.dgdSquitter.RowTemplate.Height = 74;
                        break;
                }

                // Clearing first keeps rows of an earlier intruder out of the grid. The
                // RowTemplate height set above applies to the rows added after it.
                tcasModeSSquitter.dgdSquitter.Rows.Clear();
                for (int i = 0; i < mySquitters.Length; i++)
                {
                    // Squitter row columns are read as follows: 2 is the frame passed to
                    // SplitFrameMessage, 3 the name, 4 the type code, 5 the subtype, 6 is shown in
                    // grid column 7, 7 is the PRI and 8 is shown with one decimal. Type code and
                    // subtype must fit in a byte.
                    mytypecode = Convert.ToByte(mySquitters[i][4].ToString());
                    mysubtype = Convert.ToByte(mySquitters[i][5].ToString());
                    myPRI = Convert.ToInt32(mySquitters[i][7].ToString());

                    // SplitFrameMessage takes the stored frame with the intruder address and own
                    // address, and fills df, the IE code, the data text, the payload and the
                    // format text through its ref parameters.
                    mytools.SplitFrameMessage(iaddress, (uint)mytools.OwnModeSAA, mytypecode, mysubtype, mySquitters[i][2].ToString(), ref df, ref myIEcode, ref mydatasquitter, ref mypayload, ref myformat);

                    mySquitter[0] = mySquitters[i][3].ToString();
                    mySquitter[1] = df.ToString();
                    mySquitter[2] = myIEcode.ToString();
                    // Addresses and payloads are shown as at least six uppercase hex digits; an
                    // address of 0xABC becomes 000ABC.
                    mySquitter[3] = Convert.ToString(iaddress, 16).PadLeft(6, '0').ToUpper();
                    mySquitter[4] = mydatasquitter.ToUpper();
                    mySquitter[5] = Convert.ToString(mypayload, 16).PadLeft(6, '0').ToUpper();
                    mySquitter[6] = myformat;
                    mySquitter[7] = mySquitters[i][6].ToString();
                    mySquitter[8] = mytypecode.ToString();
                    mySquitter[9] = mysubtype.ToString();
                    mySquitter[10] = myPRI.ToString();
                    // The cell is cast straight to double, so column 8 must hold a double.
                    // Invariant culture keeps the dot separator whatever the system locale, so 12
                    // becomes 12.0.
                    mySquitter[11] = ((double)mySquitters[i][8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);

                    tcasModeSSquitter.dgdSquitter.Rows.Add(mySquitter);
                }
                // Any selection is cleared first, so that only the restored row ends up selected.
                tcasModeSSquitter.dgdSquitter.ClearSelection();

                if (tcasModeSSquitter.dgdSquitter.Rows.Count > 0)
                {
                    // If the saved index no longer exists, for example index 5 when only 3
                    // squitters remain, the selection falls back to the first row. An empty grid
                    // selects nothing.
                    if (myIndex < 0 || myIndex >= tcasModeSSquitter.dgdSquitter.Rows.Count)
                    {
                        myIndex = 0;
                    }
                    tcasModeSSquitter.dgdSquitter.Rows[myIndex].Selected = true;
                    // Setting CurrentCell also moves CurrentRow, so the next refill saves this
                    // restored position.
                    tcasModeSSquitter.dgdSquitter.CurrentCell = tcasModeSSquitter.dgdSquitter.Rows[myIndex].Cells[0];
                }
            }
            else
            {
                // Without a refill the DF must still be returned, so it is read from the first
                // cell. That table needs at least one row, and the value must fit in a byte.
                df = Convert.ToByte(tcasModeSSquitter.dataSetModeSSquitter.Tables[0].Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Rewrites the frames of the intruder's squitter, coordination and broadcast rows with its
        /// current payload byte and address. Modes other than Mode S, A, C, A/C and TCAS return
        /// before any work is done.
        /// </summary>
        private void UpdateHeaderSquittersOfIntruder(short inumber,  string itype, int imode)
        {
            Type myTypeE = typeof(eIType);
            eIType mySType = eIType.Extended;

            int myMessageTableIndex = 0;
            int myPayloadIndex = 0;
            int myIndexIndex = 0;
            
            // This switch only filters modes: each listed case breaks and carries on below, and
            // any other value returns.
            switch (imode)
            {
                case (int)eMode.mode_s:
                    {
                        break;
                    }
                case (int)eMode.mode_a:
                    {
                        break;
                    }
                case (int)eMode.mode_c:
                    {
                        break;
                    }
                case (int)eMode.mode_ac:
                    {
                        break;
                    }
                case (int)eMode.mode_tcas:
                    {
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            // Column positions differ per type. A dynamic intruder uses table 3 with payload column 33 and
            // address column 5. A static one uses table 2 with payload column 31 and address column 3.
            if (itype == Enum.GetName(myTypeE, eIType.Dynamic))
            {
                // Unlike the other methods here, this one passes Dynamic or Static itself to the
                // helpers rather than Mode_S or Extended. A type matching neither leaves table 0,
                // columns 0 and Extended.
                mySType = eIType.Dynamic;
                myMessageTableIndex = 3;
                myPayloadIndex = 33;
                myIndexIndex = 5;
            }
            if (itype == Enum.GetName(myTypeE, eIType.Static))
            {
                mySType = eIType.Static;
                myMessageTableIndex = 2;
                myPayloadIndex = 31;
                myIndexIndex = 3;
            }

            // The filter picks rows whose Number equals the intruder number. Only the first match
            // is read below, so the intruder must have at least one row.
            DataRow[] myRelatedIntruder = currentScenario.dataSetScenario.Tables[myMessageTableIndex].Select("Number = " + inumber.ToString());
            DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(inumber, mySType, "MaskID ASC");

            // Mode S, A, C and A/C refresh the MS squitter frames. TCAS mode skips this switch and
            // leaves the squitters as they are.
            switch (imode)
            {
                case (int)eMode.mode_s:
                case (int)eMode.mode_a:
                case (int)eMode.mode_c:
                case (int)eMode.mode_ac:
                    {
                        for (int i = 0; i < mySquitters.Length; i++)
						{
                            // The payload column is converted to a byte, so it must hold 0 to 255.
                            // The address column becomes the uint intruder address, and the own
                            // address comes from mytools.OwnModeSAA.
                            currentScenario.UpdateFrameMSSquitterRow(mySquitters[i], Convert.ToByte(myRelatedIntruder[0].ItemArray[myPayloadIndex].ToString()),
                                                                                   Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myIndexIndex].ToString()),
                                                                                   (uint)mytools.OwnModeSAA);			
                        }
                        break;
                    }
            }
            // Only Mode S and TCAS intruders also get their coordination and broadcast frames
            // rewritten; Mode A, C and A/C stop after the squitters.
            if (imode == (int)eMode.mode_s || imode == (int)eMode.mode_tcas)
            {
                // The array variable is reused for coordination rows and then broadcast rows,
                // because the squitter list is no longer needed.
                mySquitters = currentScenario.GetCoordinationsFromIntruder(inumber, mySType);
                for (int i = 0; i < mySquitters.Length; i++)
                {
                    currentScenario.UpdateFrameCoordinationRow(mySquitters[i],
                                                               Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myIndexIndex].ToString()),
                                                               (uint)mytools.OwnModeSAA, true);
                }
                mySquitters = currentScenario.GetBroadcastsFromIntruder(inumber, mySType);
                for (int i = 0; i < mySquitters.Length; i++)
                {
                    currentScenario.UpdateFrameBroadcastRow(mySquitters[i],
                                                               Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myIndexIndex].ToString()),
                                                               (uint)mytools.OwnModeSAA, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the status and position squitters and the related BDS registers of the
        /// displayed intruder, several of which depend on the version text in intruder column 50.
        /// It runs only while the intruder page is shown and the mode is Mode S, A, C or A/C.
        /// </summary>
        private void UpdateSquitterOfIntruderByDO260()
        {
            Type myTypeE = typeof(eIType);

            eIType mySType = eIType.Extended;

            int myFormattedMessageTableIndex = 0;
            int myBDSRMessageTableIndex = 0;
            int myIntruderMessageTableIndex = 0;
            int myIntruderMessageDataSetIndex = 0;

            short myMessageMask = 0;
            int myPayloadIndex = 0;	

            DataTable myDefaultSquitterSet;

            // The intruder number comes from the page control, so this acts on whichever intruder
            // the page shows.
            short myIntruderNumber = Convert.ToInt16(tcasIntruder.numIntruder.Value);

            if (panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(tcasIntruder)
                )
            {
                if (tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_s ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_a ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_c ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_ac)
                {
                    // cboType must have a selection, because SelectedItem.ToString is called
                    // directly. Dynamic uses formatted table 6, intruder table 3, BDS table 8, the
                    // DF column as mask and payload column 33. Static uses tables 5, 2 and 7, mask
                    // column 30 and payload column 31.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Dynamic))
                    {
                        mySType = eIType.Mode_S;

                        myFormattedMessageTableIndex = 6;
                        myIntruderMessageTableIndex = 3;
                        myBDSRMessageTableIndex = 8;
                        myIntruderMessageDataSetIndex = (int)eScenarioDynamicTableCols.DF;
                        myPayloadIndex = 33;
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Static))
                    {
                        mySType = eIType.Extended;

                        myFormattedMessageTableIndex = 5;
                        myIntruderMessageTableIndex = 2;
                        myBDSRMessageTableIndex = 7;
                        myIntruderMessageDataSetIndex = 30;
                        myPayloadIndex = 31;
                    }

                    // Squitters are fetched ordered by MaskID before any rows are removed.
                    DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(myIntruderNumber, mySType, "MaskID ASC");

                    #region Remove Related messages and BDS registers

                    // Names in column 3 are uppercased before matching, so stored names in any
                    // case are found. Seven name fragments select the squitters to drop, covering
                    // every status and position kind that is created again below.
                    for (int i = 0; i < mySquitters.Length; i++)
                    {

                        if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("TARGET STATE AND STATUS") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT STATUS EMERGENCY PRIORITY") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT STATUS TCAS RESOLUTION ADVISORY") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("NO POSITION INFORMATION")
                            )
                        {
                            // The mask is read from column 7 before the row is removed, because a
                            // row taken out of its table no longer gives access to its values.
                            // Schedule rows are removed by intruder number together with that
                            // mask.
                            currentScenario.RemoveMSSchedule("INumber = " + myIntruderNumber.ToString() + " AND MaskID = " + mySquitters[i].ItemArray[7].ToString(), mySType);
                            // The row must belong to the formatted table chosen above, or
                            // Rows.Remove throws. The array is a fixed list, so removing its rows
                            // one by one does not shift it.
                            currentScenario.dataSetScenario.Tables[myFormattedMessageTableIndex].Rows.Remove(mySquitters[i]);
                        }
                    }
                    // BDS registers carry their name in column 1. Four of the status fragments are
                    // matched there, and position registers stay in place.
                    mySquitters = currentScenario.GetBDSRegisterFromIntruder(myIntruderNumber, mySType);
                    for (int i = 0; i < mySquitters.Length; i++)
                    {

                        if (mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("TARGET STATE AND STATUS") ||
                            mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("AIRCRAFT STATUS EMERGENCY PRIORITY") ||
                            mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("AIRCRAFT STATUS TCAS RESOLUTION ADVISORY") ||
                            mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS"))
                        {
                            // Removal runs before any creation below, so the freshly created rows
                            // are never matched by these loops.
                            currentScenario.dataSetScenario.Tables[myBDSRMessageTableIndex].Rows.Remove(mySquitters[i]);
                        }
                    }
                    #endregion

                    // There is one pass per intruder row with this number. Each row supplies its
                    // own mask and payload, so defaults are built separately for every match.
                    DataRow[] myIntruderSet = currentScenario.dataSetScenario.Tables[myIntruderMessageTableIndex].Select("Number = " + myIntruderNumber.ToString());

                    for (int i = 0; i < myIntruderSet.Length; i++)
                    {
                        myMessageMask = Convert.ToInt16(myIntruderSet[i].ItemArray[myIntruderMessageDataSetIndex].ToString());
                        // The default set depends on the row's mask. It is fetched once and shared
                        // by the four CreateDefaultSquitters calls for that row.
                        myDefaultSquitterSet = myContainer.GetDefaultSquitters(myMessageMask);

                        // Emergency, level and RA status squitters are created first, then the
                        // position squitter. That last one is Surface when the ground flag column
                        // (6 for Mode_S, 4 otherwise) reads True, and AirGround when it reads
                        // False. The reference position is the own latitude, longitude and
                        // altitude from mytools.
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, (int)eTypeSquitters.EmergencyStatus, false);
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, (int)eTypeSquitters.LevelStatus, false);
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, (int)eTypeSquitters.RAStatus, false);

                        //create default squitters
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, Convert.ToBoolean(myIntruderSet[i].ItemArray[mySType == eIType.Mode_S ? 6 : 4].ToString()) ? (byte)eTypeSquitters.Surface : (byte)eTypeSquitters.AirGround, false);
                        // Level and RA status BDS registers are created only when column 50 reads
                        // exactly DO-260A or DO-260B, since CompareTo returns 0 only for equal
                        // text. The emergency register below is created for every row.
                        if (myIntruderSet[i].ItemArray[50].ToString().CompareTo("DO-260A") == 0 ||
                            myIntruderSet[i].ItemArray[50].ToString().CompareTo("DO-260B") == 0)
                        {
                            currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, (int)eTypeSquitters.LevelStatus);
                            currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, (int)eTypeSquitters.RAStatus);
                        }
                        currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, (int)eTypeSquitters.EmergencyStatus);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds only the target state and status squitter and BDS register of the displayed
        /// intruder. It uses the same display and mode guards as the DO-260 rebuild, and nearly the
        /// same table choices.
        /// </summary>
        private void UpdateSquitterOfIntruderByTargetSubtype()
        {
            Type myTypeE = typeof(eIType);

            eIType mySType = eIType.Extended;

            int myFormattedMessageTableIndex = 0;
            int myBDSRMessageTableIndex = 0;
            int myIntruderMessageTableIndex = 0;
            int myIntruderMessageDataSetIndex = 0;

            short myMessageMask = 0;
            int myPayloadIndex = 0;	

            DataTable myDefaultSquitterSet;

            short myIntruderNumber = Convert.ToInt16(tcasIntruder.numIntruder.Value);

            if (panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(tcasIntruder)
                )
            {
                if (tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_s ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_a ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_c ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_ac)
                {
                    // Dynamic takes its mask from column 32 here; the other indexes match the
                    // DO-260 rebuild.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Dynamic))
                    {
                        mySType = eIType.Mode_S;

                        myFormattedMessageTableIndex = 6;
                        myIntruderMessageTableIndex = 3;
                        myBDSRMessageTableIndex = 8;
                        myIntruderMessageDataSetIndex = 32;
                        myPayloadIndex = 33;
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Static))
                    {
                        mySType = eIType.Extended;

                        myFormattedMessageTableIndex = 5;
                        myIntruderMessageTableIndex = 2;
                        myBDSRMessageTableIndex = 7;
                        myIntruderMessageDataSetIndex = 30;
                        myPayloadIndex = 31;
                    }

                    DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(myIntruderNumber, mySType, "MaskID ASC");

                  
                    #region Remove Related messages and BDS registers
                    // Only the target state and status squitter is removed, and unlike the DO-260
                    // rebuild no schedule rows are removed with it.
                    for (int i = 0; i < mySquitters.Length; i++)
                    {

                        if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("TARGET STATE AND STATUS"))
                        {
                            currentScenario.dataSetScenario.Tables[myFormattedMessageTableIndex].Rows.Remove(mySquitters[i]);
                        }
                    }
                    // The matching BDS register is dropped as well, so the creation below does not
                    // add a second one.
                    mySquitters = currentScenario.GetBDSRegisterFromIntruder(myIntruderNumber, mySType);
                    for (int i = 0; i < mySquitters.Length; i++)
                    {

                        if (mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("TARGET STATE AND STATUS"))
                        {
                            currentScenario.dataSetScenario.Tables[myBDSRMessageTableIndex].Rows.Remove(mySquitters[i]);
                        }
                    }
                    #endregion

                    DataRow[] myIntruderSet = currentScenario.dataSetScenario.Tables[myIntruderMessageTableIndex].Select("Number = " + myIntruderNumber.ToString());

                    for (int i = 0; i < myIntruderSet.Length; i++)
                    {
                        myMessageMask = Convert.ToInt16(myIntruderSet[i].ItemArray[myIntruderMessageDataSetIndex].ToString());
                        myDefaultSquitterSet = myContainer.GetDefaultSquitters(myMessageMask);

                        // Only the level status squitter is created again, with true as the last
                        // argument where the DO-260 rebuild passes false.
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, (int)eTypeSquitters.LevelStatus, true);
                        // The level status BDS register is created only for rows whose column 50
                        // is DO-260A or DO-260B.
                        if (myIntruderSet[i].ItemArray[50].ToString().CompareTo("DO-260A") == 0 ||
                            myIntruderSet[i].ItemArray[50].ToString().CompareTo("DO-260B") == 0)
                        {
                            currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, (int)eTypeSquitters.LevelStatus);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the emergency priority squitter and BDS register of the displayed intruder. It
        /// acts only when cboDO260 is at index 2, the mode is Mode A/C or Mode S, and numASSubType
        /// is exactly 1; otherwise nothing changes.
        /// </summary>
        private void UpdateSquitterOfIntruderByModeACode()
        {
            Type myTypeE = typeof(eIType);

            eIType mySType = eIType.Extended;

            int myFormattedMessageTableIndex = 0;
            int myBDSRMessageTableIndex = 0;
            int myIntruderMessageTableIndex = 0;
            int myIntruderMessageDataSetIndex = 0;

            short myMessageMask = 0;
            int myPayloadIndex = 0;	

            DataTable myDefaultSquitterSet;

            short myIntruderNumber = Convert.ToInt16(tcasIntruder.numIntruder.Value);

            // The cboDO260 index check comes before the mode check, so a different index skips
            // everything, even in Mode S.
            if (panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(tcasIntruder) && 
                tcasIntruder.cboDO260.SelectedIndex == 2
                )
            {
                if (tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_ac ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_s)
                {
                    // Any subtype other than 1 leaves the existing rows in place.
                    if (tcasIntruder.numASSubType.Value == 1)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Dynamic))
                        {
                            mySType = eIType.Mode_S;

                            myFormattedMessageTableIndex = 6;
                            myIntruderMessageTableIndex = 3;
                            myBDSRMessageTableIndex = 8;
                            myIntruderMessageDataSetIndex = (int)eScenarioDynamicTableCols.DF;
                            myPayloadIndex = 33;                         
                        }
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Static))
                        {
                            mySType = eIType.Extended;

                            myFormattedMessageTableIndex = 5;
                            myIntruderMessageTableIndex = 2;
                            myBDSRMessageTableIndex = 7;
                            myIntruderMessageDataSetIndex = 30;
                            myPayloadIndex = 31;    
                        }

                        DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(myIntruderNumber, mySType, "MaskID ASC");

                        #region Remove Related messages and BDS registers
                        for (int i = 0; i < mySquitters.Length; i++)
                        {

                            // These rows are removed without touching schedules, as in the target
                            // subtype rebuild.
                            if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT STATUS EMERGENCY PRIORITY"))
                            {
                                currentScenario.dataSetScenario.Tables[myFormattedMessageTableIndex].Rows.Remove(mySquitters[i]);
                            }
                        }
                        mySquitters = currentScenario.GetBDSRegisterFromIntruder(myIntruderNumber, mySType);
                        for (int i = 0; i < mySquitters.Length; i++)
                        {

                            if (mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("AIRCRAFT STATUS EMERGENCY PRIORITY"))
                            {
                                currentScenario.dataSetScenario.Tables[myBDSRMessageTableIndex].Rows.Remove(mySquitters[i]);
                            }
                        }
                        #endregion

                        // Each intruder row with this number gets its own emergency status
                        // squitter.
                        DataRow[] myIntruderSet = currentScenario.dataSetScenario.Tables[myIntruderMessageTableIndex].Select("Number = " + myIntruderNumber.ToString());

                        for (int i = 0; i < myIntruderSet.Length; i++)
                        {
                            myMessageMask = Convert.ToInt16(myIntruderSet[i].ItemArray[myIntruderMessageDataSetIndex].ToString());
                            myDefaultSquitterSet = myContainer.GetDefaultSquitters(myMessageMask);

                            currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                                   Convert.ToInt16(myIntruderSet[i].ItemArray[myPayloadIndex].ToString()), myIntruderSet[i].ItemArray,
                                                                   myDefaultSquitterSet, mySType, (int)eTypeSquitters.EmergencyStatus, true);
                            // The emergency BDS register is added only for rows whose column 1
                            // equals the first entry of mytools.AllIntruderModeScenario.
                            if (myIntruderSet[i].ItemArray[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0])==0)
                            {
                                currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, (int)eTypeSquitters.EmergencyStatus);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the airborne or surface position squitter and one BDS register of the displayed
        /// intruder so that they match its ground flag. It uses the same display and mode guards as
        /// the DO-260 rebuild.
        /// </summary>
        private void UpdatePositionSquitterOfIntruderByGround()
        {
            Type myTypeE = typeof(eIType);

            eIType mySType = eIType.Extended;

            int myFormattedMessageTableIndex = 0;
            int myFormattedPairMessageTableIndex = 0;
            int myAltitudeMessageTableSetIndex = 0;
            int myIntruderMessageTableIndex = 0;
            int myPositionMessageSetIndex = 0;
            int myGroundIndex = 0;
            short myMessageMask = 0;
            short b = 0;
            byte myGround = (byte)eTypeSquitters.AirGround;

            DataTable myDefaultSquitterSet;

            short myIntruderNumber = Convert.ToInt16(tcasIntruder.numIntruder.Value);

            if (panelDisplay.Controls.Count > 0 &&
                panelDisplay.Controls.Contains(tcasIntruder)
                )
            {
                if (tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_s ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_a ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_c ||
                    tcasIntruder.cboMode.SelectedIndex == (int)eMode.mode_ac)
                {
                    // Besides the usual tables, each type names the table BDS registers are
                    // removed from (8 or 7) and the column holding the ground flag (6 or 4).
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Dynamic))
                    {
                        mySType = eIType.Mode_S;

                        myFormattedMessageTableIndex = 6;
                        myFormattedPairMessageTableIndex = 8;
                        myIntruderMessageTableIndex = 3;
                        myAltitudeMessageTableSetIndex = (int)eScenarioDynamicTableCols.DF;
                        myPositionMessageSetIndex = 33;
                        myGroundIndex = 6;
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myTypeE, eIType.Static))
                    {
                        mySType = eIType.Extended;

                        myFormattedMessageTableIndex = 5;
                        myFormattedPairMessageTableIndex = 7; 
                        myIntruderMessageTableIndex = 2;
                        myAltitudeMessageTableSetIndex = 30;
                        myPositionMessageSetIndex = 31;
                        myGroundIndex = 4;
                    }

                    DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(myIntruderNumber, mySType, "MaskID ASC");

                    #region Remove Related messages and BDS registers
                    for (int i = 0; i < mySquitters.Length; i++)
                    {

                        // Both airborne and surface position squitters are removed, so only the
                        // kind chosen below exists afterwards. Their schedules go first, while
                        // column 7 is still readable.
                        if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION") ||
                            mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("SURFACE POSITION"))
                        {
                            currentScenario.RemoveMSSchedule("INumber = " + myIntruderNumber.ToString() + " AND MaskID = " + mySquitters[i].ItemArray[7].ToString(), mySType);
                            currentScenario.dataSetScenario.Tables[myFormattedMessageTableIndex].Rows.Remove(mySquitters[i]);
                        }
                    }
                    mySquitters = currentScenario.GetBDSRegisterFromIntruder(myIntruderNumber, mySType);
                    for (int i = 0; i < mySquitters.Length; i++)
                    {
                        // Column 2 of a BDS register holds a type code, read here as a short.
                        b = Convert.ToInt16(mySquitters[i].ItemArray[2].ToString());
                        // The first register whose code is 5 or 6 is removed, and the break ends
                        // the scan, so at most one register is removed per call.
                        if (b ==5 || b == 6)
                        {

                            currentScenario.dataSetScenario.Tables[myFormattedPairMessageTableIndex].Rows.Remove(mySquitters[i]);
                            break;
                        }
                    }
                    #endregion

                    // Each matching intruder row gets its own position squitter for its own mask.
                    DataRow[] myIntruderSet = currentScenario.dataSetScenario.Tables[myIntruderMessageTableIndex].Select("Number = " + myIntruderNumber.ToString());

                    for (int i = 0; i < myIntruderSet.Length; i++)
                    {
                        myMessageMask = Convert.ToInt16(myIntruderSet[i].ItemArray[myAltitudeMessageTableSetIndex].ToString());
                        myDefaultSquitterSet = myContainer.GetDefaultSquitters(myMessageMask);

                        // The ground flag column is parsed as a boolean string: True gives Surface
                        // and False gives AirGround, and any other text throws.
                        myGround = Convert.ToBoolean(myIntruderSet[i].ItemArray[myGroundIndex].ToString()) ? (byte)eTypeSquitters.Surface : (byte)eTypeSquitters.AirGround;
                        currentScenario.CreateDefaultSquitters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myMessageMask,
                                                               Convert.ToInt16(myIntruderSet[i].ItemArray[myPositionMessageSetIndex].ToString()), myIntruderSet[i].ItemArray,
                                                               myDefaultSquitterSet, mySType, myGround, false);
                        // The BDS register is created only when the row's mask equals
                        // mytools.ExtendedDF; other masks get the squitter alone.
                        if (myMessageMask == mytools.ExtendedDF)
                        {
                            currentScenario.CreateDefaultBDSRegisters(myIntruderNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, myIntruderSet[i].ItemArray, mySType, myGround);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Re-encodes the altitude in the intruder's airborne position squitters and airborne BDS
        /// registers from its current altitude and sign columns. Modes other than Mode S, A, C and
        /// A/C return at once.
        /// </summary>
        private void UpdatePositionSquittersOfIntruderByAltitude(short intruderNum, int intruderMode, string intruderType)
        {
            Type myTypeE = typeof(eIType);

            eIType mySType = eIType.Extended;

            int myIntruderMessageTableIndex = 0;
            int myAltitudePositionIndex = 0;
            int myAltitudeMessageTableSetIndex = 0;
            int myAltitudeTableIndex = 0;
            int myPositiveIndex = 0;

            // This switch only filters modes: each listed case breaks and carries on below.
            switch (intruderMode)
            {
                case (int)eMode.mode_s:
                    {
                        break;
                    }
                case (int)eMode.mode_a:
                    {
                        break;
                    }
                case (int)eMode.mode_c:
                    {
                        break;
                    }
                case (int)eMode.mode_ac:
                    {
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            // Dynamic reads address column 5, altitude column 8 and sign column 15. Static reads
            // address column 3, altitude column 6 and sign column 13.
            if (intruderType == Enum.GetName(myTypeE, eIType.Dynamic))
            {
                mySType = eIType.Mode_S;

                myIntruderMessageTableIndex = 3;
                myAltitudeMessageTableSetIndex = (int)eScenarioDynamicTableCols.DF;
                myAltitudeTableIndex = 5;
                myAltitudePositionIndex = 8;
                myPositiveIndex = 15;
            }
            if (intruderType == Enum.GetName(myTypeE, eIType.Static))
            {
                mySType = eIType.Extended;

                myIntruderMessageTableIndex = 2;
                myAltitudeMessageTableSetIndex = 30;
                myAltitudeTableIndex = 3;
                myAltitudePositionIndex = 6;
                myPositiveIndex = 13;
            }

            // Only the first row with this number is read, so the intruder must have one. A type
            // matching neither Dynamic nor Static leaves table 0 and columns 0.
            DataRow[] myRelatedIntruder = currentScenario.dataSetScenario.Tables[myIntruderMessageTableIndex].Select("Number = " + intruderNum.ToString());
            DataRow[] mySquitters = currentScenario.GetSquittersFromIntruder(intruderNum, mySType, "MaskID ASC");

            switch (intruderMode)
            {
                case (int)eMode.mode_s:
                case (int)eMode.mode_a:
                case (int)eMode.mode_ac:
                    {
                        for (int i = 0; i < mySquitters.Length; i++)
                        {
                            // Squitters are picked by the fragment AIRBORNE POSITION in their
                            // uppercased name; surface position squitters keep their frames.
                            if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION"))
                            {
                                // GetEncodeAltitude receives the altitude as an int and 1 or 0
                                // from the sign column. That column must hold a boxed bool, since
                                // it is cast directly. The intruder address and own address are
                                // passed along with the encoded value.
                                currentScenario.UpdateAltitudeMSSquitterRow(mySquitters[i],
                                                                            myContainer.GetEncodeAltitude(Convert.ToInt32(myRelatedIntruder[0].ItemArray[myAltitudePositionIndex].ToString()),(bool)myRelatedIntruder[0].ItemArray[myPositiveIndex] ? 1 : 0),
                                                                            Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myAltitudeTableIndex].ToString()),
                                                                            (uint)mytools.OwnModeSAA);
                            }
                        }
                        break;
                    }
                // Mode C runs the same update as the other modes; only the case grouping differs.
                case (int)eMode.mode_c:
                    {
                        for (int i = 0; i < mySquitters.Length; i++)
                        {
                            if (mySquitters[i].ItemArray[3].ToString().ToUpper().Contains("AIRBORNE POSITION"))
                            {
                                currentScenario.UpdateAltitudeMSSquitterRow(mySquitters[i],
                                                                            myContainer.GetEncodeAltitude(Convert.ToInt32(myRelatedIntruder[0].ItemArray[myAltitudePositionIndex].ToString()),(bool)myRelatedIntruder[0].ItemArray[myPositiveIndex] ? 1 : 0),
                                                                            Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myAltitudeTableIndex].ToString()),
                                                                            (uint)mytools.OwnModeSAA);
                            }
                        }

                        break;
                    }
            }
            
            // The mask column is converted to short here, so a value outside that range throws
            // before the BDS update.
            short relatedPositionSquitterMask = Convert.ToInt16(myRelatedIntruder[0].ItemArray[myAltitudeMessageTableSetIndex].ToString());
            switch (intruderMode)
            {
                case (int)eMode.mode_s:
                case (int)eMode.mode_a:
                case (int)eMode.mode_c:
                case (int)eMode.mode_ac:
                    {
                        // BDS registers are fetched after the squitter updates and refreshed for
                        // every listed mode.
                        mySquitters = currentScenario.GetBDSRegisterFromIntruder(intruderNum, mySType);
                        for (int i = 0; i < mySquitters.Length; i++)
                        {
                            // A register is updated only when its column 2 type code equals
                            // AirGround and its name does not contain NO POSITION INFORMATION.
                            if (Convert.ToInt16(mySquitters[i].ItemArray[2].ToString()) == (int)eTypeSquitters.AirGround && !mySquitters[i].ItemArray[1].ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                            {
                                currentScenario.UpdateAltitudeBDSRow(mySquitters[i],
                                                                     myContainer.GetEncodeAltitude(Convert.ToInt32(myRelatedIntruder[0].ItemArray[myAltitudePositionIndex].ToString()), (bool)myRelatedIntruder[0].ItemArray[myPositiveIndex] ? 1 : 0),
                                                                     Convert.ToUInt32(myRelatedIntruder[0].ItemArray[myAltitudeTableIndex].ToString()),
                                                                     (uint)mytools.OwnModeSAA);
                            }
                        }
                        break;
                    }
            }
        }

    }
}
