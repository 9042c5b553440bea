/*
 * Runs the form's Mode S pulse page and its MLat squitter pages. Event handlers copy edited
 * control values through their data bindings into currentDataSet and pass them on to tpgeSMLat or
 * the scenario. Population methods fill the squitter grids from currentScenario rows, and update
 * methods write grid contents back into the scenario tables. The reset, add and remove actions are
 * driven by button text: a handler acts when the label holds its '-ing' word, then sets the label
 * and a column of currentDataSet's first table back to the plain word. Loading and row-change
 * flags on the pages stop values that the code itself sets from being written back.
 */
namespace PelsaDex
{
    using System;
    using System.Data;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.ServiceModel;

    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;

    using TPGEUtilities;
    using TPGEMessage;
    using UATencoding;
    using SoltaVel;
    using DorbeVan;
    using SYTATIX;
    using AlvaLor;
    using eIType = AlvaLor.eIType;
    using TPGEReedSol;  
    using TPGEFruitPower;
    using CYVIDOR;
    using TalsaVex;


    #region "Public Class"

    public partial class frmTMain : Form
    {
        #region "Local Procedures and Functions"

        private void HandleEventSMBMSPTxIDOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox lcontrol = (ComboBox)sender;

            // The Tag holds "page,identity,name". Convert.ToInt16 throws when the identity part is
            // not a number in short range, and a Tag with fewer than three parts throws
            // IndexOutOfRangeException.
            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];

            if ((lidentity >= 0) && (lname.Length > 0))
            {
                // While the pulse page is loading, its controls change from code, so nothing is
                // written back then.
                if (!tcasSMBModeSPulse.LoadingPulsePage)
                {
                    // Pushes the selected transmitter ID into the bound data source; AcceptChanges
                    // then commits it, so the row no longer counts as modified.
                    lcontrol.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Refreshes every Mode S pulse control for the newly chosen transmitter, then
                    // re-evaluates which soft keys are enabled.
                    RefreshSMBModeSControls(lcontrol.SelectedItem.ToString());
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        private void HandleEventSMBMSPWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit lcontrol = (NumericEdit)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];
            // The page number comes from the first Tag part and tells tpgeSMLat which pulse slot
            // the edited control belongs to.
            int lpage = Convert.ToInt16(ltag[0]);

            if ((lidentity >= 0) && (lname.Length > 0))
            {
                if (!tcasSMBModeSPulse.LoadingPulsePage)
                {
                    lcontrol.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Sends the new width as text, keyed by the selected transmitter index and the
                    // Tag's page. The leading 10 is passed as it stands, like 11, 12 and 13 in the
                    // sibling handlers.
                    tpgeSMLat.UpdatePulseWidthData(10, tcasSMBModeSPulse.cboTxID.SelectedIndex, lpage, lcontrol.Value.ToString());
                }
            }
        }

        private void HandleEventSMBMSPPosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit lcontrol = (NumericEdit)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];
            int lpage = Convert.ToInt16(ltag[0]);

            if ((lidentity >= 0) && (lname.Length > 0))
            {
                if (!tcasSMBModeSPulse.LoadingPulsePage)
                {
                    lcontrol.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Same flow as the width handler, but it forwards the position value through
                    // UpdatePulsePosData.
                    tpgeSMLat.UpdatePulsePosData(11, tcasSMBModeSPulse.cboTxID.SelectedIndex, lpage, lcontrol.Value.ToString());
                }
            }
        }

        private void HandleEventSMBMSPPwrOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit lcontrol = (NumericEdit)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];
            int lpage = Convert.ToInt16(ltag[0]);

            if ((lidentity >= 0) && (lname.Length > 0))
            {
                if (!tcasSMBModeSPulse.LoadingPulsePage)
                {
                    lcontrol.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Same flow again, forwarding the power value through UpdatePulsePwrData.
                    tpgeSMLat.UpdatePulsePwrData(12, tcasSMBModeSPulse.cboTxID.SelectedIndex, lpage, lcontrol.Value.ToString());
                }
            }
        }

        private void HandleEventSMBMSPOnOffOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox lcontrol = (CheckBox)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];
            int lpage = Convert.ToInt16(ltag[0]);

            if ((lidentity >= 0) && (lname.Length > 0))
            {
                if (!tcasSMBModeSPulse.LoadingPulsePage)
                {
                    lcontrol.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // The on/off state is sent as the text of a bool, "True" or "False".
                    tpgeSMLat.UpdatePulseEnableData(13, tcasSMBModeSPulse.cboTxID.SelectedIndex, lpage, lcontrol.Checked.ToString());
                }
            }
        }

        private void HandleEventSMBMSPulsoInfoResetOnTextChanged(object sender, EventArgs e)
        {
            Button lcontrol = (Button)sender;

            try
            {
                // The button acts as a trigger: the reset runs only while its label contains
                // "Resetting".
                if (lcontrol.Text.ToString().Contains("Resetting"))
                {
                    // Without a scenario the pulse tables are not re-initialised, but the label is
                    // still restored below.
                    if (currentScenario != null)
                    {
                        // Re-initialises the pulse tables for the selected transmitter, then
                        // redraws the controls from the fresh data.
                        tpgeSMLat.InitializeModeSPulseInfoTables(tcasSMBModeSPulse.cboTxID.SelectedIndex);
                        RefreshSMBModeSControls(tcasSMBModeSPulse.cboTxID.SelectedItem.ToString());
                    }

                    // Setting the text raises TextChanged again. "Reset" does not contain
                    // "Resetting", so that second call does nothing.
                    lcontrol.Text = "Reset";
                    int lnIndex = 0;
                    // Mirrors the label into column 19 of row 0 of the first table, so the stored
                    // button state matches the screen.
                    currentDataSet.Tables[lnIndex].Rows[0][19] = "Reset"; lnIndex++;
                }
            }
            catch (Exception lee)
            {
                // On any failure the label and its stored copy are still restored, so the button
                // does not stay in its resetting state.
                string lreason = lee.Message;

                lcontrol.Text = "Reset";
                int lnIndex = 0;
                currentDataSet.Tables[lnIndex].Rows[0][19] = "Reset"; lnIndex++;
            }
        }

        #endregion

        #region "Exported Procedures and Functions"

        /// <summary>
        /// Looks up the squitter definition with mask ID 1030 and creates a DF long message from
        /// its first row. The message is created only when both that lookup and the mask's field
        /// collection return rows; otherwise nothing happens.
        /// </summary>
        public void AddDFLongMessageTable(short inumber, short mnumber, uint iaddress, double startingat, double stoppingat, double pwr)
        {
            DataTable ltable = myContainer.GetSquitterByMaskID(1030);
            if (ltable.Rows.Count > 0)
            {
                short lmaskid = System.Convert.ToInt16(ltable.Rows[0][0].ToString());
                string lname = ltable.Rows[0][1].ToString();
                // Column 2 of the squitter row must hold a byte array; the cast throws otherwise.
                DataTable ltableM = myContainer.GetMaskIDFieldsCollection((int)ltable.Rows[0][0], (byte[])ltable.Rows[0][2]);
                if (ltableM.Rows.Count > 0)
                {
                    // Columns 5 and 4 of the squitter row are passed in that order, ahead of the
                    // address, timing and power arguments.
                    currentScenario.CreateDFLongMessage(inumber, mnumber, lmaskid, lname, System.Convert.ToInt16(ltable.Rows[0][5].ToString()), System.Convert.ToInt16(ltable.Rows[0][4].ToString()), iaddress, startingat, stoppingat, pwr, ltableM);
                }
            }
        }

        #endregion

        #region "Local Procedures and Functions MLAT"

        /// <summary>
        /// Rebuilds the MLat squitter grid for one intruder, decoding each stored frame to hex. It
        /// keeps the previous selection where that row still exists and enables the page controls
        /// only when rows exist.
        /// </summary>
        private void PopulateMLatSquittersGrid(int inumber, uint iaddress, string stypesquitter, int mopsversion, bool ground)
        {
            Type ltype = typeof(eIType);

            byte lmsgFormat = 0;
            byte lsubtypecode = 0;
            byte ltypecode = 0;
            string lframe = "";
            string lhexadecimal = "";
            uint lintdata = 0;
            int lMaskID = 0;
            int lselrow = 0;

            byte lcprFlag = 0;

            this.Cursor = Cursors.WaitCursor;

            // Any text that matches neither enum name leaves the type as ModeSSquitters.
            eIType letype = eIType.ModeSSquitters;
            if (stypesquitter == Enum.GetName(ltype, eIType.TCAS))
            {
                letype = eIType.TCAS;
            }
            if (stypesquitter == Enum.GetName(ltype, eIType.ModeSSquitters))
            {
                letype = eIType.ModeSSquitters;
            }

            string[] larrayField = new string[tpgeMLatSquitters.dgdSquitter.Columns.Count];
            int lnIndex = 1;

            // Rows come back sorted by Name, and grid rows are added in that same order, so index
            // i in the grid matches lrowcollection[i].
            DataRow[] lrowcollection = currentScenario.GetSquittersFromIntruder(inumber, letype, "Name ASC");

            // The current row index is saved before the clear so the selection can be restored
            // after the rebuild.
            if (tpgeMLatSquitters.dgdSquitter.CurrentRow != null)
            {
                lselrow = tpgeMLatSquitters.dgdSquitter.CurrentRow.Index;
            }

            tpgeMLatSquitters.dgdSquitter.Rows.Clear();
            tpgeMLatSquitters.LMaskID.Clear();

            // Row height shrinks as the count grows, so that count × height stays near 525 pixels
            // (for example 8 × 66 = 528 and 2 × 263 = 526). Zero, one or more than eight rows use
            // 74.
            switch (lrowcollection.Length)
            {
                case 8:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 66;
                    break;

                case 7:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 75;
                    break;

                case 6:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 88;
                    break;

                case 5:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 105;
                    break;

                case 4:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 131;
                    break;

                case 3:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 175;
                    break;

                case 2:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 263;
                    break;

                default:
                    tpgeMLatSquitters.dgdSquitter.RowTemplate.Height = 74;
                    break;
            } //end switch

            lnIndex = 0;
            // Columns 3 and 0 of row 0 in Tables[1] both record whether the intruder has any
            // squitters.
            tpgeMLatSquitters.dataSetSelMSSquitter.Tables[1].Rows[lnIndex][3] = (lrowcollection.Length > 0); lnIndex = 0;
            tpgeMLatSquitters.dataSetSelMSSquitter.Tables[1].Rows[lnIndex][0] = (lrowcollection.Length > 0); lnIndex++;

            for (int lindex = 0; lindex < lrowcollection.Length; lindex++)
            {
                ltypecode = Convert.ToByte(lrowcollection[lindex][4].ToString());
                lsubtypecode = Convert.ToByte(lrowcollection[lindex][5].ToString());

                lMaskID = Convert.ToInt32(lrowcollection[lindex][7].ToString());

                // Decodes the stored frame (field 2) with the intruder address and the own Mode S
                // address. Only the hex output is used below.
                mytools.SplitFrameMessage(iaddress, (uint)mytools.OwnModeSAA, ltypecode, lsubtypecode, lrowcollection[lindex][2].ToString(), ref lmsgFormat, ref lcprFlag, ref lframe, ref lintdata, ref lhexadecimal);

                // Grid layout: 1 name, 2 hex message, 3 platform mode, 4 type code, 5 subtype, 6
                // mask ID, 8 rate. Because the array is reused for every row, positions 0 and 7
                // keep whatever they held before.
                lnIndex = 1;
                larrayField[lnIndex] = lrowcollection[lindex][3].ToString(); lnIndex++;             //Name
                larrayField[lnIndex] = lhexadecimal; lnIndex++;                                     //MSG(hex)
                larrayField[lnIndex] = lrowcollection[lindex][6].ToString(); lnIndex++;             //Platform Mode
                larrayField[lnIndex] = ltypecode.ToString(); lnIndex++;                             //TypeCode
                larrayField[lnIndex] = lsubtypecode.ToString(); lnIndex++;                          //SubType
                // Steps by two so the rate lands in column 8.
                larrayField[lnIndex] = lMaskID.ToString(); lnIndex += 2;                            //Mask Identifier
                // The rate must be a boxed double, or the cast throws. It is shown with one
                // decimal in invariant culture, so 2 becomes "2.0" whatever the locale.
                larrayField[lnIndex] = (((double)lrowcollection[lindex][8])).ToString("F1", CultureInfo.InvariantCulture);   //Rate

                tpgeMLatSquitters.dgdSquitter.Rows.Add(larrayField);
            }

            tpgeMLatSquitters.dgdSquitter.ClearSelection();

            if (tpgeMLatSquitters.dgdSquitter.Rows.Count > 0)
            {
                // If the grid shrank below the saved index, for example when row 5 was selected
                // and only 3 rows remain, selection falls back to row 0.
                if (lselrow < 0 || lselrow >= tpgeMLatSquitters.dgdSquitter.Rows.Count)
                {
                    lselrow = 0;
                }

                tpgeMLatSquitters.dgdSquitter.Rows[lselrow].Selected = true;
                tpgeMLatSquitters.dgdSquitter.CurrentCell = tpgeMLatSquitters.dgdSquitter.Rows[lselrow].Cells[1];

                // Uses the same index into lrowcollection because grid order and row order match.
                tpgeMLatSquitters.numRate.Value = Convert.ToDouble(lrowcollection[lselrow][8].ToString());
            }

            tpgeMLatSquitters.SetEnableControls(tpgeMLatSquitters.dgdSquitter.Rows.Count > 0);

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the other-message grid for the current TCAS intruder from scenario table 45,
        /// sorted by MNumber. It also collects each distinct mask ID once in LMaskID.
        /// </summary>
        private void PopulateMLatOtherMSGrid()
        {
            #region "Local Variables"

            byte lmsgFormat = 0;
            byte lsubtypecode = 0;
            byte lty = 0;
            string lframe = "";
            string lhexadecimal = "";
            uint lintdata = 0;
            int lMaskID = 0;
            int lselrow = 0;

            byte lcprFlag = 0;
            #endregion

            this.Cursor = Cursors.WaitCursor;

            string[] larrayField = new string[tpgeMLatOtherMS.dgdSquitter.Columns.Count];
            int lnIndex = 1;

            // The intruder number is resolved as TCAS from the intruder number, reference and
            // channel; UpdateMLatIntruderOtherMS resolves it the same way.
            short linumber = currentScenario.GetINumber(eIType.TCAS, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
            DataRow[] ltable = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + linumber, "MNumber ASC");

            if (tpgeMLatOtherMS.dgdSquitter.CurrentRow != null)
            {
                lselrow = tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index;
            }

            tpgeMLatOtherMS.dgdSquitter.Rows.Clear();
            tpgeMLatOtherMS.LMaskID.Clear();

            for (int lindex = 0; lindex < ltable.Length; lindex++)
            {
                lty = Convert.ToByte(ltable[lindex][5].ToString());
                lsubtypecode = Convert.ToByte(ltable[lindex][6].ToString());
                lMaskID = Convert.ToInt32(ltable[lindex][2].ToString());

                // The intruder's own address is passed for both address arguments, unlike the
                // squitter grid, which also passes the own Mode S address.
                mytools.SplitFrameMessage((uint)tcasIntruder.numAA.Value, (uint)tcasIntruder.numAA.Value, lty, lsubtypecode, ltable[lindex][4].ToString(), ref lmsgFormat, ref lcprFlag, ref lframe, ref lintdata, ref lhexadecimal);
                // Layout: 0 field 1 (matched as MNumber when a message is removed), 1 name, 2 hex
                // message, 4 type code, 5 subtype, 6 mask ID. Column 3 is not filled here.
                lnIndex = 1;
                larrayField[lnIndex] = ltable[lindex][3].ToString(); lnIndex++;
                larrayField[lnIndex] = lhexadecimal; lnIndex = 0;
                larrayField[lnIndex] = ltable[lindex][1].ToString(); lnIndex = 4;
                larrayField[lnIndex] = lty.ToString(); lnIndex++;
                larrayField[lnIndex] = lsubtypecode.ToString(); lnIndex++;
                larrayField[lnIndex] = lMaskID.ToString();

                // LMaskID holds each mask ID only once. The add handler compares its count with
                // 10.
                if (!tpgeMLatOtherMS.LMaskID.Contains(larrayField[lnIndex]))
                {
                    tpgeMLatOtherMS.LMaskID.Add(larrayField[lnIndex]);
                }

                tpgeMLatOtherMS.dgdSquitter.Rows.Add(larrayField);
            }

            tpgeMLatOtherMS.dgdSquitter.ClearSelection();

            if (tpgeMLatOtherMS.dgdSquitter.Rows.Count > 0)
            {
                if (lselrow < 0 || lselrow >= tpgeMLatOtherMS.dgdSquitter.Rows.Count)
                {
                    lselrow = 0;
                }

                tpgeMLatOtherMS.dgdSquitter.Rows[lselrow].Selected = true;
                tpgeMLatOtherMS.dgdSquitter.CurrentCell = tpgeMLatOtherMS.dgdSquitter.Rows[lselrow].Cells[1];
            }

            tpgeMLatOtherMS.SetEnableControls((tpgeMLatOtherMS.dgdSquitter.Rows.Count > 0));

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Writes each squitter grid row's hex message (column 2) and rate (column 8) back into the
        /// matching scenario row. The match uses intruder number, the mask ID from column 6 and the
        /// RowID value from column 3.
        /// </summary>
        private void UpdateMLatIntruderMSSquitters()
        {
            #region "Local Variables"

            Type ltype = typeof(eIType);

            eIType letype = eIType.ModeSSquitters;
            #endregion

            this.Cursor = Cursors.WaitCursor;

            //Update the Squitter on the intruder selected 
            // Get the number of rows. 
            int lnSquitters = tpgeMLatSquitters.dgdSquitter.Rows.Count;

            // With no type selected, the lookup uses ModeSSquitters.
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(ltype, eIType.TCAS))
                {
                    letype = eIType.TCAS;
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(ltype, eIType.ModeSSquitters))
                {
                    letype = eIType.ModeSSquitters;
                }
            }

            short linumber = currentScenario.GetINumber(letype, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

            for (int lindex = 0; lindex < lnSquitters; lindex++)
            {
                // Only the first matching row is updated; grid rows with no match are skipped.
                DataRow[] rows = currentScenario.SelectSquitters("INumber = " + linumber.ToString() + " AND MaskId = " + tpgeMLatSquitters.dgdSquitter[6, lindex].Value.ToString() + " AND RowID = " + tpgeMLatSquitters.dgdSquitter[3, lindex].Value.ToString(), letype);

                if (rows.Length > 0)
                {
                    rows[0].BeginEdit();
                    // The rate is parsed in invariant culture, the same culture used to format it
                    // when the grid was filled.
                    rows[0][8] = System.Convert.ToDouble(tpgeMLatSquitters.dgdSquitter[8, lindex].Value.ToString(), CultureInfo.InvariantCulture);
                    rows[0][2] = tpgeMLatSquitters.dgdSquitter[2, lindex].Value.ToString();
                    rows[0].EndEdit();
                }
            }

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Replaces every table-45 row of the current TCAS intruder with one row per other-message
        /// grid row. Removal comes first, so the table ends up mirroring the grid.
        /// </summary>
        private void UpdateMLatIntruderOtherMS()
        {
            #region "Local Variables"

            int ltabletomessage = 45;

            DataRow lnewrow = null;
            #endregion

            this.Cursor = Cursors.WaitCursor;

            short linumber = currentScenario.GetINumber(eIType.TCAS, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

            // Rows.Remove takes the rows out of the table's collection, so they are not kept as
            // deleted rows.
            DataRow[] ladjust = currentScenario.dataSetScenario.Tables[ltabletomessage].Select("INumber = " + linumber);
            for (int lindex = 0; lindex < ladjust.Length; lindex++)
            {
                currentScenario.dataSetScenario.Tables[ltabletomessage].Rows.Remove(ladjust[lindex]);
            }

            //Update the Squitter on the intruder selected
            // Get the number of rows. 
            int lnSquitters = tpgeMLatOtherMS.dgdSquitter.Rows.Count;

            // Select("") returns every row of Tables[2]. When that table is empty, no rows are
            // re-added and the intruder is left with none in table 45.
            ladjust = tpgeMLatOtherMS.dataSetSelMSSquitter.Tables[2].Select("");
            if (ladjust.Length > 0)
            {
                for (int lindex = 0; lindex < lnSquitters; lindex++)
                {
                    // Field order: 0 intruder number, 1 grid column 0, 2 mask ID, 3 name, 4 hex
                    // message, 5 type code, 6 subtype.
                    lnewrow = currentScenario.dataSetScenario.Tables[ltabletomessage].NewRow();
                    lnewrow[0] = linumber;
                    lnewrow[1] = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[0, lindex].Value.ToString());
                    lnewrow[2] = System.Convert.ToInt32(tpgeMLatOtherMS.dgdSquitter[6, lindex].Value.ToString());
                    lnewrow[3] = tpgeMLatOtherMS.dgdSquitter[1, lindex].Value.ToString();
                    lnewrow[4] = tpgeMLatOtherMS.dgdSquitter[2, lindex].Value.ToString();
                    lnewrow[5] = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[4, lindex].Value.ToString());
                    lnewrow[6] = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[5, lindex].Value.ToString());
                    currentScenario.dataSetScenario.Tables[ltabletomessage].Rows.Add(lnewrow);
                }
            }

            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Finds another position-type squitter in the grid and returns two bit fields from its
        /// frame through vlat and vlong. Both stay 0 when the given mask is not a position type or
        /// no partner row exists.
        /// </summary>
        private void GetMLatLatLongPartner(string maskname, int maskid, long rowid, int imode, int itype, ref int vlat, ref int vlong)
        {
            // Cleared first, so every early return leaves both outputs at 0.
            vlat = 0;
            vlong = 0;

            string lupper = maskname.ToUpper();
            // Only masks whose names contain one of the three position phrases, in any letter
            // case, look for a partner.
            if (!(lupper.Contains("AIRBORNE POSITION") || lupper.Contains("SURFACE POSITION") || lupper.Contains("NO POSITION INFORMATION")))
            {
                return;
            }

            for (int lindex = 0; lindex < tpgeMLatSquitters.dgdSquitter.Rows.Count; lindex++)
            {
                maskname = tpgeMLatSquitters.dgdSquitter[1, lindex].Value.ToString();
                lupper = maskname.ToUpper();

                bool lposition = lupper.Contains("AIRBORNE POSITION") || lupper.Contains("SURFACE POSITION") || lupper.Contains("NO POSITION INFORMATION");
                if (!lposition)
                {
                    continue;
                }

                // A partner must differ from the caller in both mask ID and the column-3 row ID.
                // The first grid row that passes is used.
                bool lpartner = (maskid != Convert.ToInt32(tpgeMLatSquitters.dgdSquitter[6, lindex].Value.ToString())) && (rowid != Convert.ToInt64(tpgeMLatSquitters.dgdSquitter[3, lindex].Value.ToString()));
                if (!lpartner)
                {
                    continue;
                }

                short lsubtypecode = Convert.ToInt16(tpgeMLatSquitters.dgdSquitter[5, lindex].Value.ToString());
                // GetBinFormat turns the row's hex message into a bit string. The substrings below
                // need at least 88 characters, or Substring throws.
                string lbinary = mytools.GetBinFormat(tpgeMLatSquitters.dgdSquitter[2, lindex].Value.ToString(), lsubtypecode);

                // Mode 1 with type 2 reads two 12-bit fields; every other combination reads two
                // 17-bit fields.
                if ((imode == 1) && (itype == 2))
                {
                    // Bits 64 to 75 and 76 to 87 are parsed as base 2, so "000000000101" gives 5.
                    vlat = Convert.ToInt32(lbinary.Substring(64, 12), 2);
                    vlong = Convert.ToInt32(lbinary.Substring(76, 12), 2);
                }
                else
                {
                    // Bits 54 to 70 and 71 to 87, parsed as base 2.
                    vlat = Convert.ToInt32(lbinary.Substring(54, 17), 2);
                    vlong = Convert.ToInt32(lbinary.Substring(71, 17), 2);
                }

                return;
            }
        }

        #endregion

        #region "Button Options MLAT"
        private void HandleEventMSEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox lcontrol = (CheckBox)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];

            // ChangingRow blocks write-back while the page loads a different squitter row into its
            // controls.
            if ((lidentity >= 0) && (lname.Length > 0) && (!tpgeMLatSquitters.ChangingRow))
            {
                lcontrol.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        private void HandleEventMSRateOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit lcontrol = (NumericEdit)sender;

            string[] ltag = lcontrol.Tag.ToString().Split(',');
            int lidentity = Convert.ToInt16(ltag[1]);
            string lname = ltag[2];

            if ((lidentity >= 0) && (lname.Length > 0) && (!tpgeMLatSquitters.ChangingRow))
            {
                lcontrol.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        private void HandleEventSMSSquitterOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
        }

        /// <summary>
        /// A double-click behaves like pressing the page's frame-fields button, with that button
        /// passed as the sender. The null check covers a page that has not been created.
        /// </summary>
        private void HandleEventMSSquitterOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tpgeMLatSquitters != null)
            {
                HandleOnClickOnButtonOptionEvent(tpgeMLatSquitters.cmdFrameFields, new EventArgs());
            }
        }

        private void HandleEventOtherMSOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tpgeMLatOtherMS != null)
            {
                HandleOnClickOnButtonOptionEvent(tpgeMLatOtherMS.cmdFrameFields, new EventArgs());
            }
        }

        /// <summary>
        /// Adds one other message to the current intruder when the label reads "Adding". The add is
        /// refused once 10 distinct mask IDs are present.
        /// </summary>
        private void HandleEventSMSAddOnTextChanged(object sender, EventArgs e)
        {
            Type ltype = typeof(eIType);
            Button lcontrol = (Button)sender;
            short lvalue = 0;

            try
            {
                if (lcontrol.Text.ToString().Contains("Adding"))
                {
                    // The limit counts distinct mask IDs in LMaskID, not grid rows.
                    if (tpgeMLatOtherMS.LMaskID.Count < 10)
                    {
                        if (tpgeMLatOtherMS.cboMasks.SelectedItem != null)
                        {
                            // The mask ID is read from Tables[2] at the combo's selected index. A
                            // value that does not parse as a short becomes 0.
                            short lmaskid = (short.TryParse(tpgeMLatOtherMS.dataSetSelMSSquitter.Tables[2].Rows[tpgeMLatOtherMS.cboMasks.SelectedIndex][0].ToString(), out lvalue)) ? lvalue : (short)0;
                            // The type is TCAS when the intruder type combo shows TCAS and
                            // ModeSSquitters otherwise. The intruder address is passed twice,
                            // followed by the start, stop and squitter power values.
                            object[] lresult = currentScenario.CreateOtherMessages((short)tcasIntruder.numIntruder.Value, (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(ltype, eIType.TCAS)) ? eIType.TCAS : eIType.ModeSSquitters, lmaskid, 0, (uint)tcasIntruder.numAA.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboTxID.SelectedItem.ToString(), tcasIntruder.numStart.Value, tcasIntruder.numStop.Value, tcasIntruder.numPowerSquitter.Value);
                            tpgeMLatOtherMS.AddFrameMessage(lresult);
                        }
                    }
                    else
                    {
                        // Over the limit, nothing is created and a timestamped note goes to the
                        // message log instead.
                        TTGInterface_Messages(DateTime.Now.ToString() + " - PELRIZA Scenario - Dynamic Targets - DF Messages - Exceeds the allowable amount(10).", false);
                    }

                    ThruCollectionForEnablingSoftKeys();

                    // Restores the label, which re-raises TextChanged harmlessly, and mirrors it
                    // into column 2 of the first table.
                    lcontrol.Text = "Add";
                    int lnIndex = 0;
                    currentDataSet.Tables[lnIndex].Rows[0][2] = "Add"; lnIndex++;
                }
            }
            catch (Exception lee)
            {
                string lreason = lee.Message;
            }
        }

        private void HandleEventSMSRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button lcontrol = (Button)sender;

            try
            {
                if (lcontrol.Text.ToString().Contains("Removing"))
                {
                    // With no current row this throws; the catch then restores the label.
                    int lindex = tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index;
                    DialogResult lresult;
                    string lmessage = "Are you sure want to remove the message selected?";

                    lresult = MessageBox.Show(lmessage, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (lresult == DialogResult.Yes)
                    {
                        // The message and its schedule rows are matched by the raw intruder number
                        // and the MNumber from grid column 0.
                        currentScenario.RemoveOtherMS("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMLatOtherMS.dgdSquitter[0, lindex].Value.ToString());
                        currentScenario.RemoveOtherMSSchedule("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMLatOtherMS.dgdSquitter[0, lindex].Value.ToString());

                        string lmaskid = tpgeMLatOtherMS.dgdSquitter[6, lindex].Value.ToString();
                        bool lfound = false;
                        // The grid row is removed before renumbering, so the removed message
                        // cannot be matched again below.
                        tpgeMLatOtherMS.dgdSquitter.Rows.RemoveAt(lindex);

                        // Renumbers the remaining messages 1..n in tables 45 and 46 and in the
                        // grid. For example, MNumbers 1, 2, 3 with 2 removed leave the old 3
                        // renumbered as 2.
                        for (int lndex = 0; lndex < tpgeMLatOtherMS.dgdSquitter.Rows.Count; lndex++)
                        {
                            if (tpgeMLatOtherMS.dgdSquitter[6, lndex].Value.ToString().CompareTo(lmaskid) == 0)
                            {
                                lfound = true;
                            }

                            // The select uses the old MNumber still shown in grid column 0; that
                            // cell is overwritten only at the end of the iteration, so the order
                            // matters.
                            DataRow[] ladjust = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMLatOtherMS.dgdSquitter[0, lndex].Value.ToString());
                            if (ladjust.Length > 0)
                            {
                                ladjust[0].BeginEdit();
                                ladjust[0][1] = Convert.ToInt16(lndex + 1);
                                ladjust[0].EndEdit();
                            }

                            ladjust = currentScenario.dataSetScenario.Tables[46].Select("INumber = " + tcasIntruder.numIntruder.Value.ToString() + " AND MNumber = " + tpgeMLatOtherMS.dgdSquitter[0, lndex].Value.ToString());
                            foreach (DataRow lrow in ladjust)
                            {
                                lrow.BeginEdit();
                                lrow[1] = Convert.ToInt16(lndex + 1);
                                lrow.EndEdit();
                            }

                            tpgeMLatOtherMS.dgdSquitter[0, lndex].Value = (Convert.ToInt16(lndex + 1)).ToString();
                        }

                        // The mask ID leaves LMaskID only when no remaining row still uses it,
                        // which frees a slot under the add limit.
                        if (!lfound)
                        {
                            tpgeMLatOtherMS.LMaskID.Remove(lmaskid);
                        }

                        // An empty grid disables the page controls and refreshes the soft keys.
                        if (tpgeMLatOtherMS.dgdSquitter.Rows.Count <= 0)
                        {
                            tpgeMLatOtherMS.SetEnableControls(false);
                            ThruCollectionForEnablingSoftKeys();
                        }

                        lcontrol.Text = "Remove";
                        int lnIndex = 0;
                        currentDataSet.Tables[lnIndex].Rows[0][3] = "Remove"; lnIndex++;
                    }
                    else
                    {
                        // If the user declines, nothing is removed and only the label and its
                        // stored copy are restored.
                        lcontrol.Text = "Remove";
                        int lnIndex = 0;
                        currentDataSet.Tables[lnIndex].Rows[0][3] = "Remove"; lnIndex++;
                    }
                }
            }
            catch (Exception lee)
            {
                string lreason = lee.Message;

                lcontrol.Text = "Remove";
                int lnIndex = 0;
                currentDataSet.Tables[lnIndex].Rows[0][3] = "Remove"; lnIndex++;
            }
        }

        private void HandleEventSMSMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox lcontrol = (ComboBox)sender;

            // A click refreshes the split button options in the pages straight away. A change only
            // sets AuthorizedRefreshPages, so the refresh can happen later.
            switch (tpgeMLatOtherMS.actionEvent)
            {
                case eActionEvent.Click:
                    RefreshSplitCollectionButtonOptionsInPages(true);
                    break;

                case eActionEvent.Change:
                    AuthorizedRefreshPages = true;
                    break;
            }

            // Reset to None, so a later index change with no new action event does neither.
            tpgeMLatOtherMS.actionEvent = eActionEvent.None;
        }

        #endregion
    }

    #endregion
}
