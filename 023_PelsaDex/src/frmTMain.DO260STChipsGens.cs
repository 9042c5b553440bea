using System;
using System.Data;
using System.Windows.Forms;

using PelsaDex.Properties;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Events

        /// <summary>
        /// Every handler here reads its control's Tag as "byte,table,column". A missing part throws
        /// IndexOutOfRangeException, and text that is not a number throws a format exception. A
        /// negative table or an empty column turns the handler into a no-op, as does the page's
        /// LoadingPage flag.
        /// </summary>
        private void HandleEventSTDO260BadChipsLastBitOnAfterChangeValue(object sender,AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write


            // The bound value is pushed into the dataset and committed first, so the data form is
            // already updated before the definition message is built.
            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    // AcceptChanges commits the whole current dataset, not only this column, so
                    // any pending edits elsewhere in it are also marked unchanged.
                    currentDataSet.AcceptChanges();
                }
                
                // build message
                tpgeTxDO260.UpdateSpecialTestField(24, currentControl.Value.ToString());
            }
        }
        private void HandleEventSTPVNoEnergyLastBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                tpgeTxDO260.UpdateSpecialTestField(30, currentControl.Value.ToString());
            }
        }
        /// <summary>
        /// The tag byte 1..10 selects the constellation signal. The fields run 31..35 for bytes
        /// 1..5 and 52..56 for bytes 6..10; any other byte sends nothing.
        /// </summary>
        private void HandleEventSTConfEnergyChipOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int indexByte = Convert.ToInt16(controlTag[0]);              // index byte to write


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                switch (indexByte)
                {
                    case 1: // low power GPS L1
                        tpgeTxDO260.UpdateSpecialTestField(31, currentControl.Value.ToString());
                        break;
                    case 2: // low power GPS L2
                        tpgeTxDO260.UpdateSpecialTestField(32, currentControl.Value.ToString());
                        break;
                    case 3: // low power GPS L5
                        tpgeTxDO260.UpdateSpecialTestField(33, currentControl.Value.ToString());
                        break;
                    case 4: // low power GLONASS
                        tpgeTxDO260.UpdateSpecialTestField(34, currentControl.Value.ToString());
                        break;
                    case 5: // low power GALILEO
                        tpgeTxDO260.UpdateSpecialTestField(35, currentControl.Value.ToString());
                        break;
                    case 6: // low power BEIDOU
                        tpgeTxDO260.UpdateSpecialTestField(52, currentControl.Value.ToString());
                        break;
                    case 7: // low power QZSS L1
                        tpgeTxDO260.UpdateSpecialTestField(53, currentControl.Value.ToString());
                        break;
                    case 8: // low power QZSS L2
                        tpgeTxDO260.UpdateSpecialTestField(54, currentControl.Value.ToString());
                        break;
                    case 9: // low power QZSS L5
                        tpgeTxDO260.UpdateSpecialTestField(55, currentControl.Value.ToString());
                        break;
                    case 10: // low power QZSS L6
                        tpgeTxDO260.UpdateSpecialTestField(56, currentControl.Value.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// The enable flags for the same signals use fields 41..45 for bytes 1..5 and 62..66 for
        /// bytes 6..10. They are sent as "True" or "False".
        /// </summary>
        private void HandleEventSTConfEnergyChipOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox currentControl = (CheckBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int indexByte = Convert.ToInt16(controlTag[0]);              // index byte to write


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Checked"].IsBinding)
                {
                    currentControl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                switch (indexByte)
                {
                    case 1: // low power GPS L1
                        tpgeTxDO260.UpdateSpecialTestField(41, currentControl.Checked.ToString());
                        break;
                    case 2: // low power GPS L2
                        tpgeTxDO260.UpdateSpecialTestField(42, currentControl.Checked.ToString());
                        break;
                    case 3: // low power GPS L5
                        tpgeTxDO260.UpdateSpecialTestField(43, currentControl.Checked.ToString());
                        break;
                    case 4: // low power GLONASS
                        tpgeTxDO260.UpdateSpecialTestField(44, currentControl.Checked.ToString());
                        break;
                    case 5: // low power GALILEO
                        tpgeTxDO260.UpdateSpecialTestField(45, currentControl.Checked.ToString());
                        break;
                    case 6: // low power BEIDOU
                        tpgeTxDO260.UpdateSpecialTestField(62, currentControl.Checked.ToString());
                        break;
                    case 7: // low power QZSS L1
                        tpgeTxDO260.UpdateSpecialTestField(63, currentControl.Checked.ToString());
                        break;
                    case 8: // low power QZSS L2
                        tpgeTxDO260.UpdateSpecialTestField(64, currentControl.Checked.ToString());
                        break;
                    case 9: // low power QZSS L5
                        tpgeTxDO260.UpdateSpecialTestField(65, currentControl.Checked.ToString());
                        break;
                    case 10: // low power QZSS L6
                        tpgeTxDO260.UpdateSpecialTestField(66, currentControl.Checked.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Bad-chip values use fields 36..40 for bytes 1..5 and 57..61 for bytes 6..10. A byte
        /// outside 1..10 updates only the dataset.
        /// </summary>
        private void HandleEventSTConfBadChipOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int indexByte = Convert.ToInt16(controlTag[0]);              // index byte to write


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                switch (indexByte)
                {
                    case 1: // low power GPS L1
                        tpgeTxDO260.UpdateSpecialTestField(36, currentControl.Value.ToString());
                        break;
                    case 2: // low power GPS L2
                        tpgeTxDO260.UpdateSpecialTestField(37, currentControl.Value.ToString());
                        break;
                    case 3: // low power GPS L5
                        tpgeTxDO260.UpdateSpecialTestField(38, currentControl.Value.ToString());
                        break;
                    case 4: // low power GLONASS
                        tpgeTxDO260.UpdateSpecialTestField(39, currentControl.Value.ToString());
                        break;
                    case 5: // low power GALILEO
                        tpgeTxDO260.UpdateSpecialTestField(40, currentControl.Value.ToString());
                        break;
                    case 6: // low power BEIDOU
                        tpgeTxDO260.UpdateSpecialTestField(57, currentControl.Value.ToString());
                        break;
                    case 7: // low power QZSS L1
                        tpgeTxDO260.UpdateSpecialTestField(58, currentControl.Value.ToString());
                        break;
                    case 8: // low power QZSS L2
                        tpgeTxDO260.UpdateSpecialTestField(59, currentControl.Value.ToString());
                        break;
                    case 9: // low power QZSS L5
                        tpgeTxDO260.UpdateSpecialTestField(60, currentControl.Value.ToString());
                        break;
                    case 10: // low power QZSS L6
                        tpgeTxDO260.UpdateSpecialTestField(61, currentControl.Value.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// The bad-chip enable flags use fields 46..50 for bytes 1..5 and 67..71 for bytes 6..10.
        /// </summary>
        private void HandleEventSTConfBadChipOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox currentControl = (CheckBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int indexByte = Convert.ToInt16(controlTag[0]);              // index byte to write


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Checked"].IsBinding)
                {
                    currentControl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                switch (indexByte)
                {
                    case 1: // low power GPS L1
                        tpgeTxDO260.UpdateSpecialTestField(46, currentControl.Checked.ToString());
                        break;
                    case 2: // low power GPS L2
                        tpgeTxDO260.UpdateSpecialTestField(47, currentControl.Checked.ToString());
                        break;
                    case 3: // low power GPS L5
                        tpgeTxDO260.UpdateSpecialTestField(48, currentControl.Checked.ToString());
                        break;
                    case 4: // low power GLONASS
                        tpgeTxDO260.UpdateSpecialTestField(49, currentControl.Checked.ToString());
                        break;
                    case 5: // low power GALILEO
                        tpgeTxDO260.UpdateSpecialTestField(50, currentControl.Checked.ToString());
                        break;
                    case 6: // low power BEIDOU
                        tpgeTxDO260.UpdateSpecialTestField(67, currentControl.Checked.ToString());
                        break;
                    case 7: // low power QZSS L1
                        tpgeTxDO260.UpdateSpecialTestField(68, currentControl.Checked.ToString());
                        break;
                    case 8: // low power QZSS L2
                        tpgeTxDO260.UpdateSpecialTestField(69, currentControl.Checked.ToString());
                        break;
                    case 9: // low power QZSS L5
                        tpgeTxDO260.UpdateSpecialTestField(70, currentControl.Checked.ToString());
                        break;
                    case 10: // low power QZSS L6
                        tpgeTxDO260.UpdateSpecialTestField(71, currentControl.Checked.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Special test field 51 holds this flag.
        /// </summary>
        private void HandleEventSTIncludePVDAmplitudeOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox currentControl = (CheckBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for special tests chips page:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter
            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260ST.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Checked"].IsBinding)
                {
                    currentControl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // build message
                tpgeTxDO260.UpdateSpecialTestField(51, currentControl.Checked.ToString());
            }
        }
        
        private void HandleEventDO260GensGenEnableCheckedChanged(object sender, EventArgs e)
        {
            CheckBox currentControl = (CheckBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Checked"].IsBinding)
                {
                    currentControl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // Generator field 1 holds the enable state as the text of the bool ("True" or
                // "False").
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 1, currentControl.Checked.ToString());
            }
        }
        /// <summary>
        /// When a generator is chosen, the page is reloaded from its txgenerator record and then
        /// the navigation follows the menu that opened the selection.
        /// </summary>
        private void HandleEventDO260GensGeneratorsSelectedIndexChanged(object sender,EventArgs e)
        {
            System.Windows.Forms.ComboBox currentControl = (System.Windows.Forms.ComboBox)sender;
            DataRow[] genRecord;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            // The wait cursor is set before the guard and restored after it, so it is reset even
            // when the guard skips the work. The cursor put back depends on whether touch controls
            // are active.
            Cursor = Cursors.WaitCursor;

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // get generator record on table txgenerator
                genRecord = tpgeTxDO260.GetGeneratorRecord(currentControl.SelectedItem.ToString());

                // initialize generator test concerns
                if (genRecord.Length > 0)
                {
                    // LoadingPage is raised while the generator page is refilled, so every handler
                    // guarded by it ignores the change events this refill fires. Without it,
                    // loading a record would write its own values back to the table and the
                    // hardware. It must be lowered again afterwards, or later operator edits are
                    // ignored.
                    tpgeTxDO260Gens.LoadingPage = true;
                    // Only the first matching record is used. The second argument is column 8 of
                    // the first row of the test definition table, so that table must hold at least
                    // one row here.
                    tpgeTxDO260Gens.InitializeGeneratorTest(genRecord[0].ItemArray, tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8].ToString());
                    tpgeTxDO260Gens.LoadingPage = false;
                }

                // update tpgeTxDo260Gens
                tpgeTxDO260Gens.CurrentGenerator = currentControl.SelectedItem.ToString();

                // check the if we come from RATCA/DO-260 Gen Definition Menu
                if (collectionMenus[currentMenu].ToString().Contains("RTCA/DO-260 Gen Definition Menu"))
                {
                    switch (tpgeTxDO260Gens.actionEvent)
                    {
                        case eActionEvent.UseSplitButton:
                            RefreshSplitCollectionButtonOptionsInPages(true); // refresh information depending of the selected item 
                            break;
                        case eActionEvent.UseButton:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                    tpgeTxDO260Gens.actionEvent = eActionEvent.NoAction;
                }
                else
                {
                    BackToPreviousPage(); // back to previous page where we started to change of generator
                }
            }

            // The hand cursor marks touch operation and the default cursor marks mouse operation.
            Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Choosing a message name copies that message's type, svid and phase/split/speed into the
        /// bound row and into the selected generator's definition.
        /// </summary>
        private void HandleEventDO260GensMessageNameSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');
            
            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // The row at the selected index of table 2 supplies the message values: column 0
                // is the message type id, column 4 the phase/split/speed value and column 5 the
                // svid. The combo items must therefore stay in the same order as the rows of table
                // 2. Convert.ToInt16 throws on text that is not a number or lies outside
                // -32768..32767.
                short svid = Convert.ToInt16(tpgeTxDO260Gens.datasetTxDO260Gens.Tables[2].Rows[currentControl.SelectedIndex].ItemArray[5].ToString());
                short phasespltspeed = Convert.ToInt16(tpgeTxDO260Gens.datasetTxDO260Gens.Tables[2].Rows[currentControl.SelectedIndex].ItemArray[4].ToString());
                int messagetypeid = Convert.ToInt32(tpgeTxDO260Gens.datasetTxDO260Gens.Tables[2].Rows[currentControl.SelectedIndex].ItemArray[0].ToString());

                // update dataset
                if (currentControl.DataBindings["SelectedItem"].IsBinding)
                {
                    currentControl.DataBindings["SelectedItem"].WriteValue();
                    // The selected message's values are copied into the first row of table 1
                    // (columns 2, 6 and 4) before AcceptChanges, so the bound controls show them
                    // as committed data.
                    tpgeTxDO260Gens.datasetTxDO260Gens.Tables[1].Rows[0][2] = messagetypeid;
                    tpgeTxDO260Gens.datasetTxDO260Gens.Tables[1].Rows[0][6] = phasespltspeed;
                    tpgeTxDO260Gens.datasetTxDO260Gens.Tables[1].Rows[0][4] = svid;
                    currentDataSet.AcceptChanges();
                }

                // The definition is updated in three generator fields: 5 takes the message type, 6
                // the svid and 7 the phase/split/speed. This happens even when the combo is not
                // bound.
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 5, messagetypeid.ToString());
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 6, svid.ToString());
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 7, phasespltspeed.ToString());
            }
        }
        private void HandleEventDO260GensTestTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            // Like the other generator handlers, this one does nothing while LoadingPage is
            // raised, so it is skipped while the page is being filled.
            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // Generator field 3 holds the test type text exactly as shown in the combo.
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 3, currentControl.SelectedItem.ToString());

                // check the if we come from RATCA/DO-260 Gen Definition Menu
                if (collectionMenus[currentMenu].ToString().Contains("RTCA/DO-260 Gen Definition Menu"))
                {
                    // A split button asks for the page options to be refreshed at once, while a
                    // plain button only authorises a later refresh. The action is then reset to
                    // NoAction so the next selection change does not repeat it.
                    switch (tpgeTxDO260Gens.actionEvent)
                    {
                        case eActionEvent.UseSplitButton:
                            RefreshSplitCollectionButtonOptionsInPages(true); // refresh information depending of the selected item 
                            break;
                        case eActionEvent.UseButton:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                    tpgeTxDO260Gens.actionEvent = eActionEvent.NoAction;
                }
                else
                {
                    BackToPreviousPage();   // back to previous page where we started to change test type
                }
            }
        }
        /// <summary>
        /// The path is applied to the selected generator and to its paired low power generator, in
        /// the table and on whichever processor is fitted.
        /// </summary>
        private void HandleEventDO260GensSignalPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter


            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["SelectedItem"].IsBinding)
                {
                    currentControl.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // Generator field 16 holds the path selection for the generator currently chosen.
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 16, currentControl.SelectedItem.ToString());

                // set the path for all available generators depending of the selection
                switch (WhichEProcessor)
                {
                    case eEProcessor.SCAT:
                        tcasmainScreen.SetPath(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), currentControl.SelectedItem.ToString());
                        break;
                    case eEProcessor.ML5:
                        tpgemlat.SetPath(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), currentControl.SelectedItem.ToString());
                        break;
                    case eEProcessor.MULTIREC:
                        tpgemulti.UpdateGenPath(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), currentControl.SelectedItem.ToString());
                        break;
                }

                // depending of the generator selected must be the selected path in the low power generator
                switch (tpgeTxDO260Gens.cboGenerators.SelectedIndex)
                {
                    // Each signal generator is paired with one low power generator, and the
                    // pairing is crossed: index 0 drives LowPowerGenerators[1], 1 drives [0], 2
                    // drives [3], 3 drives [2], 4 drives [5] and 5 drives [4]. Only indexes 0 to 5
                    // have a partner, so any later generator changes only its own path.
                    case 0:     // lowpwrg1
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[1], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[1], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[1], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[1], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                    case 1:     // lowpwrg2
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[0], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[0], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[0], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[0], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                    case 2:     // lowpwrg3
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[3], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[3], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[3], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[3], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                    case 3:     // lowpwrg4
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[2], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[2], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[2], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[2], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                    case 4:     // lowpwrg5
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[5], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[5], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[5], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[5], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                    case 5:     // lowpwrg6
                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[4], 16, currentControl.SelectedItem.ToString());    // update field pathsel on table txgenerator
                        switch (WhichEProcessor)
                        {
                            case eEProcessor.SCAT:
                                tcasmainScreen.SetPath(mytools.LowPowerGenerators[4], currentControl.SelectedItem.ToString());  // set path
                                break;
                            case eEProcessor.ML5:
                                tpgemlat.SetPath(mytools.LowPowerGenerators[4], currentControl.SelectedItem.ToString());        // set path
                                break;
                            case eEProcessor.MULTIREC:
                                tpgemulti.UpdateGenPath(mytools.LowPowerGenerators[4], currentControl.SelectedItem.ToString());        // set path
                                break;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// A power edit is saved to the data form, then to the definition, then applied to the
        /// fitted processor, in that order.
        /// </summary>
        private void HandleEventDO260GensSignalPowerAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;
            
            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // update field sigpwr on table txgenerator database
                if (tpgeTxDO260Gens.cboGenerators.SelectedItem != null)
                {
                    // Generator field 2 holds the signal power.
                    tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 2, currentControl.Value.ToString());

                    switch (WhichEProcessor)
                    {
                        case eEProcessor.SCAT:
                            // The cast to short drops the fractional part toward zero (for example
                            // -12.7 becomes -12). MULTIREC gets the unrounded value.
                            tcasmainScreen.SetPower(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                            break;
                        case eEProcessor.ML5:
                            tpgemlat.SetPower(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                            break;
                        case eEProcessor.MULTIREC:
                            tpgemulti.UpdateGenPower(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), currentControl.Value);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// A frequency edit follows the same order: first the data form, then the definition, then
        /// the processor.
        /// </summary>
        private void HandleEventDO260GenSignalFreqOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;
            
            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // update frequency field on table txgenerator database
                if (tpgeTxDO260Gens.cboGenerators.SelectedItem != null)
                {
                    // Generator field 22 holds the frequency.
                    tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 22, currentControl.Value.ToString());

                    switch (WhichEProcessor)
                    {
                        case eEProcessor.SCAT:
                            // The value is cast to short before being widened to double, so any
                            // fraction is dropped toward zero (for example 1090.6 becomes 1090.0).
                            // The MULTIREC branch below gets the full double instead.
                            tcasmainScreen.SetFrequency(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                            break;
                        case eEProcessor.ML5:
                            tpgemlat.SetFrequency(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                            break;
                        case eEProcessor.MULTIREC:
                            tpgemulti.UpdateGenFrequency(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), currentControl.Value);
                            break;
                    }
                }
            }
        }
        private void HandleEventDO260GensSignalPhaseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;
            
            string[] controlTag = currentControl.Tag.ToString().Split(',');
            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            int tcasmChannel = Convert.ToInt16(controlTag[0]);           // channel to write

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // update phase field on table txgenerator database
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 15, currentControl.Value.ToString());

                switch (WhichEProcessor)
                {
                    case eEProcessor.SCAT:
                        // All three processors receive the phase truncated to short, unlike power
                        // and frequency, where MULTIREC gets the double.
                        tcasmainScreen.SetPhase(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                        break;
                    case eEProcessor.ML5:
                        tpgemlat.SetPhase(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                        break;
                    case eEProcessor.MULTIREC:
                        tpgemulti.UpdateGenPhase(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), (short)currentControl.Value);
                        break;
                }
            }
        }
        /// <summary>
        /// An address edit updates the definition and then rebuilds the displayed message frame
        /// from the new address.
        /// </summary>
        private void HandleEventDO260AAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentControl = (NumericEdit)sender;

            string[] controlTag = currentControl.Tag.ToString().Split(',');

            /* Tag identification for generators concerns:
             * 
             * [0] --- byte to write into acquisition system
             * [1] --- table identification
             * [2] --- column string
             * */

            int indexTable = Convert.ToInt16(controlTag[1]);              // table
            string columnName = controlTag[2].ToString();                 // column in data adapter

            if (indexTable >= 0 && columnName.Length > 0 && !tpgeTxDO260Gens.LoadingPage)
            {
                // update dataset
                if (currentControl.DataBindings["Value"].IsBinding)
                {
                    currentControl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                // update address field on table txgenerator database
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 4, currentControl.Value.ToString());

                // update message form
                tpgeTxDO260Gens.txtMessageData.Text = mytools.GetHexFormat(tpgeTxDO260Gens.UpdateFrameMessage(tpgeTxDO260Gens.cboMessageName.SelectedIndex, tpgeTxDO260Gens.txtMessageData.Text, (uint)currentControl.Value, (uint)mytools.OwnModeSAA));
            }
        }
        #endregion
    }
}
