/*
 * Edits the application data of the UAT ground uplink and keeps the RTCA-mode own-aircraft row up
 * to date. I-frames are stored in scenario table 52, one row per frame, keyed by INumber and
 * IFNumber, with columns for length, type name and hex data; the tpgeUATUPLinkAD grid shows the
 * frames of one INumber. PopulateUATGUpLinkADGrid loads the grid from the table, the Add and
 * Remove soft keys change only the grid, and UpdateUATIntruderIFrames writes the whole grid back
 * over the table rows. UpdateUATGUplinkFrameFromAD then rebuilds the uplink message, its bytes and
 * its FEC in the intruder's rows. The RTCA methods share ownRowNumber and myIntruderRTCAIDList
 * with the intruder and summary grids.
 */
#define _RESETVALUESFORNEWINTRUDER_
#define TamperingFixed
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;
using System.ServiceModel;
using Microsoft.Win32;
using GarneVik;
using TalsaVex;
using CYVIDOR;


using TrafficDisplay;
using TPGEReedSol;
using System.ServiceProcess;
using TPGEFruitPower;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
    {
        #region "UAT"

        /// <summary>
        /// Sets the type name (column 3) of one I-frame row of table 52 to
        /// UATGUplinkIFTypes[iftype]. If the row does not exist yet, placeholder rows are first
        /// added up to ifnumber, so the requested frame number always has a row to edit.
        /// </summary>
        private void UpdateUATGUADIFType(int inumber, Int16 ifnumber, byte iftype)
        {
            int tableindex = 52;
            Int16 count = 0;
            DataRow myrow = null;
            byte[] buffer;
            DataRow[] myrows;
            myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber + "AND IFNumber = " + ifnumber);
            if (myrows.Length <= 0)
            {
                // Creation starts after the highest IFNumber already stored for this INumber (the
                // first row of a descending sort), or at zero when the INumber has no rows.
                Int16 lastifrow = 0;
                DataRow[] mylastrow = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber, "IFNumber DESC");
                if (mylastrow.Length > 0)
                {
                    lastifrow = Convert.ToInt16(mylastrow[0][1].ToString());
                    count = ifnumber;
                }
                else
                {
                    count = ifnumber;
                }
                // Each placeholder gets IFNumber index + 1, ASCII text "I-Frame n", that text's
                // byte count as its length and type UATGUplinkIFTypes[1]. Example: rows 1 and 2
                // exist and ifnumber is 5, so lastifrow is 2, index runs 2, 3 and 4, and frames 3,
                // 4 and 5 are added. If ifnumber is not above lastifrow, nothing is added.
                for (int index = lastifrow; index < count; index++)
                {
                    buffer = System.Text.Encoding.ASCII.GetBytes("I-Frame " + (index + 1).ToString());
                    myrow = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].NewRow();
                    myrow[0] = inumber;
                    myrow[1] = index + 1;
                    myrow[2] = buffer.Length.ToString();
                    myrow[3] = frmTMain.mytools.UATGUplinkIFTypes[1];
                    myrow[4] = frmTMain.mytools.GetString(buffer, "X2", false);
                    frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Rows.Add(myrow);
                }
                // Selects again so the edit below finds the row just created. If no row matches
                // even now, the edit is skipped without an error.
                myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber + "AND IFNumber = " + ifnumber);
            }
            if (myrows.Length > 0)
            {
                myrows[0].BeginEdit();
                myrows[0][3] = frmTMain.mytools.UATGUplinkIFTypes[iftype];
                myrows[0].EndEdit();
            }
        }
        /// <summary>
        /// Replaces the data (column 4) and length (column 2) of one I-frame row. Missing rows up
        /// to ifnumber are filled with placeholders in the same way as in UpdateUATGUADIFType, and
        /// ifdatasource chooses how datasource is read.
        /// </summary>
        private void UpdateUATGUADIFData(int inumber, Int16 ifnumber, byte ifdatasource, string datasource)
        {
            int tableindex = 52;
            Int16 count = 0;
            string iframedata = "";
            DataRow myrow = null;
            byte[] buffer;
            DataRow[] myrows;
            myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber + "AND IFNumber = " + ifnumber);
            if (myrows.Length <= 0)
            {
                Int16 lastifrow = 0;
                DataRow[] mylastrow = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber, "IFNumber DESC");
                if (mylastrow.Length > 0)
                {
                    lastifrow = Convert.ToInt16(mylastrow[0][1].ToString());
                    count = ifnumber;
                }
                else
                {
                    count = ifnumber;
                }
                for (int index = lastifrow; index < count; index++)
                {
                    buffer = System.Text.Encoding.ASCII.GetBytes("I-Frame " + (index + 1).ToString());
                    myrow = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].NewRow();
                    myrow[0] = inumber;
                    myrow[1] = index + 1;
                    myrow[2] = buffer.Length.ToString();
                    myrow[3] = frmTMain.mytools.UATGUplinkIFTypes[1];
                    myrow[4] = frmTMain.mytools.GetString(buffer, "X2", false);
                    frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Rows.Add(myrow);
                }
                myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber + "AND IFNumber = " + ifnumber);
            }
            if (myrows.Length > 0)
            {
                // 0 stores datasource as ASCII text, 1 passes it through IncreaseIFrameData, and 2
                // treats it as a file path. Any other value leaves the row as it is.
                switch (ifdatasource)
                {
                    case 0:
                        buffer = System.Text.Encoding.ASCII.GetBytes(datasource);
                        myrows[0].BeginEdit();
                        myrows[0][2] = buffer.Length.ToString();
                        myrows[0][4] = frmTMain.mytools.GetString(buffer, "X2", false);
                        myrows[0].EndEdit();
                        break;
                    case 1:
                        iframedata = frmTMain.mytools.IncreaseIFrameData(datasource, 0);
                        myrows[0].BeginEdit();
                        // The length is half the string length because the stored data uses two
                        // characters per byte, as the "X2" format gives. Example: a 10-character
                        // result gives length 5.
                        myrows[0][2] = (iframedata.Length / 2).ToString();
                        myrows[0][4] = iframedata;
                        myrows[0].EndEdit();
                        break;
                    case 2:
                        // If the file does not exist, the row keeps its previous data or its
                        // placeholder, and no message is shown.
                        if (File.Exists(datasource))
                        {
                            iframedata = frmTMain.mytools.GetString(ConvertAssetFileToByteArray(datasource), "X2", false);
                            myrows[0].BeginEdit();
                            myrows[0][2] = (iframedata.Length / 2).ToString();
                            myrows[0][4] = iframedata;
                            myrows[0].EndEdit();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads the I-frame grid with the frames of one INumber, in ascending IFNumber order. It
        /// tries to keep the row that was current before the reload.
        /// </summary>
        private void PopulateUATGUpLinkADGrid(int inumber)
        {
            int tableindex = 52;
            int rowindex = 0;
            Cursor = Cursors.WaitCursor;
            string[] rowval = new string[tpgeUATUPLinkAD.dgdIFrame.Columns.Count];
            DataRow[] myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + inumber, "IFNumber ASC");

            // Records the current row index before Rows.Clear, because the clear drops the current
            // row.
            if (tpgeUATUPLinkAD.dgdIFrame.CurrentRow != null)
            {
                rowindex = tpgeUATUPLinkAD.dgdIFrame.CurrentRow.Index;
            }

            tpgeUATUPLinkAD.dgdIFrame.Rows.Clear();

            // Uses one reused array for all rows. This works because Rows.Add copies the values
            // into new cells. Column 3 goes through FormatIFData for display, so the grid text is
            // not the same as the raw hex in the table.
            for (int index = 0; index < myrows.Length; index++)
            {
                rowval[0] = myrows[index][1].ToString();
                rowval[1] = myrows[index][2].ToString();
                rowval[2] = myrows[index][3].ToString();
                rowval[3] = tpgeUATUPLinkAD.FormatIFData(myrows[index][4].ToString());
                tpgeUATUPLinkAD.dgdIFrame.Rows.Add(rowval);
            }

            tpgeUATUPLinkAD.dgdIFrame.ClearSelection();
            if (tpgeUATUPLinkAD.dgdIFrame.Rows.Count > 0)
            {
                // Falls back to the first row when the old index no longer exists. Example: row 4
                // was current and only 3 frames remain, so row 0 is selected.
                if ((rowindex < 0) || (rowindex >= tpgeUATUPLinkAD.dgdIFrame.Rows.Count))
                {
                    rowindex = 0;
                }

                tpgeUATUPLinkAD.dgdIFrame.Rows[rowindex].Selected = true;
                tpgeUATUPLinkAD.dgdIFrame.CurrentCell = tpgeUATUPLinkAD.dgdIFrame.Rows[rowindex].Cells[1];
                // Controls are enabled only when frames exist. An empty load leaves their enabled
                // state unchanged.
                tpgeUATUPLinkAD.SetEnableControls(true);
            }
            // Restores the hand cursor in touch mode and the default cursor otherwise. The same
            // pattern ends each method here that shows a wait cursor.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Appends a placeholder I-frame to the grid only, not to table 52. The new frame is
        /// numbered one past the current row count and its editors are loaded.
        /// </summary>
        private void AddIFrameToGrid()
        {
            string[] rowval = new string[tpgeUATUPLinkAD.dgdIFrame.Columns.Count];
            double dblval = 0.0;
            // The size check counts the label's bytes plus two more on top of GetADLength(false).
            // Example: with 9 rows the label "I-Frame 10" is 10 bytes, so 12 are added. The check
            // uses >=, so a frame that would reach UATGUplinkADSize exactly is also rejected.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes("I-Frame " + (tpgeUATUPLinkAD.dgdIFrame.Rows.Count + 1).ToString());
            //*************************************
            // Validate Exceed Size of 424 Bytes
            //*************************************
            if ((tpgeUATUPLinkAD.GetADLength(false) + (buffer.Length + 2)) >= mytools.UATGUplinkADSize)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - UAT - Scenario - UAT Ground Uplink : Invalid Operation.\nExceed the allowable space (424 bytes).", false);
                return;
            }

            rowval[0] = (tpgeUATUPLinkAD.dgdIFrame.Rows.Count + 1).ToString();
            rowval[1] = buffer.Length.ToString();
            rowval[2] = mytools.UATGUplinkIFTypes[1];
            rowval[3] = mytools.GetString(buffer, 'X' + "2", false);

            // Rows.Add returns the new row's index. That index is used to select the row and to
            // read its length and data back into the editors.
            int index = tpgeUATUPLinkAD.dgdIFrame.Rows.Add(rowval);
            tpgeUATUPLinkAD.dgdIFrame.ClearSelection();
            if ((tpgeUATUPLinkAD.dgdIFrame.Rows.Count > 0) && (index != -1))
            {
                tpgeUATUPLinkAD.dgdIFrame.Rows[index].Selected = true;
                tpgeUATUPLinkAD.dgdIFrame.CurrentCell = tpgeUATUPLinkAD.dgdIFrame.Rows[index].Cells[0];
                // If the length cell does not parse as a number, the numeric editor shows 0.
                tpgeUATUPLinkAD.numLength.Value = double.TryParse(tpgeUATUPLinkAD.dgdIFrame[1, index].Value.ToString(), out dblval) ? dblval : 0.0;
                // Index 1 matches the placeholder type UATGUplinkIFTypes[1] written in rowval[2].
                tpgeUATUPLinkAD.cboType.SelectedIndex = 1;
                tpgeUATUPLinkAD.txtData.Text = tpgeUATUPLinkAD.dgdIFrame[3, index].Value.ToString();
            }
        }

        /// <summary>
        /// Reads a whole file into a byte array with one Read call. When an exception is thrown,
        /// its message is discarded and the array is returned as it stands: null if the file could
        /// not be opened or sized.
        /// </summary>
        private byte[] ConvertAssetFileToByteArray(string filename)
        {
            byte[] buffer = null;
            try
            {
                using (FileStream mysqlfile = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    int length = (int)mysqlfile.Length;
                    buffer = new byte[length];
                    mysqlfile.Read(buffer, 0, length);
                }
            }
            catch (Exception ex)
            {
                string myerr = ex.Message;
            }
            return buffer;
        }

        /// <summary>
        /// Replaces every table 52 row of the selected intruder's INumber with the current contents
        /// of the I-frame grid. This makes the grid the source of truth, and a frame removed in the
        /// grid is also removed from the table.
        /// </summary>
        private void UpdateUATIntruderIFrames()
        {
            int tableindex = 52;
            Int16 mydataindex = 0;
            DataRow myrow = null;
            DataRow[] myrows;
            Cursor = Cursors.WaitCursor;

            // The INumber comes from the intruder number, the reference number and the channel
            // selected in the scenario, always with the UAT ADS-B type.
            mydataindex = currentScenario.GetINumber(eIType.eUATADSBType, (short)tcasIntruder.numIntruder.Value,
                                                      (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
            // clear all base on the current I-Number
            myrows = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Select("INumber = " + mydataindex);
            // Deletes first, so frames renumbered or removed in the grid leave no stale rows with
            // old IFNumbers.
            for (int index = 0; index < myrows.Length; index++)
            {
                frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Rows.Remove(myrows[index]);
            }

            for (int index = 0; index < tpgeUATUPLinkAD.dgdIFrame.Rows.Count; index++)
            {
                Int16 val;
                myrow = frmTMain.currentScenario.dataSetScenario.Tables[tableindex].NewRow();
                myrow[0] = mydataindex;
                // If the number cell does not parse as Int16, the zero-based grid index is stored
                // instead.
                myrow[1] = Int16.TryParse(tpgeUATUPLinkAD.dgdIFrame[0, index].Value.ToString(), out val) ? val : (Int16)index;
                // If the length does not parse as Int16, the length of its text is stored instead.
                myrow[2] = Int16.TryParse(tpgeUATUPLinkAD.dgdIFrame[1, index].Value.ToString(), out val) ? val : (Int16)(tpgeUATUPLinkAD.dgdIFrame[1, index].Value.ToString().Length);
                myrow[3] = tpgeUATUPLinkAD.dgdIFrame[2, index].Value.ToString();
                myrow[4] = tpgeUATUPLinkAD.dgdIFrame[3, index].Value.ToString();
                frmTMain.currentScenario.dataSetScenario.Tables[tableindex].Rows.Add(myrow);
            }

            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the uplink message of the selected intruder's ADS-B rows from the application
        /// data in the AD grid. It runs only while the squitter grid has a current row.
        /// </summary>
        private void UpdateUATGUplinkFrameFromAD()
        {
            Int16 mydataindex = 0;
            Type myenum = typeof(eIType);
            eIType mytype = eIType.eUATADSBType;
            Cursor = Cursors.WaitCursor;
            if (tpgeUATGUpLink.dgdSquitter.CurrentRow != null)
            {
                // The type stays eUATADSBType unless the intruder type combo shows the enum name
                // of eADSBExtendedType. That type decides both the INumber and which rows
                // GetUATADSBFromIntruder returns.
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myenum, eIType.eADSBExtendedType))
                {
                    mytype = eIType.eADSBExtendedType;
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(myenum, eIType.eUATADSBType))
                {
                    mytype = eIType.eUATADSBType;
                }

                mydataindex = currentScenario.GetINumber(mytype, (short)tcasIntruder.numIntruder.Value,
                                                         (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                for (int index = 0; index < tpgeUATGUpLink.dgdSquitter.Rows.Count; index++)
                {
                    DataRow[] myrows = currentScenario.GetUATADSBFromIntruder("INumber = " + mydataindex, mytype);
                    if (myrows.Length > 0)
                    {
                        myrows[0].BeginEdit();
                        // Column 5 must be written first, because column 4 is converted from its
                        // new text and column 6 (the Reed-Solomon ground-uplink FEC) is computed
                        // from the column 4 bytes. Changing this order would pair stale bytes or
                        // FEC with the new message.
                        myrows[0][5] = tpgeUATGUpLink.GetGUplinkMessage(tpgeUATUPLinkAD.GetAD());
                        myrows[0][4] = frmTMain.mytools.GetBytes(myrows[0][5].ToString(), 2, 16);
                        // The FEC bytes are stored as text with the "X2" format, like the I-frame
                        // data.
                        myrows[0][6] = frmTMain.mytools.GetString(myReedS.CalculateGroundUplinkFEC((byte[])myrows[0][4]), 'X' + "2", false);
                        myrows[0].EndEdit();
                    }
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #endregion
        #region "UAT Event Handlers"
        /// <summary>
        /// Runs when the Add soft key's text changes, and acts only on text containing "Adding".
        /// Setting the text back to "Add I-Frame" raises this handler again, but that text does not
        /// contain "Adding", so the handler does not repeat.
        /// </summary>
        private void HandleEventIFAddOnTextChanged(System.Object sender, System.EventArgs e)
        {
            Button pressbutton = (Button)sender;
            try
            {
                if (pressbutton.Text.ToString().Contains("Adding"))
                {
                    Cursor = Cursors.WaitCursor;
                    AddIFrameToGrid();
                    tpgeUATUPLinkAD.SetEnableControls(true);
                    ThruCollectionForEnablingSoftKeys();
                    Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    pressbutton.Text = "Add I-Frame";
                    // Column 4 of row 0 in currentDataSet holds the same caption, so the button
                    // text and its stored value stay the same.
                    frmTMain.currentDataSet.Tables[0].Rows[0][4] = "Add I-Frame";
                }
            }
            catch (Exception ex)
            {
                // Any failure puts the caption and the cursor back to their idle state so the key
                // can be used again. The exception message is dropped.
                string myex = ex.Message;
                pressbutton.Text = "Add I-Frame";
                frmTMain.currentDataSet.Tables[0].Rows[0][4] = "Add I-Frame";
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when the Remove soft key's text changes, and acts only on text containing
        /// "Removing". It removes the current frame from the grid only. Table 52 is updated when
        /// UpdateUATIntruderIFrames writes the grid back.
        /// </summary>
        private void HandleEventIFRemoveOnTextChanged(System.Object sender, System.EventArgs e)
        {
            Button pressbutton = (Button)sender;
            try
            {
                if (pressbutton.Text.ToString().Contains("Removing"))
                {
                    // With no current row this throws, and the catch block below only resets the
                    // caption.
                    int selindex = tpgeUATUPLinkAD.dgdIFrame.CurrentRow.Index;
                    DialogResult myresult;
                    String confirmation = "Are you sure want to remove the Information Frame selected?";
                    myresult = MessageBox.Show(confirmation, this.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (myresult == DialogResult.Yes)
                    {
                        tpgeUATUPLinkAD.dgdIFrame.Rows.RemoveAt(selindex);
                        // Renumbers the remaining frames 1..n so the numbers stay contiguous after
                        // a middle frame is removed. Example: removing frame 2 of 4 leaves frames
                        // 1, 2 and 3.
                        for (int index = 0; index < tpgeUATUPLinkAD.dgdIFrame.Rows.Count; index++)
                        {
                            tpgeUATUPLinkAD.dgdIFrame[0, index].Value = ((Int16)(index + 1)).ToString();
                        }
                        // Once the last frame is gone, the editors are disabled, the AD is reset
                        // and the soft keys are refreshed.
                        if (tpgeUATUPLinkAD.dgdIFrame.Rows.Count <= 0)
                        {
                            tpgeUATUPLinkAD.SetEnableControls(false);
                            tpgeUATUPLinkAD.ResetAD();
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    // The caption is reset whether the user answers Yes or No.
                    pressbutton.Text = "Remove I-Frame";
                    frmTMain.currentDataSet.Tables[0].Rows[0][5] = "Remove I-Frame";
                }
            }
            catch (Exception ex)
            {
                string myex = ex.Message;
                pressbutton.Text = "Remove I-Frame";
                frmTMain.currentDataSet.Tables[0].Rows[0][5] = "Remove I-Frame";
            }
        }

        /// <summary>
        /// The Tag of the editor controls holds comma-separated parts. Part 1 is a number and part
        /// 2 a control name, so a Tag with fewer than three parts throws here.
        /// </summary>
        private void EventEventIFTypeOnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            ComboBox pressbutton = (ComboBox)sender;
            string[] mycontrolname = pressbutton.Tag.ToString().Split(',');
            int index = Convert.ToInt16(mycontrolname[1]);
            string controlname = mycontrolname[2];
            // Nothing is written while tpgeUATUPLinkAD.ChangingRow is set. This keeps the values
            // loaded into the editors during a row change from being pushed back as user edits.
            if ((index >= 0) && (controlname.Length > 0) && !tpgeUATUPLinkAD.ChangingRow)
            {
                // Pushes the selected type into the combo's bound data source, then accepts the
                // pending changes on currentDataSet.
                pressbutton.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Handles a new frame length from the numeric editor. The length is written to its binding
        /// only if the AD still fits within UATGUplinkADSize.
        /// </summary>
        private void HandleEventIFLengthOnValueChanged(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit pressbutton = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] mycontrolname = pressbutton.Tag.ToString().Split(',');
            int index = Convert.ToInt16(mycontrolname[1]);
            string controlname = mycontrolname[2];
            if ((index >= 0) && (controlname.Length > 0) && !tpgeUATUPLinkAD.ChangingRow)
            {
                //*************************************
                // Validate Exceed Size of 424 Bytes
                //*************************************
                if (tpgeUATUPLinkAD.GetADLength(false) > mytools.UATGUplinkADSize)
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - UAT - Scenario - UAT Ground Uplink : Invalid Operation.\nExceed the allowable space (424 bytes).", false);
                    // The previous length is put back both in column 1 of the uplink data set and
                    // in the control. AcceptChanges commits the reverted value.
                    tpgeUATUPLinkAD.dataSetUATGUplink.Tables[0].Rows[0][1] = e.OldValue;
                    tpgeUATUPLinkAD.dataSetUATGUplink.AcceptChanges();
                    pressbutton.Value = e.OldValue;
                    return;
                }

                // Only a length that passed the size check reaches the bound data source.
                pressbutton.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Pushes each text change of the data editor into its bound data source, unless a row
        /// change is in progress.
        /// </summary>
        private void HandleEventIFDataOnTextChanged(System.Object sender, System.EventArgs e)
        {
            TextBox pressbutton = (TextBox)sender;
            string[] mycontrolname = pressbutton.Tag.ToString().Split(',');
            int index = Convert.ToInt16(mycontrolname[1]);
            string controlname = mycontrolname[2];
            if ((index >= 0) && (controlname.Length > 0) && !tpgeUATUPLinkAD.ChangingRow)
            {
                pressbutton.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// When the data editor loses validation focus, its text is padded on the left with '0' up
        /// to MaxLength and stored in column 3 of the uplink data set. Example: MaxLength 8 and
        /// "AB" give "000000AB". Longer text is not cut.
        /// </summary>
        private void HandleEventIFDataOnValidated(System.Object sender, System.EventArgs e)
        {
            TextBox pressbutton = (TextBox)sender;
            string[] mycontrolname = pressbutton.Tag.ToString().Split(',');
            int index = Convert.ToInt16(mycontrolname[1]);
            string controlname = mycontrolname[2];
            if ((index >= 0) && (controlname.Length > 0) && !tpgeUATUPLinkAD.ChangingRow)
            {
                if (pressbutton.DataBindings["Text"].IsBinding)
                {
                    tpgeUATUPLinkAD.dataSetUATGUplink.Tables[0].Rows[0][3] = pressbutton.Text.PadLeft(pressbutton.MaxLength, '0');
                    tpgeUATUPLinkAD.dataSetUATGUplink.Tables[0].AcceptChanges();
                }
            }
        }


        /// <summary>
        /// Stores the same zero-padded text as the Validated handler, but on each key press and
        /// without the ChangingRow check. KeyPress is raised before the typed character enters the
        /// TextBox, so the stored value is the text from before that key.
        /// </summary>
        private void HandleEventIFDataOnKeyPress(System.Object sender, KeyPressEventArgs e)
        {
            TextBox pressbutton = (TextBox)sender;
            string[] mycontrolname = pressbutton.Tag.ToString().Split(',');
            int index = Convert.ToInt16(mycontrolname[1]);
            string controlname = mycontrolname[2];
            // Empty text is not stored. Padding it would give a value made only of zeros.
            if ((index >= 0) && (controlname.Length > 0) && (pressbutton.Text.Length > 0))
            {
                tpgeUATUPLinkAD.dataSetUATGUplink.Tables[0].Rows[0][3] = pressbutton.Text.PadLeft(pressbutton.MaxLength, '0');
                tpgeUATUPLinkAD.dataSetUATGUplink.Tables[0].AcceptChanges();
            }
        }

        private void HandleEventIFrameOnRowEnter(System.Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView pressbutton = (DataGridView)sender;
        }
        #endregion
        #region "RTCA Scenario"

        /// <summary>
        /// Copies the RTCA mode value (table 0, row 0, column 0, parsed as Int16) into column 9 of
        /// table 3, row 0, of the TCAS main screen. UpdateRTCAFromMainScreen copies it the other
        /// way.
        /// </summary>
        private void UpdateMainScreenFromRTCA()
        {
            Cursor = Cursors.WaitCursor;
            DataRow myrow = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];
            myrow.BeginEdit();
            myrow[9] = Convert.ToInt16(tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][0].ToString());
            myrow.EndEdit();
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Copies the value back without converting it, so it keeps whatever type column 9 of the
        /// main-screen table holds.
        /// </summary>
        private void UpdateRTCAFromMainScreen()
        {
            Cursor = Cursors.WaitCursor;
            DataRow myrow = tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0];
            myrow.BeginEdit();
            myrow[0] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][9];
            myrow.EndEdit();
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Builds the own-aircraft row of the RTCA intruder grid from the own values in mytools,
        /// adds it, and stores its index in ownRowNumber. The Mode S address is written as six hex
        /// digits or eight octal digits (4095 gives "000FFF" or "00007777"). Numbers use the
        /// invariant culture so RTCA_SetOwnAircraft can parse them back. Latitude and longitude are
        /// padded to width 11 (12.5 gives "  12.500000").
        /// </summary>
        private void RTCA_AddOwnRow()
        {
            string[] myowndata = new string[tcasRTCAMode.dgdIntruders.Columns.Count];
            //****************************
            // ID
            //****************************
            switch (((Int16)tcasRTCAMode.numOwnSource.Value))
            {
                // Source 4 takes the ID chosen in cboOwnID. Every other source shows "OWN".
                case 4:
                    myowndata[0] = tcasRTCAMode.cboOwnID.SelectedItem.ToString();
                    break;
                default:
                    myowndata[0] = "OWN";
                    break;
            }
            //****************************
            // M/S Address
            //****************************
            myowndata[3] = MSAddressHexFormat ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') :
                             Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0');
            //****************************
            // Type
            //****************************
            myowndata[1] = "TCAS Only";
            //****************************
            // Active
            //****************************
            myowndata[2] = "Active";
            //****************************
            // Vertical RVSM
            //****************************
            myowndata[4] = "N/A";
            //****************************
            // Airborne
            //****************************
            myowndata[6] = "Airborne";
            //****************************
            // own latitude
            //****************************
            myowndata[8] = mytools.OwnLatitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
            //****************************
            // own longitude
            //****************************
            myowndata[9] = mytools.OwnLongitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
            //****************************
            // own altitude
            //****************************
            myowndata[7] = mytools.OwnAltitude.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
            //****************************
            // own heading
            //****************************
            myowndata[10] = mytools.OwnHeading.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            //****************************
            // own E-W velocity
            //****************************
            myowndata[11] = mytools.OwnEWVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            //****************************
            // own N-S velocity
            //****************************
            myowndata[12] = mytools.OwnNSVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
            //****************************
            // own V. Rate Velocity
            //****************************
            myowndata[13] = mytools.OwnVerticalRate.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
            //*************************************
            // Set RVSM Status
            //*************************************
            myowndata[5] = "N/A";
            //**********************************
            // Add own row to grid in first row
            //**********************************
            ownRowNumber = tcasRTCAMode.dgdIntruders.Rows.Add(myowndata);
            //********************************
            // Find own row and set attributes
            //********************************
            tcasRTCAMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.ForeColor = Color.Red;
            // Red text on white marks the own row apart from the intruder rows.
            tcasRTCAMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.BackColor = Color.White;
            // The own ID counts as a member of the ID list, so summary row 6 shows 1 when only the
            // own aircraft is present.
            myIntruderRTCAIDList.Add(myowndata[0]);
            // Adds one to the summary row labelled "TCAS Only", if such a row exists.
            RTCA_UpdateTypeSummary(myowndata[1], 1);
            tcasRTCAMode.dgdISummary[1, 6].Value = myIntruderRTCAIDList.Count.ToString();
        }

        /// <summary>
        /// Sends the own-aircraft source, the long-time-no-see value and the own ID to the kernel,
        /// makes sure the grid has an own row, and then reports the own position and heading read
        /// back from that row.
        /// </summary>
        private void RTCA_SetOwnAircraft()
        {
            //**********************************************
            // Set Own Aircraft Source and Long Time no See
            //**********************************************
            FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftSource((Byte)tcasRTCAMode.numOwnSource.Value);
            FromUIToKernel.MelriTixTrafficGenerator_LongTimeNoSee((Byte)tcasRTCAMode.numLongTimeNoSee.Value);
            // The source is also applied locally, apart from the kernel call above.
            SetOwnAircraftSource((Byte)tcasRTCAMode.numOwnSource.Value);
            //**********************
            // Set Own Aircraft ID
            //**********************
            switch (((Int16)tcasRTCAMode.numOwnSource.Value))
            {
                // Source 4 sends the ID chosen in cboOwnID. Other sources send the fixed numeric
                // ID below, written as decimal text.
                case 4:
                    FromUIToKernel.OwnAircraft_OwnID(tcasRTCAMode.cboOwnID.SelectedItem.ToString());
                    break;
                default:
                    FromUIToKernel.OwnAircraft_OwnID(16777215.ToString());
                    break;
            }
            //***********************
            // Update own grid value
            if (tcasRTCAMode.dgdIntruders.Rows.Count <= 0)
            {
                // An empty grid gets the own row, which also sets ownRowNumber, before the report
                // below reads cells from it.
                RTCA_AddOwnRow();
            }
            else
            {
                // Only source 0 copies fresh values from mytools into the existing row. For other
                // sources the report repeats what the grid already shows. The heading is first
                // passed through AdjustTrackTo180Interval.
                if ((Int16)tcasRTCAMode.numOwnSource.Value == 0)
                {
                    RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.eModeSAACol, (uint)mytools.OwnModeSAA);
                    RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.eLatitudeCol, mytools.OwnLatitude);
                    RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.eLongitudeCol, mytools.OwnLongitude);
                    RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.eAltitudeCol, mytools.OwnAltitude);
                    RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.eHeadingCol, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
                }
            }
            //*****************************
            // Update own aircraft reports
            //*****************************
            FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasRTCAMode.dgdIntruders[8, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasRTCAMode.dgdIntruders[9, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasRTCAMode.dgdIntruders[7, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                              Convert.ToDouble(tcasRTCAMode.dgdIntruders[10, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
        }


        /// <summary>
        /// Adds sign to the count in column 1 of each of summary rows 0 to 5 whose label in column
        /// 0 equals name exactly, so +1 counts an aircraft in and -1 counts it out. Rows are
        /// checked one by one, so a name matching no label changes nothing, and two rows with the
        /// same label would both change. Row 6 holds the ID-list count and is set elsewhere.
        /// </summary>
        private void RTCA_UpdateTypeSummary(string name, Int16 sign)
        {
            if (tcasRTCAMode.dgdISummary[0, 0].Value.ToString().CompareTo(name) == 0)
            {
                // Counts are parsed from the cell text. Cells zeroed by RTCA_ClearTypeSummary hold
                // integer 0, whose text "0" parses.
                tcasRTCAMode.dgdISummary[1, 0].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 0].Value.ToString()) + sign;
            }
            if (tcasRTCAMode.dgdISummary[0, 2].Value.ToString().CompareTo(name) == 0)
            {
                tcasRTCAMode.dgdISummary[1, 2].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 2].Value.ToString()) + sign;
            }
            if (tcasRTCAMode.dgdISummary[0, 1].Value.ToString().CompareTo(name) == 0)
            {
                tcasRTCAMode.dgdISummary[1, 1].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 1].Value.ToString()) + sign;
            }
            if (tcasRTCAMode.dgdISummary[0, 3].Value.ToString().CompareTo(name) == 0)
            {
                tcasRTCAMode.dgdISummary[1, 3].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 3].Value.ToString()) + sign;
            }
            if (tcasRTCAMode.dgdISummary[0, 4].Value.ToString().CompareTo(name) == 0)
            {
                tcasRTCAMode.dgdISummary[1, 4].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 4].Value.ToString()) + sign;
            }
            if (tcasRTCAMode.dgdISummary[0, 5].Value.ToString().CompareTo(name) == 0)
            {
                tcasRTCAMode.dgdISummary[1, 5].Value = Convert.ToInt32(tcasRTCAMode.dgdISummary[1, 5].Value.ToString()) + sign;
            }
        }

        /// <summary>
        /// Sets the six type counts to 0. The total in row 6 is left as it is until RTCA_AddOwnRow
        /// writes it again.
        /// </summary>
        private void RTCA_ClearTypeSummary()
        {
            tcasRTCAMode.dgdISummary[1, 0].Value = 0;
            tcasRTCAMode.dgdISummary[1, 2].Value = 0;
            tcasRTCAMode.dgdISummary[1, 1].Value = 0;
            tcasRTCAMode.dgdISummary[1, 3].Value = 0;
            tcasRTCAMode.dgdISummary[1, 4].Value = 0;
            tcasRTCAMode.dgdISummary[1, 5].Value = 0;
        }

        /// <summary>
        /// Empties the intruder grid, the ID list and the type counts, then adds the own row again.
        /// The grid is left with only the own aircraft at ownRowNumber and a total of 1.
        /// </summary>
        private void RTCA_ClearIntruderGrid()
        {
            tcasRTCAMode.dgdIntruders.Rows.Clear();
            myIntruderRTCAIDList.Clear();
            RTCA_ClearTypeSummary();
            if (tcasRTCAMode.dgdIntruders.Rows.Count <= 0)
            {
                RTCA_AddOwnRow();
            }
        }
        #endregion
    }

}
