/*
 * Handles the UAT transmitter feature commands and the UAT ground-uplink editing grids on the main
 * form. The IQ-filter and horizontal-spacing handlers write the edited value into the bound
 * dataset. They then call DoUATTxFeatures, which resets the acknowledgement tracking state and
 * lets SendUATTxFeatures issue one kernel command for each transmitter enabled in the running
 * scenario. PopulateUATGUpLinkGrid fills dgdSquitter from an intruder's stored frames.
 * CreateUATGUplinkHeaderFrameFieldsDetailSoftkeys decodes the selected frame into field rows and
 * builds SoftKeys for the enabled ones, and UpdateUATGUplinkFrameFromHeader writes the edited
 * fields back to the grid, the target and the scenario rows. AddUATIntruderIFrames rebuilds an
 * intruder's placeholder I-frame rows.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Timers;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Data;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.Win32; // to manipulate Windows Registry objects

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using AlvaLor;
using TPGEExportData;
using TPGEUtilities;
using TPGEMessage;
using TPGEReedSol;
using SYTATIX;




namespace PelsaDex
{
	/*************************************************
    *  Class: frmTMain
    *************************************************/
    public partial class frmTMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sends the IQ filter and a spacing byte to each enabled transmitter of the running UATTx
        /// or MultiRx scenario. For each of tables 2 and 4, it checks the flag in column 9 of row
        /// 0. Table 2 is paired with first argument 0 and table 4 with first argument 2, so zero,
        /// one or two commands go out.
        /// </summary>
        private void SendUATTxFeatures(byte filter, int hspacing)
        {
            // The spacing byte counts tens below mytools.UATHSpacing, and integer division drops
            // the remainder. For example, with UATHSpacing 100 and hspacing 65, (100 - 65) / 10
            // gives 3.
            Byte byteHSpacing = (Byte)((mytools.UATHSpacing - hspacing) / 10);
            
            // Scenario types other than UATTx and MultiRx match no case, so nothing is sent.
            switch (scenarioRunning)
            {
                case eScenarioType.UATTx:
                    // The unboxing cast needs the cell to hold a bool; a DBNull or other type
                    // throws InvalidCastException.
                    if ((bool)tpgeUAT.datasetUAT.Tables[2].Rows[0][9] == true)
                    {
                        FromUIToKernel.TransmitterSettings_SetUATTxFeatures(0,byteHSpacing,filter);
                        // The same ElapsedTime(10) call follows every send, so a second command is
                        // only issued after the first one's call has returned.
                        mytools.ElapsedTime(10);
                    }
                    if ((bool)tpgeUAT.datasetUAT.Tables[4].Rows[0][9] == true)
                    {
                        FromUIToKernel.TransmitterSettings_SetUATTxFeatures(2,byteHSpacing,filter);
                        mytools.ElapsedTime(10);
                    }
                    break;
                // MultiRx reads the same table and column positions, but from datasetMultiRx
                // instead of datasetUAT.
                case eScenarioType.MultiRx:
                    if ((bool)tpgemulti.datasetMultiRx.Tables[2].Rows[0][9] == true)
                    {
                        FromUIToKernel.TransmitterSettings_SetUATTxFeatures(0,byteHSpacing,filter);
                        mytools.ElapsedTime(10);
                    }
                    if ((bool)tpgemulti.datasetMultiRx.Tables[4].Rows[0][9] == true)
                    {
                        FromUIToKernel.TransmitterSettings_SetUATTxFeatures(2,byteHSpacing,filter);
                        mytools.ElapsedTime(10);
                    }
                    break;
            }
        }


        /// <summary>
        /// Does nothing unless a scenario is running and it is UATTx or MultiRx. Otherwise it
        /// prepares the acknowledgement state, sends the feature commands, and then sets the
        /// expected transmitter-mode acknowledgement and raises CheckingForUATFreqAck.
        /// </summary>
        private void DoUATTxFeatures(byte filter, int hspacing)
        {
            if (IsScenarioRunning)
            {
                if((scenarioRunning == eScenarioType.UATTx || scenarioRunning == eScenarioType.MultiRx))
                { 
                    // The frequency control is disabled before the commands go out; this method
                    // does not re-enable it.
                    currentScenario.EnableFrequency(false);

                    // Both acknowledgement collections and the expected values are reset, and
                    // collecting is switched on, before anything is sent. This way any
                    // acknowledgement gathered afterwards belongs to the commands issued below
                    // rather than to earlier ones.
                    collectioncmdHexAcknowledgement.Clear();
                    collectionDSPIDAcknowledgement.Clear();
                    DSPIDAcknowledgement = 0x0C;
                    cmdHexAcknowledgement = "";
                    AddToCollectionCmdHexAcknowledgement = true;
                    SendUATTxFeatures(filter,hspacing);
                    // These two assignments come after SendUATTxFeatures returns, so the check
                    // flag is raised only once all commands have been issued.
                    DSPACKForTransmitterMode = "5435";
                    CheckingForUATFreqAck = true;
                }
            }
        }
        /// <summary>
        /// Runs after the IQ filter numeric edit changes. The control's Tag must be a
        /// comma-separated string with at least three elements. Element 1 must parse as a 16-bit
        /// integer (otherwise Convert.ToInt16 throws) and element 2 is the parameter name. For
        /// example, Tag "a,3,Filter" gives indxAction 3 and parameter "Filter".
        /// </summary>
        private void HandleEventSceIQFilterOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numCtrl = (NumericEdit)sender;

            string[] strParams = numCtrl.Tag.ToString().Split(',');
            int indxAction = Convert.ToInt16(strParams[1]);
            string parameter = strParams[2];

            // The change is acted on only when the action index is non-negative, a parameter name
            // is present and the control is visible; hidden controls are ignored.
            if (indxAction >= 0 && parameter.Length > 0 && numCtrl.Visible == true)
            {
                // WriteValue pushes the control's value into the bound data source, and
                // AcceptChanges then commits it. This keeps the dataset in step with the value
                // before the command is sent.
                if (numCtrl.DataBindings["Value"].IsBinding)
                {
                    numCtrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                // Without a selected test mode the dataset is still updated, but no command is
                // sent.
                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    // The casts truncate the numeric values: a filter value of 3.7 becomes byte 3.
                    DoUATTxFeatures((byte)numCtrl.Value,(int)currentScenario.numHSpacing.Value);
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        /// <summary>
        /// Mirrors the IQ filter handler with the roles swapped: the sender supplies the spacing
        /// and numIQFilter supplies the filter. The Tag format and the guard conditions are the
        /// same.
        /// </summary>
        private void HandleEventSceHSpacingOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numCtrl = (NumericEdit)sender;

            string[] strParams = numCtrl.Tag.ToString().Split(',');
            int indxAction = Convert.ToInt16(strParams[1]);
            string parameter = strParams[2];

            if (indxAction >= 0 && parameter.Length > 0 && numCtrl.Visible == true)
            {
                if (numCtrl.DataBindings["Value"].IsBinding)
                {
                    numCtrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    // The spacing is passed as an int here, and SendUATTxFeatures converts it into
                    // the tens-based byte.
                    DoUATTxFeatures((byte)currentScenario.numIQFilter.Value, (int)numCtrl.Value);
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        /// <summary>
        /// Rebuilds dgdSquitter from the scenario rows whose INumber matches inumber, of the type
        /// named by stypesquitter. The current row index is kept across the rebuild and restored,
        /// falling back to row 0 when it no longer exists.
        /// </summary>
        private void PopulateUATGUpLinkGrid(int inumber,string stypesquitter)
        {
            Type sourceEnum = typeof(eIType);
            int iType = 0;
            int indxgrid = 0;

            this.Cursor = Cursors.WaitCursor;

            // Any name other than the TCAS or ADSB enum names leaves the default ADSB type.
            eIType currType = eIType.ADSB;
            // The record array is reused for every row, and column 0 is never assigned, so it
            // stays null. Each Rows.Add takes the array's values as they are at that call.
            string[] rec = new string[tpgeUATGUpLink.dgdSquitter.Columns.Count];
            
            if (stypesquitter == Enum.GetName(sourceEnum, ((int)eIType.TCAS)))
            {
                currType=eIType.TCAS;
            }
            if (stypesquitter == Enum.GetName(sourceEnum, ((int)eIType.ADSB)))
            {
                currType = eIType.ADSB;
            }
            // The filter is built as the expression text "INumber = n", for example "INumber = 7".
            DataRow[] dr = currentScenario.GetUATADSBFromIntruder("INumber = " + inumber.ToString(),currType);
            // The index is read before Rows.Clear, because clearing the rows drops the current
            // row.
            if (tpgeUATGUpLink.dgdSquitter.CurrentRow != null)
            {
                indxgrid = tpgeUATGUpLink.dgdSquitter.CurrentRow.Index;
            }
            tpgeUATGUpLink.dgdSquitter.Rows.Clear();
            // Changing RowTemplate affects only rows added after it, which is why it is set after
            // clearing and before the loop.
            tpgeUATGUpLink.dgdSquitter.RowTemplate.Height = 350;
            

            for (int i = 0; i < dr.Length; i++)
            {
                // Column 2 is parsed as an integer and written to grid column 4.
                // CreateUATGUplinkHeaderFrameFieldsDetailSoftkeys and
                // UpdateUATGUplinkFrameFromHeader later read it back from there.
                iType = Convert.ToInt32(dr[i][2].ToString());
                rec[1] = dr[i][3].ToString();
                // Grid column 2 keeps the unbroken hex string, which the other methods parse back
                // into bytes. Grid column 3 shows the same text broken with spaces.
                rec[2] = dr[i][5].ToString();
                string temp = dr[i][5].ToString();
                int numchars = temp.Length;
                // A space goes after every 36 characters. The offset j - 1 accounts for spaces
                // already inserted. For an 80-character string, j=1 inserts at 36 and j=2 at 73,
                // which is the original 72 plus one earlier space. When the length is an exact
                // multiple of 36, the last insert lands at the end and appends a trailing space.
                for (int j = 1; j <= numchars / 36; j++)
                {
                    temp = temp.Insert((36 * j) + (j - 1), " ");
                }
                rec[3] = temp;
                rec[4] = iType.ToString();
                temp = dr[i][6].ToString();
                numchars = temp.Length;
                // Same spacing scheme every 28 characters for column 6. For example, a
                // 60-character value gets spaces inserted at 28 and 57.
                for (int j = 1; j <= numchars / 28; j++)
                {
                    temp = temp.Insert((28 * j) + (j - 1), " ");
                }
                rec[5] = temp;
                tpgeUATGUpLink.dgdSquitter.Rows.Add(rec);
            }
            // Only one row is selected afterwards: the restored index, clamped to 0 when it is out
            // of range.
            tpgeUATGUpLink.dgdSquitter.ClearSelection();
            if (tpgeUATGUpLink.dgdSquitter.Rows.Count > 0)
            {
                if (indxgrid < 0 || indxgrid >= tpgeUATGUpLink.dgdSquitter.Rows.Count)
                {
                    indxgrid = 0;
                }
                tpgeUATGUpLink.dgdSquitter.Rows[indxgrid].Selected = true;
                // Setting CurrentCell moves the grid's current row as well, so later reads of
                // CurrentRow see the restored row.
                tpgeUATGUpLink.dgdSquitter.CurrentCell = tpgeUATGUpLink.dgdSquitter.Rows[indxgrid].Cells[1];
            }

            // The cursor returns to Hand when touch controls are active, and to Default otherwise.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// A double-click on any cell behaves as if the uplink header button had been pressed. It
        /// calls the shared option-button handler with cmdGUplinkHeader as the sender.
        /// </summary>
        private void HandleEventUATGUpLinkOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tpgeUATGUpLink != null)
            {
                HandleOnClickOnButtonOptionEvent(tpgeUATGUpLink.cmdGUplinkHeader, new EventArgs());
            }
        }

        /// <summary>
        /// Builds the soft keys for editing the header fields of the frame selected in dgdSquitter,
        /// and returns an empty list when no row is current. The selected row's hex in column 2 is
        /// converted to bytes. Those bytes and the type from column 4 are decoded by myContainer
        /// into a field table, which is pushed into dgdTxFields. Row i of that table must match
        /// grid row i, because every key's Sender and cell writes use the same index.
        /// </summary>
        private ArrayList CreateUATGUplinkHeaderFrameFieldsDetailSoftkeys()
        {
            Type sourceEnum = typeof(eFieldFormats);
            SoftKey currSK;
            ArrayList sks = new ArrayList();
            Byte[] framepayload = new Byte[14];
            DataTable tblFields;
            bool enabled, editable,relativeboolcontrol;
            // These three locals carry over between loop iterations. lat starts as "Lateral" and
            // is replaced by the initial value of a coding 0x75 row, which a later coding 0x68 row
            // reads. If a 0x68 row comes before any 0x75 row, it sees the default instead.
            double val = 0;
            int off = 0;
            string lat = "Lateral";

            if (tpgeUATGUpLink.dgdSquitter.CurrentRow != null)
            {
                myContainer.SetDO260(1);

                string hexdata = tpgeUATGUpLink.dgdSquitter[2, tpgeUATGUpLink.dgdSquitter.CurrentRow.Index].Value.ToString();
                string hexdataBinary = mytools.GetBinFormat(hexdata, hexdata.Length);
                // The payload is produced in two steps: the hex text is expanded to a binary
                // string, then packed into bytes. The 14-byte array allocated above is replaced by
                // this result.
                framepayload=mytools.GetBytes(hexdataBinary);

                int iMEType = Convert.ToInt16(tpgeUATGUpLink.dgdSquitter[4, tpgeUATGUpLink.dgdSquitter.CurrentRow.Index].Value.ToString());

                tblFields= myContainer.GetMaskIDMEFieldsCollection(iMEType, framepayload, 1, 63);

                // The field grid is refreshed before the loop so that its rows exist for the
                // per-row Sender and cell assignments.
                tpgeUATGUplinkHeaderFields.RefreshFieldsDataTable(eOwnerFieldDetails.UATUplinkFields_UATHeader, tblFields);

                for (int i = 0; i < tblFields.Rows.Count; i++)
                {
                    enabled = Convert.ToBoolean(tblFields.Rows[i][(int)eFieldDetails.Enabled]);
                    editable = Convert.ToBoolean(tblFields.Rows[i][(int)eFieldDetails.Editable]);
                    relativeboolcontrol=  Convert.ToBoolean(tblFields.Rows[i][(int)eFieldDetails.RelativeBoolControl]);

                    if (enabled == true)
                    {
                        // The Format text is parsed into eFieldFormats and compared as a number.
                        // An unknown name makes Enum.Parse throw ArgumentException. A format with
                        // no matching case adds no key and leaves the row visible.
                        Byte fmt = Convert.ToByte(Enum.Parse(sourceEnum, tblFields.Rows[i][(int)eFieldDetails.Format].ToString()));                       
                       switch(fmt)
                       {
                            // Octal fields use the Precision column as display padding. The
                            // minimum cell is padded with PadLeft, whereas the maximum cell goes
                            // through GetValueFormatted.
                            case ((int)eFieldFormats.Octal):
                            {
                                currSK = new SoftKey();
                                currSK.Control.Name = "UCtrlOctalField";

                                currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString();

                                currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                currSK.Control.DisplayFormat = tblFields.Rows[i][(int)eFieldDetails.Format].ToString();
                                currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);

                                currSK.Control.InitialValue = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                if (currSK.Control.Items == null) currSK.Control.Items = new ArrayList();
                                // Items holds exactly two entries, maximum then minimum, which is
                                // why NItems is set to 2.
                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString());
                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString());

                                currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);

                                currSK.Control.NItems = 2;
                                currSK.Control.Step = "1";
                                currSK.Control.DisplayPadding = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.Precision]);
                                currSK.Control.Format = "numeric";

                                currSK.Control.Editable = editable;
                                currSK.Control.Visible = enabled;

                                currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];

                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = currSK.Control.InitialValue;
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString().PadLeft(currSK.Control.DisplayPadding);
                                
                                sks.Add(currSK);

                                break;
                            }
                           // Character fields use the relative variant of the control, reading
                           // column 16, when the row's RelativeBoolControl flag is set. Padding is
                           // MaxBits / 4 with integer division, so 12 bits gives 3 and 6 bits
                           // gives 1.
                           case ((int)eFieldFormats.ICharacter):
                            {
                                currSK = new SoftKey();

                                if (relativeboolcontrol)
                                {
                                    currSK.Control.Name = "UCtrlICharField";
                                    currSK.Control.RelativeBoolControl = Convert.ToBoolean(tblFields.Rows[i][16]);
                                }
                                else
                                {
                                    currSK.Control.Name = "UCtrlCharField";
                                }

                                currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString();

                                currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                currSK.Control.DisplayFormat = tblFields.Rows[i][(int)eFieldDetails.Format].ToString();
                                currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);

                                currSK.Control.InitialValue = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                if (currSK.Control.Items == null) currSK.Control.Items = new ArrayList();
                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString());
                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString());

                                currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);

                                currSK.Control.NItems = 2;
                                currSK.Control.Step = "1";
                                currSK.Control.DisplayPadding = currSK.Control.MaxBits / 4;
                                currSK.Control.Format = "numeric";

                                currSK.Control.Editable = editable;
                                currSK.Control.Visible = enabled;

                                currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];

                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = currSK.Control.InitialValue;
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString(), currSK.Control.DisplayPadding);
                                
                                sks.Add(currSK);

                                break;
                            }
                           // Integer and Alpha fields share one path. The key's initial value is
                           // parsed by FieldValue and reformatted with the row's precision, while
                           // the grid cell keeps the raw table text.
                           case (int)eFieldFormats.Integer:
                            case (int)eFieldFormats.Alpha:
                            {
                                currSK = new SoftKey();
                                if (relativeboolcontrol)
                                {
                                    currSK.Control.Name = "UCtrlIField";
                                    currSK.Control.RelativeBoolControl = Convert.ToBoolean(tblFields.Rows[i][16]);
                                }
                                else
                                {
                                    currSK.Control.Name = "UCtrlField";
                                }
                                currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString();

                                currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                currSK.Control.DisplayFormat = tblFields.Rows[i][(int)eFieldDetails.Format].ToString();
                                currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);
                                val = mytools.FieldValue(tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString(), tblFields.Rows[i][(int)eFieldDetails.Format].ToString());
                                currSK.Control.InitialValue = mytools.FieldFormat(val, (tblFields.Rows[i][(int)eFieldDetails.Format].ToString()), tblFields.Rows[i][(int)eFieldDetails.Precision].ToString());

                                currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);
                                if (currSK.Control.Items == null) currSK.Control.Items = new ArrayList();
                                // When an intruder is loaded, coding IDs 0x64 and 0x70 get fixed
                                // bounds, with matching step and coercion interval. Every other
                                // case takes its bounds from the table with step 1.
                                if (currSK.Control.CodingID == 0x64 && tcasIntruder != null)
                                {
                                    currSK.Control.Items.Add((-1000).ToString());
                                    currSK.Control.Items.Add((101350).ToString());
                                    currSK.Control.Step = (25).ToString();
                                    currSK.Control.CoercionInterval = (25).ToString();
                                }
                                else if (currSK.Control.CodingID == 0x70 && tcasIntruder != null)
                                {
                                    currSK.Control.Items.Add((-32608).ToString());
                                    currSK.Control.Items.Add((32608).ToString());
                                    currSK.Control.Step = (64).ToString();
                                    currSK.Control.CoercionInterval = (64).ToString();
                                }
                                else
                                {
                                    currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString());
                                    currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString());
                                    currSK.Control.Step = "1";
                                }
                                currSK.Control.NItems = 2;
                                // Padding rounds up here: 13 bits gives ceil(3.25) = 4, while the
                                // integer division used by the other formats gives 3.
                                currSK.Control.DisplayPadding = (int)Math.Ceiling(currSK.Control.MaxBits / 4.0);
                                currSK.Control.Format = "numeric";
                                // A field whose upper-cased name contains "CPR FORMAT" and which
                                // starts at bit 54 is always read-only, whatever the table's
                                // Editable flag says.
                                if (currSK.Name.ToUpper().Contains("CPR FORMAT") && currSK.Control.StartBit == 54)
                                {
                                    currSK.Control.Editable = false;
                                }
                                else
                                {
                                    currSK.Control.Editable = editable;
                                }

                                currSK.Control.Visible = enabled;

                                currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];

                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString(), currSK.Control.DisplayPadding);
                                sks.Add(currSK);

                                break;
                            }
                            // Discrete fields first choose an offset for the attribute lookup.
                            // Coding 0x18 uses 3 when an intruder exists and its DO-260 combo is
                            // at index 2, and 0 otherwise. Coding 0x75 records its initial value
                            // into lat. Coding 0x68 uses 0 when lat equals "LATERAL" ignoring case
                            // and 1 otherwise, and appends " Lateral" or " Long." to the name.
                            case ((int)eFieldFormats.Discrete):
                            {
                                currSK = new SoftKey();
                                currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString();
                                currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);
                                if (currSK.Control.Items == null) currSK.Control.Items = new ArrayList();
                                if (currSK.Control.ItemsValue == null) currSK.Control.ItemsValue = new ArrayList();
                                if (currSK.Control.CodingID == 0x18)
                                {
                                    off = tcasIntruder != null && tcasIntruder.cboDO260.SelectedIndex == 2 ? 3 : 0;
                                }
                                else if (currSK.Control.CodingID == 0x75)
                                {
                                    lat = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                    off = 0;
                                }
                                else if (currSK.Control.CodingID == 0x68)
                                {
                                    off = lat.ToUpper().CompareTo("LATERAL") == 0 ? 0 : 1;
                                    currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString() + (off == 0 ? " Lateral" : " Long.");
                                }
                                else
                                {
                                    off = 0;
                                }
                                // Items and ItemsValue are filled by reference, so both lists must
                                // exist before this call; the lines above create them if they are
                                // null.
                                myContainer.GetListOFAttributtes(currSK.Control.CodingID, off, ref currSK.Control.Items, ref currSK.Control.ItemsValue);
                                currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                currSK.Control.Step = "1";
                                currSK.Control.DisplayFormat = "D";
                                currSK.Control.DisplayPadding = currSK.Control.MaxBits / 4;
                                // List mode is used when IsStrictlyList accepts the item count for
                                // the field's bit width, or for codings 0x67 and 0x68. Coding 0x67
                                // uses the text variant of the control.
                                if (mytools.IsStrictlyList(currSK.Control.Items.Count, currSK.Control.MaxBits) || currSK.Control.CodingID == 0x67 || currSK.Control.CodingID == 0x68)
                                {
                                    currSK.Control.Name = (currSK.Control.CodingID == 0x67 ? "UCtrlDiscreteText" : "UCtrlDiscrete");
                                    currSK.Control.Format = "discrete";
                                    currSK.Control.InitialValue = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();

                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString(), currSK.Control.DisplayPadding);
                                }
                                else
                                {
                                    // Numeric-discrete mode appends the key's name and then two
                                    // bounds to whatever attributes were already loaded.
                                    currSK.Control.Name = "UCtrlDiscreteNumeric";//Text and Numeric input modes
                                    currSK.Control.Items.Add(currSK.Name);
                                    if (tcasIntruder != null)
                                    {
                                        switch (currSK.Control.CodingID)
                                        {
                                            case 0x01:
                                                // For coding 0x01, the bounds and step depend on
                                                // whether swhAC is 0 or 1.
                                                switch (Convert.ToByte(tcasIntruder.swhAC.Value))
                                                {
                                                    case 0:
                                                        currSK.Control.Items.Add((-1000).ToString());
                                                        currSK.Control.Items.Add((50175).ToString());
                                                        currSK.Control.Step = (25).ToString();
                                                        currSK.Control.CoercionInterval = (25).ToString();
                                                        break;
                                                    case 1:
                                                        currSK.Control.Items.Add((-1000).ToString());
                                                        currSK.Control.Items.Add((126700).ToString());
                                                        currSK.Control.Step = (100).ToString();
                                                        currSK.Control.CoercionInterval = (100).ToString();
                                                        break;
                                                }
                                                break;
                                            case 0x18:
                                                // Coding 0x18 takes its bounds from the intruder's
                                                // speed control range rather than from the table.
                                                currSK.Control.Items.Add(tcasIntruder.numSpeed.Range.Minimum.ToString());
                                                currSK.Control.Items.Add(tcasIntruder.numSpeed.Range.Maximum.ToString());
                                                currSK.Control.Step = "1";
                                                break;
                                            default:
                                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString());
                                                currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString());
                                                currSK.Control.Step = "1";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString());
                                        currSK.Control.Items.Add(tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString());
                                        currSK.Control.Step = "1";
                                    }

                                    // The two grid range cells are read from the last two Items
                                    // entries, which are the bounds just appended.
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = currSK.Control.Items[currSK.Control.Items.Count - 2];
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = currSK.Control.Items[currSK.Control.Items.Count - 1];

                                    currSK.Control.DisplayPadding = currSK.Control.MaxBits / 4;
                                    currSK.Control.Format = "numericdiscrete";
                                    currSK.Control.InitialValue = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();

                                    // The Note column decides the label. A non-empty, non-numeric
                                    // note becomes the label and is shown in the grid. An empty or
                                    // numeric note falls back to the key's name and clears the
                                    // grid's Note cell.
                                    if (tblFields.Rows[i][(int)eFieldDetails.Note].ToString().Length > 0) //Use label for textbox on interface
                                    {
                                        if (double.TryParse(tblFields.Rows[i][(int)eFieldDetails.Note].ToString(), out val))
                                        {//Numeric values
                                            currSK.Control.DInitialValue = currSK.Name;
                                            tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = currSK.Control.InitialValue;
                                            tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.Note, i].Value = "";
                                        }
                                        else
                                        {
                                            currSK.Control.DInitialValue = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                            tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = currSK.Control.InitialValue;
                                            tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.Note, i].Value = currSK.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        currSK.Control.DInitialValue = currSK.Name;
                                        tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = currSK.Control.InitialValue;
                                        tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.Note, i].Value = "";
                                    }
                                }
                                // NItems is taken from the final count, because the number of
                                // entries varies with the attributes loaded and the bounds
                                // appended.
                                currSK.Control.NItems = currSK.Control.Items.Count;
                                currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);
                                currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                currSK.Control.Editable = editable;
                                currSK.Control.Visible = enabled;
                                if (currSK.Control.CodingID == 0x68)
                                {
                                    currSK.Control.Enable = off == 0 ? "Enable.Lateral" : "Enable.Longitudinal";
                                }
                                currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];
                                
                                sks.Add(currSK);

                                // Coding 0x68 produces a second key for the other axis. For
                                // example, with lat "Lateral" the first key uses offset 0 and "
                                // Lateral", and this one uses offset 1 and " Long.". Its
                                // attributes are reloaded with the flipped offset, and its initial
                                // value comes from the longitudinal combo. Both keys share grid
                                // row i as Sender.
                                if (currSK.Control.CodingID == 0x68)
                                {
                                    off = (off == 0 ? 1 : 0);
                                    currSK = new SoftKey();
                                    currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString() + (off == 0 ? " Lateral" : " Long.");
                                    currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);
                                    if (currSK.Control.Items == null) currSK.Control.Items = new ArrayList();
                                    if (currSK.Control.ItemsValue == null) currSK.Control.ItemsValue = new ArrayList();
                                    myContainer.GetListOFAttributtes(currSK.Control.CodingID, off, ref currSK.Control.Items, ref currSK.Control.ItemsValue);
                                    currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                    currSK.Control.Step = "1";
                                    currSK.Control.DisplayFormat = "D";
                                    currSK.Control.DisplayPadding = currSK.Control.MaxBits / 4;
                                    currSK.Control.Name = "UCtrlDiscrete";
                                    currSK.Control.Format = "discrete";
                                    // The initial value is read from the intruder's GPS combo for
                                    // the flipped axis, not from the table row.
                                    currSK.Control.InitialValue = off == 0 ? tcasIntruder.cboGPSLateral.SelectedItem.ToString() : tcasIntruder.cboGPSLongitudinal.SelectedItem.ToString();
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                    tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString(), currSK.Control.DisplayPadding);
                                    currSK.Control.NItems = currSK.Control.Items.Count;
                                    currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                    currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                    currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);
                                    currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                    currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                    currSK.Control.Editable = editable;
                                    currSK.Control.Visible = enabled;
                                    currSK.Control.Enable = off == 0 ? "Enable.Lateral" : "Enable.Longitudinal";

                                    currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];
                                    
                                    sks.Add(currSK);

                                    // Clears column 1 of row 0 when the second key is lateral and
                                    // column 2 when it is longitudinal, then commits the change.
                                    tpgeUATGUplinkHeaderFields.dataSetTxFields.Tables[0].Rows[0][off == 0 ? 1 : 2] = false;
                                    tpgeUATGUplinkHeaderFields.dataSetTxFields.Tables[0].AcceptChanges();
                                }
                                break;
                            }
                        // Free-text fields always use the text box control, and their defaults do
                        // not depend on the row's format settings.
                        case ((int)eFieldFormats.TextEntry):
                            {
                                currSK = new SoftKey();
                                currSK.Name = tblFields.Rows[i][(int)eFieldDetails.FieldName].ToString();
                                currSK.Control.Name = "UCtrlTextBox";
                                currSK.Control.CodingID = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.CodingID]);
                                currSK.Control.DisplayFormat = "S"; //default input mode
                                currSK.Control.Step = "32"; //default input mode
                                currSK.Control.MaxBits = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.NumBits]);
                                currSK.Control.DisplayPadding = currSK.Control.MaxBits / 4;
                                currSK.Control.InitialValue = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                currSK.Control.StartBit = Convert.ToInt16(tblFields.Rows[i][(int)eFieldDetails.StartBit]);
                                currSK.Control.Precision = tblFields.Rows[i][(int)eFieldDetails.Precision].ToString();
                                currSK.Control.LSB = Convert.ToDouble(tblFields.Rows[i][(int)eFieldDetails.LSB]);
                                currSK.Control.Unit = tblFields.Rows[i][(int)eFieldDetails.Unit].ToString();
                                currSK.Control.Note = tblFields.Rows[i][(int)eFieldDetails.Note].ToString();
                                currSK.Control.Editable = editable;
                                currSK.Control.Visible = enabled;
                                
                                currSK.Control.Sender = tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i];

                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.InitialValue, i].Value = tblFields.Rows[i][(int)eFieldDetails.InitialValue].ToString();
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMaxLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMaxLoc].ToString(), currSK.Control.DisplayPadding);
                                tpgeUATGUplinkHeaderFields.dgdTxFields[(int)eFieldDetails.ValueMinLoc, i].Value = GetValueFormatted(currSK.Control.DisplayFormat, tblFields.Rows[i][(int)eFieldDetails.ValueMinLoc].ToString(), currSK.Control.DisplayPadding);

                                sks.Add(currSK);                                
                                
                                break;
                            }
                    }
                    }
                    else
                    {
                        // Disabled fields get no key, and their grid row is hidden.
                        tpgeUATGUplinkHeaderFields.dgdTxFields.Rows[i].Visible = enabled;
                    }
                }
                tpgeUATGUplinkHeaderFields.dgdTxFields.ClearSelection();
            }
            // The keys are in field-row order, with a 0x68 row contributing two.
            return sks;
        }

        /// <summary>
        /// Writes the edited header fields back. Does nothing but toggle the cursor when no
        /// squitter row is current. The decoded-field table goes to myContainer, the grid page
        /// rebuilds the current message, and the intruder's type and grid values select the
        /// INumber. The target is then updated from the fields, and each grid row is copied into
        /// the matching scenario row.
        /// </summary>
        private void UpdateUATGUplinkFrameFromHeader()
        {
            short inumber = 0;
            Type sourceEnum = typeof(eIType);
            eIType typeCall = eIType.ADSB;
            ArrayList message = new ArrayList();

            this.Cursor = Cursors.WaitCursor;

            if (tpgeUATGUpLink.dgdSquitter.CurrentRow != null)
            {
                int iad = (int)tcasIntruder.numAA.Value;
                int iMEType = Convert.ToInt32(tpgeUATGUpLink.dgdSquitter[4, tpgeUATGUpLink.dgdSquitter.CurrentRow.Index].Value.ToString());
                string strdata = tpgeUATGUpLink.dgdSquitter[1, tpgeUATGUpLink.dgdSquitter.CurrentRow.Index].Value.ToString();

                myContainer.UpdateDecodedFields((DataTable)this.tpgeUATGUplinkHeaderFields.dgdTxFields.DataSource);

                tpgeUATGUpLink.UpdateCurrentUATGUplinkMessageFromDetails();//binary
                // As in PopulateUATGUpLinkGrid, a type name that is neither TCAS nor ADSB keeps
                // the ADSB default.
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(sourceEnum, ((int)eIType.TCAS)))
                {
                    typeCall = eIType.TCAS;
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(sourceEnum, ((int)eIType.ADSB)))
                {
                    typeCall = eIType.ADSB;
                }
                inumber = currentScenario.GetINumber(typeCall, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                
                tcasIntruder.UpdateUATTargetFromGUplinkMessage((DataTable)this.tpgeUATGUplinkHeaderFields.dgdTxFields.DataSource, tpgeUATGUplinkHeaderFields.CellValueChanged);

                // Scenario rows are matched to grid rows by position, using the same query that
                // PopulateUATGUpLinkGrid used to fill the grid, so both must return rows in the
                // same order. Grid rows beyond the query's result are skipped.
                for (int i = 0; i < tpgeUATGUpLink.dgdSquitter.Rows.Count; i++)
                {
                    DataRow[] drs = currentScenario.GetUATADSBFromIntruder("INumber = " + inumber.ToString(),typeCall);
                    if (drs.Length > i)
                    {
                        // BeginEdit and EndEdit group the three column writes into a single row
                        // edit.
                        drs[i].BeginEdit();
                        drs[i][5] = tpgeUATGUpLink.dgdSquitter[2, i].Value.ToString();
                        // Column 4 gets the bytes, built with the same hex-to-binary-to-bytes
                        // conversion used when the field soft keys are created.
                        drs[i][4] = mytools.GetBytes(mytools.GetBinFormat(tpgeUATGUpLink.dgdSquitter[2, i].Value.ToString(), tpgeUATGUpLink.dgdSquitter[2, i].Value.ToString().Length));
                        drs[i][6] = tpgeUATGUpLink.dgdSquitter[5, i].Value.ToString();
                        drs[i].EndEdit();
                    }
                }
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Replaces every row of scenario table 52 for the given INumber with niframes new
        /// placeholder rows, numbered from 1. A zero or negative count only removes the existing
        /// rows.
        /// </summary>
        private void AddUATIntruderIFrames(int inumber, int niframes)
        {
            int indxUAT_traffic = 52;
            DataRow row = null;
            byte[] data;

            // Select returns an array, so removing its rows from the table in the loop below does
            // not disturb the loop.
            DataRow[] tblData = currentScenario.dataSetScenario.Tables[indxUAT_traffic].Select("INumber = " + inumber);
            for (int i = 0; i < tblData.Length; i++)
            {
                currentScenario.dataSetScenario.Tables[indxUAT_traffic].Rows.Remove(tblData[i]);
            }
            for (int i = 0; i < niframes; i++)
            {
                // The payload is the ASCII text "I-Frame n". For i = 0 this is "I-Frame 1", 9
                // bytes, so column 2 gets "9". For i = 9 it is "I-Frame 10", 10 bytes.
                data = System.Text.Encoding.ASCII.GetBytes("I-Frame " + (i + 1));
                row = currentScenario.dataSetScenario.Tables[indxUAT_traffic].NewRow();
                row[0] = inumber;
                row[1] = i + 1;
                row[2] = data.Length.ToString();                
                row[3] = mytools.UATGUplinkIFTypes[(int)eUATGUplinkIFTypes.eTypeSingleSegment];
                // Column 4 holds the payload as hex text, with each byte formatted using "X2".
                row[4] = mytools.GetString(data, "X2", false);
                currentScenario.dataSetScenario.Tables[indxUAT_traffic].Rows.Add(row);
            }
        }
    /*************************************************
    *  End Of Class: frmTMain
    *************************************************/
    }
}
