/*
 * Keeps an intruder's BDS register grid and the scenario data set in step as the operator edits
 * them. When a row's mask or register number changes, the handlers remove the scenario rows for
 * the row's old mask and create rows for the new register through
 * currentScenario.CreateSelectedBDS. They then read those rows back and rewrite the nine cells of
 * the grid row; if the new choice is a generic register or already exists for the intruder, the
 * matching row is selected instead. Add and Remove run when their buttons' captions change to
 * "Adding" or "Removing", then set the captions back. PopulateBDSTable and ScrollThruBDSTable make
 * the two edit handlers skip their work while the grid is filled or a row is entered.
 */
namespace PelsaDex
{
    using NumericEntry;
    using System;
    using System.Data;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class frmTMain : Form
    {
        /// <summary>
        /// Runs when the mask combo selection changes and moves the current grid row, and the
        /// scenario rows behind it, over to the chosen mask.
        /// </summary>
        private void HandleEventBDSMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            Type enumType = typeof(AlvaLor.eIType);
            int intTableIDToCheck = 0;
            int intTableIDIntruders = 0;
            int intIndexFound = 0;
            byte bytRegister = 0;
            byte bytLabelNumber = 0;
            byte bytStatus = 0;
            byte bytBDS = 0;
            byte bytDataByte = 0;
            string strDataFormat = "";
            string strDataValue = "";
            string strBDS = "";
            uint iData = 0;
            short iIntruder = Convert.ToInt16(tcasIntruder.numIntruder.Value);
            uint iAA = (uint)tcasIntruder.numAA.Value;
            ComboBox cboMasks = (ComboBox)sender;
            AlvaLor.eIType myIType = AlvaLor.eIType.eADS_B_Uplink;
            // The wait cursor is set before any work; the closing lines restore Hand when touch
            // controls are active, otherwise Default.
            this.Cursor = Cursors.WaitCursor;
            // Nothing is changed while the grid is being filled by AddBDSRegisterTable or while a
            // row is being entered. In both cases the combo can change without the operator
            // choosing a new mask.
            if ((this.tcasBDSRegisters.dgdExtended.CurrentRow != null) && !PopulateBDSTable && !ScrollThruBDSTable)
            {
                intIndexFound = this.tcasBDSRegisters.dgdExtended.CurrentRow.Index;
                // Column 1 holds the row's mask description. If the combo already shows it, for
                // example after a row enter copied it into the bound table, there is nothing to
                // do.
                if (this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value.ToString() != cboMasks.SelectedItem.ToString())
                {
                    // The combo text is compared with the enum member names for values 0 and 1.
                    // This picks the intruder type and the two scenario table indexes used below.
                    // If neither name matches, the type stays eADS_B_Uplink and both indexes stay
                    // 0.
                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 0))
                    {
                        myIType = AlvaLor.eIType.eTCAS_S;
                        intTableIDToCheck = 3;
                        intTableIDIntruders = 8;
                    }

                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 1))
                    {
                        myIType = AlvaLor.eIType.eADS_B_Uplink;
                        intTableIDToCheck = 2;
                        intTableIDIntruders = 7;
                    }

                    strBDS = cboMasks.SelectedItem.ToString();

                    // These generic mask names are never rebuilt here. Choosing one only moves the
                    // selection to the row that already carries it.
                    if ((strBDS.ToUpper().Contains("AIRBORNE POSITION"))
                        || (strBDS.ToUpper().Contains("SURFACE POSITION"))
                        || (strBDS.ToUpper().Contains("NO POSITION INFORMATION"))
                        || (strBDS.ToUpper().Contains("VELOCITY OVER GROUND"))
                        || (strBDS.ToUpper().Contains("AIRSPEED AND HEADING"))
                        || (strBDS.ToUpper().Contains("IDENT AND CATEGORY"))
                        || (strBDS.ToUpper().Contains("TARGET STATE AND STATUS"))
                        || (strBDS.ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS")))
                    {
                        if (strBDS.ToUpper().Contains("AIRBORNE POSITION"))
                        {
                            this.SelectRowBDSTableByRegister(0x05);
                        }

                        if (strBDS.ToUpper().Contains("SURFACE POSITION"))
                        {
                            this.SelectRowBDSTableByRegister(0x06);
                        }

                        if (strBDS.ToUpper().Contains("NO POSITION INFORMATION"))
                        {
                            // This name has no register number here, so its row is found by
                            // description instead.
                            this.SelectRowBDSTableByName("NO POSITION INFORMATION");
                        }

                        if (strBDS.ToUpper().Contains("VELOCITY OVER GROUND"))
                        {
                            this.SelectRowBDSTableByRegister(0x09);
                        }

                        // Both velocity masks map to register 0x09, so either one selects the same
                        // row.
                        if (strBDS.ToUpper().Contains("AIRSPEED AND HEADING"))
                        {
                            this.SelectRowBDSTableByRegister(0x09);
                        }

                        if (strBDS.ToUpper().Contains("IDENT AND CATEGORY"))
                        {
                            this.SelectRowBDSTableByRegister(0x20);
                        }

                        if (strBDS.ToUpper().Contains("TARGET STATE AND STATUS"))
                        {
                            this.SelectRowBDSTableByRegister(0x62);
                        }

                        if (strBDS.ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS"))
                        {
                            this.SelectRowBDSTableByRegister(0x65);
                        }
                    }
                    else
                    {
                        DataRow[] drBDSToCheck;

                        // If the intruder already has rows for the chosen mask, that row is
                        // selected rather than creating the register a second time.
                        drBDSToCheck = currentScenario.GetBDSRegisterFromMasks(iIntruder, strBDS, myIType);
                        if (drBDSToCheck.Length > 0)
                        {
                            this.SelectRowBDSTableByName(drBDSToCheck[0][1].ToString());
                        }
                        else
                        {
                            // The rows for the current row's old mask are removed before the new
                            // register is looked up. They are not put back if a lookup below finds
                            // nothing.
                            drBDSToCheck = currentScenario.GetBDSRegisterFromMasks(iIntruder, this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value.ToString(), myIType);
                            for (int i = 0; i < drBDSToCheck.Length; i++)
                            {
                                currentScenario.dataSetScenario.Tables[intTableIDIntruders].Rows.Remove(drBDSToCheck[i]);
                            }

                            // Get the selected BDS Register from Intruder list
                            drBDSToCheck = this.tcasBDSRegisters.GetBDSRegisterFromMasks(cboMasks.SelectedItem.ToString());

                            //Generate a list of intruders for BDS table (BDS Data collection) from a BDS register number
                            DataRow[] drIntrudersForBDS = currentScenario.dataSetScenario.Tables[intTableIDToCheck].Select("Number = " + iIntruder.ToString());

                            // The register is rebuilt only when the template list has the mask and
                            // the intruder exists in the intruder table. Otherwise the grid row
                            // keeps its old cells.
                            if ((drBDSToCheck.Length > 0) && (drIntrudersForBDS.Length > 0))
                            {
                                // Template columns used: 0 register number, 1 description, 2 the
                                // mask bytes that, with the register number, select the mask field
                                // collection, 4 and 5 passed to CreateSelectedBDS, 6 the data
                                // byte.
                                short iRegister = Convert.ToInt16(drBDSToCheck[0][0].ToString());
                                strBDS = drBDSToCheck[0][1].ToString();
                                DataTable dtMaskIDFieldsCollections = myContainer.GetMaskIDFieldsCollection(iRegister, (byte[])drBDSToCheck[0][2]);

                                if (dtMaskIDFieldsCollections.Rows.Count > 0)
                                {
                                    // In this path the data byte comes from template column 6; the
                                    // register-number handler passes the typed number instead.
                                    bytDataByte = Convert.ToByte(drBDSToCheck[0][6].ToString());

                                    // CreateSelectedBDS is given the intruder's whole row as an
                                    // item array, along with the mask field collection, so the new
                                    // register rows are built from the intruder's current values.
                                    currentScenario.CreateSelectedBDS(iIntruder, myIType, iRegister, strBDS, Convert.ToInt16(drBDSToCheck[0][5].ToString()), Convert.ToInt16(drBDSToCheck[0][4].ToString()), dtMaskIDFieldsCollections, drIntrudersForBDS[0].ItemArray, bytDataByte);

                                    //Generate a list of BDS Registers for intruders from a BDS register number
                                    drBDSToCheck = currentScenario.GetBDSRegisterFromMasks(iIntruder, strBDS, myIType);
                                    // Every row found for the new mask is written into the same
                                    // grid row, so when there are several, the cells show the last
                                    // one.
                                    for (int i = 0; i < drBDSToCheck.Length; i++)
                                    {
                                        bytRegister = Convert.ToByte(drBDSToCheck[i][5].ToString());
                                        bytLabelNumber = Convert.ToByte(drBDSToCheck[i][6].ToString());
                                        // iRegister and bytDataByte are reused here. They now hold
                                        // scenario row columns 8 and 2, not the template values
                                        // used above.
                                        iRegister = Convert.ToInt16(drBDSToCheck[i][8].ToString()); //Transponder capability
                                        bytDataByte = Convert.ToByte(drBDSToCheck[i][2]); //BDS Register

                                        // Update the label number and Selected BDS register controls
                                        mytools.SplitFrameMessage(iAA, (uint)mytools.OwnModeSAA, bytRegister, bytLabelNumber, drBDSToCheck[i][4].ToString(), ref bytStatus, ref bytBDS, ref strDataFormat, ref iData, ref strDataValue);
                                        // The (Int16) cast unboxes, so column 2 must hold a boxed
                                        // short or it throws. A value of 9 becomes "9", then "09".
                                        this.tcasBDSRegisters.dgdExtended[0, intIndexFound].Value = Convert.ToString((Int16)drBDSToCheck[i][2], 16).PadLeft(2, '0').ToUpper();
                                        this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value = drBDSToCheck[i][1].ToString();
                                        this.tcasBDSRegisters.dgdExtended[2, intIndexFound].Value = strDataFormat.ToUpper();
                                        // The data word is shown as six uppercase hex digits, e.g.
                                        // 0x1A2B becomes "1a2b", then "001A2B".
                                        this.tcasBDSRegisters.dgdExtended[3, intIndexFound].Value = Convert.ToString(iData, 16).PadLeft(6, '0').ToUpper();
                                        this.tcasBDSRegisters.dgdExtended[4, intIndexFound].Value = strDataValue;
                                        this.tcasBDSRegisters.dgdExtended[5, intIndexFound].Value = drBDSToCheck[i][7].ToString();
                                        this.tcasBDSRegisters.dgdExtended[6, intIndexFound].Value = bytRegister.ToString();
                                        this.tcasBDSRegisters.dgdExtended[7, intIndexFound].Value = bytLabelNumber.ToString();
                                        this.tcasBDSRegisters.dgdExtended[8, intIndexFound].Value = iRegister.ToString();
                                    }
                                }
                            }
                            // Column 0 of the grid is parsed back from hex, e.g. "20" gives 32.
                            // Row 0, column 3 of table 1 then holds the row's register number,
                            // rebuilt or not.
                            this.tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][3] = Convert.ToByte(this.tcasBDSRegisters.dgdExtended[0, intIndexFound].Value.ToString(), 16);
                        }
                    }
                }
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Copies the entered row's mask description and register number into row 0 of table 1. The
        /// flag is raised around the writes, so if they fire the mask or register change handlers,
        /// those handlers do nothing.
        /// </summary>
        private void HandleEventBDSExtendedOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.ScrollThruBDSTable = true;
            if (!PopulateBDSTable)
            {
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][0] = this.tcasBDSRegisters.dgdExtended[1, e.RowIndex].Value.ToString();
                // Column 0 is stored as hex text, so it is parsed with base 16 before it is stored
                // as a byte.
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][3] = Convert.ToByte(this.tcasBDSRegisters.dgdExtended[0, e.RowIndex].Value.ToString(), 16);
                // Accepting the changes leaves these bound values unmarked as edits.
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[1].AcceptChanges();
            }
            this.ScrollThruBDSTable = false;
        }

        /// <summary>
        /// Runs after the register number control changes. It does the same rebuild as the mask
        /// handler, keyed by register number instead of description.
        /// </summary>
        private void HandleEventRegisterNumberOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            Type enumType = typeof(AlvaLor.eIType);
            int intTableIDToCheck = 0;
            int intTableIDIntruders = 0;
            int intIndexFound = 0;
            byte bytRegister = 0;
            byte bytLabelNumber = 0;
            byte bytDataByte = 0;
            byte bytStatus = 0;
            byte bytBDS = 0;
            string strDataFormat = "";
            string strDataValue = "";
            string strBDS = "";
            uint iData = 0;
            short iIntruder = Convert.ToInt16(tcasIntruder.numIntruder.Value);
            uint iAA = (uint)tcasIntruder.numAA.Value;
            AlvaLor.eIType myIType = AlvaLor.eIType.eADS_B_Uplink;
            this.Cursor = Cursors.WaitCursor;
            NationalInstruments.UI.WindowsForms.NumericEdit myControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // The control's Tag must hold at least three comma-separated parts, and the second
            // part must parse as a short, or this handler throws before any check.
            string[] myTag = myControl.Tag.ToString().Split(new char[] { ',' });
            short BDSRowToEdit = Convert.ToInt16(myTag[1]);
            string fieldColumn = myTag[2];
            this.Cursor = Cursors.WaitCursor;
            if ((this.tcasBDSRegisters.dgdExtended.CurrentRow != null) && !PopulateBDSTable && !ScrollThruBDSTable)
            {
                intIndexFound = this.tcasBDSRegisters.dgdExtended.CurrentRow.Index;
                // The control value is cast to a byte, so the compare below and all lookups use 0
                // to 255.
                bytDataByte = (byte)myControl.Value;

                // The typed number is formatted like grid column 0 before comparing, e.g. 32
                // becomes "20", so an unchanged register does nothing.
                if (this.tcasBDSRegisters.dgdExtended[0, intIndexFound].Value.ToString() != Convert.ToString(bytDataByte, 16).PadLeft(2, '0').ToUpper())
                {
                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 0))
                    {
                        myIType = AlvaLor.eIType.eTCAS_S;
                        intTableIDToCheck = 3;
                        intTableIDIntruders = 8;
                    }

                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 1))
                    {
                        myIType = AlvaLor.eIType.eADS_B_Uplink;
                        intTableIDToCheck = 2;
                        intTableIDIntruders = 7;
                    }

                    //Generic BDS Register
                    if (mytools.IsDefaultBDSRegister(bytDataByte))
                    {
                        // A generic register number only moves the selection to its existing row.
                        this.SelectRowBDSTableByRegister(bytDataByte);
                    }
                    else
                    {
                        DataRow[] drBDSToCheck;

                        // If the intruder already has this register number, its row is selected
                        // instead of a second one being created.
                        drBDSToCheck = currentScenario.GetBDSRegisterByRegisterNumber(iIntruder, bytDataByte, myIType);
                        if (drBDSToCheck.Length > 0)
                        {
                            this.SelectRowBDSTableByName(drBDSToCheck[0][1].ToString());
                        }
                        else
                        {
                            // The rows for the row's old mask are removed first, as in the mask
                            // handler, and are not restored if no register can be built.
                            drBDSToCheck = currentScenario.GetBDSRegisterFromMasks(iIntruder, this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value.ToString(), myIType);
                            for (int i = 0; i < drBDSToCheck.Length; i++)
                            {
                                currentScenario.dataSetScenario.Tables[intTableIDIntruders].Rows.Remove(drBDSToCheck[i]);
                            }

                            // Get the selected BDS Register from Intruder list
                            drBDSToCheck = this.tcasBDSRegisters.GetBDSRegisterByRegister(bytDataByte);

                            //Generate a list of intruders for BDS table (BDS Data collection) from a BDS register number
                            DataRow[] drIntrudersForBDS = currentScenario.dataSetScenario.Tables[intTableIDToCheck].Select("Number = " + iIntruder.ToString());

                            if (drBDSToCheck.Length < 1) //If there was no BDSs generated from the source (i.e. its wiped out from an error)
                            {
                                drBDSToCheck = this.tcasBDSRegisters.GetBDSRegisterByRegister(mytools.UnassignedBDS);
                            }
                            if (
                                (drBDSToCheck.Length > 0)                             //If there was 1 + BDS generated
                                && (drIntrudersForBDS.Length > 0)                     //If there was 1 + intruders for this BDS
                                )
                            {
                                short iRegister = Convert.ToInt16(drBDSToCheck[0][0].ToString());
                                strBDS = drBDSToCheck[0][1].ToString();
                                DataTable dtMaskIDFieldsCollections = myContainer.GetMaskIDFieldsCollection(iRegister, (byte[])drBDSToCheck[0][2]);

                                if (dtMaskIDFieldsCollections.Rows.Count > 0)
                                {
                                    // bytDataByte still holds the typed number here, even when the
                                    // template came from the UnassignedBDS fallback.
                                    currentScenario.CreateSelectedBDS(iIntruder, myIType, iRegister, strBDS, Convert.ToInt16(drBDSToCheck[0][5].ToString()), Convert.ToInt16(drBDSToCheck[0][4].ToString()), dtMaskIDFieldsCollections, drIntrudersForBDS[0].ItemArray, bytDataByte);

                                    //Generate a list of BDS Registers for intruders from a BDS register number
                                    drBDSToCheck = currentScenario.GetBDSRegisterFromMasks(iIntruder, strBDS, myIType);
                                    for (int i = 0; i < drBDSToCheck.Length; i++)
                                    {
                                        //Update the label number and Selected BDS register controls
                                        bytRegister = Convert.ToByte(drBDSToCheck[i][5].ToString());
                                        bytLabelNumber = Convert.ToByte(drBDSToCheck[i][6].ToString());
                                        iRegister = Convert.ToInt16(drBDSToCheck[i][8].ToString()); //Transponder capability
                                        // From here, bytDataByte and iRegister hold the re-read
                                        // scenario row's values, not the typed number.
                                        bytDataByte = Convert.ToByte(drBDSToCheck[i][2]); //BDS Register

                                        mytools.SplitFrameMessage(iAA, (uint)mytools.OwnModeSAA, bytRegister, bytLabelNumber, drBDSToCheck[i][4].ToString(), ref bytStatus, ref bytBDS, ref strDataFormat, ref iData, ref strDataValue);
                                        this.tcasBDSRegisters.dgdExtended[0, intIndexFound].Value = Convert.ToString((Int16)drBDSToCheck[i][2], 16).PadLeft(2, '0').ToUpper(); //Register
                                        this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value = drBDSToCheck[i][1].ToString(); //MaskDescription
                                        this.tcasBDSRegisters.dgdExtended[2, intIndexFound].Value = strDataFormat.ToUpper(); //Format
                                        this.tcasBDSRegisters.dgdExtended[3, intIndexFound].Value = Convert.ToString(iData, 16).PadLeft(6, '0').ToUpper(); //Data
                                        this.tcasBDSRegisters.dgdExtended[4, intIndexFound].Value = strDataValue; //DataValue
                                        this.tcasBDSRegisters.dgdExtended[5, intIndexFound].Value = drBDSToCheck[i][7].ToString(); //MaskMessage
                                        this.tcasBDSRegisters.dgdExtended[6, intIndexFound].Value = bytRegister.ToString(); //Status Register
                                        this.tcasBDSRegisters.dgdExtended[7, intIndexFound].Value = bytLabelNumber.ToString(); //BDS Register
                                        this.tcasBDSRegisters.dgdExtended[8, intIndexFound].Value = iRegister.ToString(); //Capability

                                    }
                                }
                            }
                            // Row 0, column 0 of table 1 gets the grid row's description, so the
                            // mask combo follows the new register.
                            this.tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][0] = this.tcasBDSRegisters.dgdExtended[1, intIndexFound].Value.ToString();
                        }
                    }
                }
            }

            //If generic assigned then make sure edit box is enabled
            if (mytools.IsDefaultBDSRegister((byte)myControl.Value))
            {
                // The two edit flags are set on every call, even when the guard above skipped the
                // rebuild. Generic registers set both to false; any other number sets both to
                // true.
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[2].Rows[0][1] = false; //Edit Data box
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[2].Rows[0][2] = false; //Edit Data box
            }
            else
            {
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[2].Rows[0][1] = true; //Edit Data box
                this.tcasBDSRegisters.dataSetBDSRegister.Tables[2].Rows[0][2] = true; //Edit Data box
            }

            //Trigger the enable of the buttons for updating an intruder with the selected BDS Registers
            ThruCollectionForEnablingSoftKeys();

            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

        }

        /// <summary>
        /// The Add button acts through its caption: when the caption changes to text containing
        /// "Adding", one register row is added for the current intruder.
        /// </summary>
        private void HandleEventBDSAddOnTextChanged(object sender, EventArgs e)
        {
            Button cmdBDSAdd = (Button)sender;
            try
            {
                if (cmdBDSAdd.Text.ToString().Contains("Adding"))
                {
                    // A row is added only while the grid has fewer than 15 rows; otherwise a
                    // message is logged and nothing is added.
                    if (this.tcasBDSRegisters.dgdExtended.Rows.Count < 15)
                    {
                        // PopulateBDSTable stays true while the grid is filled, and the finally
                        // block clears it even if filling throws. This keeps the mask and register
                        // handlers from rebuilding rows in the meantime.
                        this.PopulateBDSTable = true;
                        try
                        {
                            // SetBDSRegisterNumber runs before AddBDSRegisterTable, both with the
                            // same intruder number and type text; the intruder address is passed
                            // only to the second call.
                            SetBDSRegisterNumber((short)this.tcasIntruder.numIntruder.Value, this.tcasIntruder.cboType.SelectedItem.ToString());
                            AddBDSRegisterTable((short)this.tcasIntruder.numIntruder.Value, (uint)this.tcasIntruder.numAA.Value, this.tcasIntruder.cboType.SelectedItem.ToString());
                        }
                        finally
                        {
                            this.PopulateBDSTable = false;
                        }
                    }
                    else
                    {
                        TTGInterface_Messages(DateTime.Now.ToString() + " - TCAS Scenario - BDS Register Number - Exceeds the allowable amount(14).", false);
                    }
                    // The button caption and the bound cell in table 1 are both set back to "Add"
                    // so the next change to "Adding" fires again.
                    cmdBDSAdd.Text = "Add";
                    currentDataSet.Tables[1].Rows[0][1] = "Add";
                }
            }
            catch (Exception ex)
            {
                // Any error in the add is caught here and discarded, and the operator is not told;
                // the caption goes back to "Add" so that the next add still fires.
                string strMessage = ex.Message;
                cmdBDSAdd.Text = "Add";
                currentDataSet.Tables[1].Rows[0][1] = "Add";
            }

        }

        /// <summary>
        /// The Remove button acts through its caption: when it changes to text containing
        /// "Removing", the current register row is removed after the operator confirms.
        /// </summary>
        private void HandleEventBDSRemoveOnTextChanged(object sender, EventArgs e)
        {
            Type enumType = typeof(AlvaLor.eIType);
            Button cmdBDSRemove = (Button)sender;

            try
            {
                if (cmdBDSRemove.Text.ToString().Contains("Removing"))
                {
                    if (this.tcasBDSRegisters.dgdExtended.CurrentRow != null)
                    {
                        int iRow = this.tcasBDSRegisters.dgdExtended.CurrentRow.Index;
                        AlvaLor.eIType myIType = AlvaLor.eIType.eADS_B_Uplink;
                        int intTableIDIntruders = 0;

                        // Column 0 is parsed from hex. Generic registers cannot be removed, and
                        // the operator gets a message instead.
                        if (mytools.IsDefaultBDSRegister(Convert.ToInt16(this.tcasBDSRegisters.dgdExtended[0, iRow].Value.ToString(), 16)))
                        {
                            MessageBox.Show("Invalid Operation", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 0))
                            {
                                myIType = AlvaLor.eIType.eTCAS_S;
                                intTableIDIntruders = 8;
                            }

                            if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 1))
                            {
                                myIType = AlvaLor.eIType.eADS_B_Uplink;
                                intTableIDIntruders = 7;
                            }

                            DialogResult iResult;
                            string strMsg = "Are you sure want to remove the register " + this.tcasBDSRegisters.dgdExtended[1, iRow].Value.ToString() + "?";
                            iResult = MessageBox.Show(strMsg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (iResult == DialogResult.Yes)
                            {
                                // The scenario rows are found by the intruder number, the row's
                                // mask description and the intruder type, then removed from the
                                // intruder table chosen above.
                                DataRow[] drBDSToCheck = currentScenario.GetBDSRegisterFromMasks((short)this.tcasIntruder.numIntruder.Value, this.tcasBDSRegisters.dgdExtended[1, iRow].Value.ToString(), myIType);
                                for (int i = 0; i < drBDSToCheck.Length; i++)
                                {
                                    currentScenario.dataSetScenario.Tables[intTableIDIntruders].Rows.Remove(drBDSToCheck[i]);
                                }
                                // The grid row goes only after its scenario rows are removed, and
                                // only when the operator answers Yes.
                                this.tcasBDSRegisters.dgdExtended.Rows.RemoveAt(iRow);
                            }
                        }
                    }
                    // The caption is reset only when the try block runs to this point. An
                    // exception skips the reset and is dropped in the catch below.
                    cmdBDSRemove.Text = "Remove";
                    currentDataSet.Tables[1].Rows[0][2] = "Remove";
                }
            }
            catch (Exception ex)
            {
                string strMessage = ex.Message;
            }
        }

        /// <summary>
        /// A double click on any cell does the same as clicking the cmdMVFields button, passing
        /// that button as the sender.
        /// </summary>
        private void HandleEventBDSDataGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.tcasBDSRegisters != null)
            {
                this.HandleOnClickOnButtonOptionEvent(this.tcasBDSRegisters.cmdMVFields, new EventArgs());
            }
        }

        /// <summary>
        /// Writes the fields edited in the MV grid back into the scenario rows of the current
        /// register row. Generic registers are left alone.
        /// </summary>
        private void UpdateBDSRegisterMV()
        {
            Type enumType = typeof(AlvaLor.eIType);
            uint iAA = (uint)tcasIntruder.numAA.Value;
            AlvaLor.eIType myIType = AlvaLor.eIType.eADS_B_Uplink;
            this.Cursor = Cursors.WaitCursor;
            if (this.tcasBDSRegisters.dgdExtended.CurrentRow != null)
            {
                short bytRegisterNoAssigned = Convert.ToInt16(this.tcasBDSRegisters.dgdExtended[0, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString(), 16);
                if (!mytools.IsDefaultBDSRegister(bytRegisterNoAssigned))
                {
                    // The decoded fields go to myContainer first, then the current message is
                    // rebuilt. The row's cells are read only after these two calls.
                    myContainer.UpdateDecodedFields((DataTable)this.tcasBDSRegisterMV.dgdTxFields.DataSource);
                    this.tcasBDSRegisters.UpdateCurrentMessageFromDetails(iAA, (uint)mytools.OwnModeSAA);

                    short iIntruderNo = (short)this.tcasIntruder.numIntruder.Value;
                    // Column 5 holds the row reference and column 8 the value passed as the sweep;
                    // both must parse as numbers, or this throws.
                    long refIntruder = Convert.ToInt64(this.tcasBDSRegisters.dgdExtended[5, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                    int iSweep = Convert.ToInt32(this.tcasBDSRegisters.dgdExtended[8, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                    string strMask = this.tcasBDSRegisters.dgdExtended[1, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString();
                    byte bytLabel = Convert.ToByte(this.tcasBDSRegisters.dgdExtended[7, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                    byte bytStatus = Convert.ToByte(this.tcasBDSRegisters.dgdExtended[6, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                    string strMessage = this.tcasBDSRegisters.dgdExtended[4, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString(); //Message
                    // The message text in column 4 is converted with the row's label number to a
                    // binary form, then to bytes.
                    byte[] bytMessages = mytools.GetBytes(mytools.GetBinFormat(strMessage, bytLabel));

                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 0))
                    {
                        myIType = AlvaLor.eIType.eTCAS_S;
                    }

                    if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, 1))
                    {
                        myIType = AlvaLor.eIType.eADS_B_Uplink;
                    }

                    // Every scenario row matching the intruder, sweep, row reference and type gets
                    // the new bytes in column 3 and the message text in column 4.
                    DataRow[] drMVToUpdate = currentScenario.GetBDSRegisterFromIntruderRowId(iIntruderNo, iSweep, refIntruder, myIType);
                    foreach (DataRow drRow in drMVToUpdate)
                    {
                        // BeginEdit and EndEdit wrap both writes, so each row takes the two values
                        // as one edit.
                        drRow.BeginEdit();
                        drRow[3] = bytMessages;
                        drRow[4] = this.tcasBDSRegisters.dgdExtended[4, this.tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString();
                        drRow.EndEdit();
                    }

                }
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

    }
}
