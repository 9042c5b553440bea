using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using AlvaLor;
using TPGEUtilities;


namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
		#region Update Fields

		#region UpdateDatasetBlockTxTable
		/// <summary>
		/// Update internal DataSet according transmitter table for each process
		/// </summary>
		private void UpdateDatasetBlockTxTable()
		{
			DataRow dr = null;
			DataRow drTx = null;
			int tableNumber=11;//Block Tx
			
			Cursor = Cursors.WaitCursor;

			// Each processor keeps its message rows and its block settings in different tables.
			// TCAS main and Multi Rx use 11 and 12, and the transponder uses 8 and 10. Any other
			// processor leaves every dataset untouched.
			switch (WhichEProcessor)
			{
				case eEProcessor.TCASMainProc:
					tableNumber=11;
					// The old rows are removed first, so the table ends up holding exactly the
					// rows now in the grid.
					tcasmainScreen.RemoveBlockTx();
					for (int i = 0; i < transmitterScreen.dgdTransmitter.Rows.Count; i++)
					{
						dr = tcasmainScreen.dataSetTCASMain.Tables[tableNumber].NewRow(); 
						// Number is stored as a 16-bit integer and the other cells as strings.
						// Every grid cell must hold a value, or ToString fails on it.
						dr[0] = Convert.ToInt16(transmitterScreen.dgdTransmitter[0, i].Value.ToString());   //Number 
						dr[1] = transmitterScreen.dgdTransmitter[1, i].Value.ToString();		//P1
						dr[2] = transmitterScreen.dgdTransmitter[2, i].Value.ToString();		//Name
						dr[3] = transmitterScreen.dgdTransmitter[3, i].Value.ToString();		//Hit
						dr[4] = transmitterScreen.dgdTransmitter[4, i].Value.ToString();		//Miss
						dr[5] = transmitterScreen.dgdTransmitter[5, i].Value.ToString();		//ToA
						dr[6] = transmitterScreen.dgdTransmitter[6, i].Value.ToString();		//Rf Parameter
						dr[7] = transmitterScreen.dgdTransmitter[7, i].Value.ToString();		//Ph Parameter
						dr[8] = transmitterScreen.dgdTransmitter[8, i].Value.ToString();		//Rep Rate
						dr[9] = transmitterScreen.dgdTransmitter[9, i].Value.ToString();		//Rep
						dr[10] = transmitterScreen.dgdTransmitter[10, i].Value.ToString();		//Rnd%
						dr[11] = transmitterScreen.dgdTransmitter[11, i].Value.ToString();		//Last rundom number
						dr[12] = transmitterScreen.dgdTransmitter[12, i].Value.ToString();		//Add Field
						dr[13] = transmitterScreen.dgdTransmitter[13, i].Value.ToString();
						dr[14] = transmitterScreen.dgdTransmitter[14, i].Value.ToString();		//Time(us)
						dr[15] = transmitterScreen.dgdTransmitter[15, i].Value.ToString();		//RF1 Postion
						dr[16] = transmitterScreen.dgdTransmitter[16, i].Value.ToString();		//RF2 Position
						dr[17] = transmitterScreen.dgdTransmitter[17, i].Value.ToString();		//RF1-RF2 Retries
						tcasmainScreen.dataSetTCASMain.Tables[tableNumber].Rows.Add(dr);
					}
					// The block settings row must already exist. Transmitter columns 0, 1, 6, 7,
					// 8, 10 and 11 map in order to columns 0 to 6 here, and PopulateBlockTxGrid
					// applies the reverse mapping.
					drTx = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0]; //Block Tx table
					drTx.BeginEdit();
					drTx[0] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][0];	//Frame Period
					drTx[1] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][1];	//Number of Rx cannels
					drTx[2] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][6];	//FSI Rx 1
					drTx[3] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][7];	//FSI Rx 2
					drTx[4] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][8];	//Fn Offset blks
					drTx[5] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][10];	//Tx Power Class
					drTx[6] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][11];	//RF adapter
					drTx.EndEdit();
					break;
				case eEProcessor.TransponderProc:
					tableNumber=8;//Block Tx table
					tpgeTransponder.RemoveBlockTx();
					for (int i = 0; i < transmitterScreen.dgdTransmitter.Rows.Count; i++)
					{
						dr = tpgeTransponder.dataSetXPDRMain.Tables[tableNumber].NewRow(); 
						dr[0] = Convert.ToInt16(transmitterScreen.dgdTransmitter[0, i].Value.ToString());   //Number 
						dr[1] = transmitterScreen.dgdTransmitter[1, i].Value.ToString();		//P1
						dr[2] = transmitterScreen.dgdTransmitter[2, i].Value.ToString();		//Name
						dr[3] = transmitterScreen.dgdTransmitter[3, i].Value.ToString();		//Hit
						dr[4] = transmitterScreen.dgdTransmitter[4, i].Value.ToString();		//Miss
						dr[5] = transmitterScreen.dgdTransmitter[5, i].Value.ToString();		//ToA
						dr[6] = transmitterScreen.dgdTransmitter[6, i].Value.ToString();		//Rf Parameter
						dr[7] = transmitterScreen.dgdTransmitter[7, i].Value.ToString();		//Ph Parameter
						dr[8] = transmitterScreen.dgdTransmitter[8, i].Value.ToString();		//Rep Rate
						dr[9] = transmitterScreen.dgdTransmitter[9, i].Value.ToString();		//Rep
						dr[10] = transmitterScreen.dgdTransmitter[10, i].Value.ToString();		//Rnd%
						dr[11] = transmitterScreen.dgdTransmitter[11, i].Value.ToString();		//Last rundom number
						dr[12] = transmitterScreen.dgdTransmitter[12, i].Value.ToString();		//Add Field
						dr[13] = transmitterScreen.dgdTransmitter[13, i].Value.ToString();
						dr[14] = transmitterScreen.dgdTransmitter[14, i].Value.ToString();		//Time(us)
						dr[15] = transmitterScreen.dgdTransmitter[15, i].Value.ToString();		//RF1 Postion
						dr[16] = transmitterScreen.dgdTransmitter[16, i].Value.ToString();		//RF2 Position
						dr[17] = transmitterScreen.dgdTransmitter[17, i].Value.ToString();		//RF1-RF2 Retries
						tpgeTransponder.dataSetXPDRMain.Tables[tableNumber].Rows.Add(dr);
					}
					drTx = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0]; //Block Tx table
					drTx.BeginEdit();
					drTx[0] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][0];	//Frame Period
					drTx[1] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][1];	//Number of Rx cannels
					drTx[2] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][6];	//FSI Rx 1
					drTx[3] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][7];	//FSI Rx 2
					drTx[4] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][8];	//Fn Offset blks
					drTx[5] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][10];	//Tx Power Class
					drTx[6] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][11];	//RF adapter
					drTx.EndEdit();
					break;
				case eEProcessor.MultiRxProc:
					tableNumber=11;//Block Tx
					tpgemulti.RemoveBlockTx();
					for (int i = 0; i < transmitterScreen.dgdTransmitter.Rows.Count; i++)
					{
						dr = tpgemulti.datasetMultiRx.Tables[tableNumber].NewRow(); 
						dr[0] = Convert.ToInt16(transmitterScreen.dgdTransmitter[0, i].Value.ToString());   //Number 
						dr[1] = transmitterScreen.dgdTransmitter[1, i].Value.ToString();		//P1
						dr[2] = transmitterScreen.dgdTransmitter[2, i].Value.ToString();		//Name
						dr[3] = transmitterScreen.dgdTransmitter[3, i].Value.ToString();		//Hit
						dr[4] = transmitterScreen.dgdTransmitter[4, i].Value.ToString();		//Miss
						dr[5] = transmitterScreen.dgdTransmitter[5, i].Value.ToString();		//ToA
						dr[6] = transmitterScreen.dgdTransmitter[6, i].Value.ToString();		//Rf Parameter
						dr[7] = transmitterScreen.dgdTransmitter[7, i].Value.ToString();		//Ph Parameter
						dr[8] = transmitterScreen.dgdTransmitter[8, i].Value.ToString();		//Rep Rate
						dr[9] = transmitterScreen.dgdTransmitter[9, i].Value.ToString();		//Rep
						dr[10] = transmitterScreen.dgdTransmitter[10, i].Value.ToString();		//Rnd%
						dr[11] = transmitterScreen.dgdTransmitter[11, i].Value.ToString();		//Last rundom number
						dr[12] = transmitterScreen.dgdTransmitter[12, i].Value.ToString();		//Add Field
						dr[13] = transmitterScreen.dgdTransmitter[13, i].Value.ToString();
						dr[14] = transmitterScreen.dgdTransmitter[14, i].Value.ToString();		//Time(us)
						dr[15] = transmitterScreen.dgdTransmitter[15, i].Value.ToString();		//RF1 Postion
						dr[16] = transmitterScreen.dgdTransmitter[16, i].Value.ToString();		//RF2 Position
						dr[17] = transmitterScreen.dgdTransmitter[17, i].Value.ToString();		//RF1-RF2 Retries
						tpgemulti.datasetMultiRx.Tables[tableNumber].Rows.Add(dr);
					}
					drTx = tpgemulti.datasetMultiRx.Tables[12].Rows[0]; //Block Tx table
					drTx.BeginEdit();
					drTx[0] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][0];	//Frame Period
					drTx[1] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][1];	//Number of Rx cannels
					drTx[2] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][6];	//FSI Rx 1
					drTx[3] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][7];	//FSI Rx 2
					drTx[4] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][8];	//Fn Offset blks
					drTx[5] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][10];	//Tx Power Class
					drTx[6] = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0][11];	//RF adapter
					drTx.EndEdit();
					break;
				default:
					break;
			}
			Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
		#endregion // UpdateDatasetBlockTxTable

		#region PopulateBlockTxGrid
		/// <summary>
		/// Populates the DGVFields with all modified fields
		/// </summary>
		private void PopulateBlockTxGrid()
		{
			int index=0;
			double temp=0;
			string[] rowTable = new string[transmitterScreen.dgdTransmitter.Columns.Count];
			DataRow[] selectedRows;
			DataRow drTx;
			Cursor = Cursors.WaitCursor;
			transmitterScreen.dgdTransmitter.Rows.Clear();
			int tableNumber = 11;	//Block Tx
			switch (WhichEProcessor)
			{
				case eEProcessor.TCASMainProc:
					tableNumber=11;//Block Tx
					// Rows are loaded in ascending Number order, whatever order they were stored
					// in.
					selectedRows = tcasmainScreen.dataSetTCASMain.Tables[tableNumber].Select("", "Number ASC");
					for (int i = 0; i < selectedRows.Length; i++)
					{
						rowTable[0] = Convert.ToString(selectedRows[i][0]);		//Number 
						rowTable[1] = Convert.ToString(selectedRows[i][1]);		//P1
						rowTable[2] = Convert.ToString(selectedRows[i][2]);		//Name
						rowTable[3] = Convert.ToString(selectedRows[i][3]);		//Hit
						rowTable[4] = Convert.ToString(selectedRows[i][4]);		//Miss
						rowTable[5] = Convert.ToString(selectedRows[i][5]);		//ToA
						rowTable[6] = Convert.ToString(selectedRows[i][6]);		//RF
						rowTable[7] = Convert.ToString(selectedRows[i][7]);		//PH
						rowTable[8] = Convert.ToString(selectedRows[i][8]);		//RR
						rowTable[9] = Convert.ToString(selectedRows[i][9]);		//Rep
						rowTable[10] = Convert.ToString(selectedRows[i][10]);		//Rnd%
						rowTable[11] = Convert.ToString(selectedRows[i][11]);		//Rundom number
						rowTable[12] = Convert.ToString(selectedRows[i][12]);		//Add Field
						rowTable[13] = Convert.ToString(selectedRows[i][13]);
						rowTable[14] = Convert.ToString(selectedRows[i][14]);		//Timeus
						rowTable[15] = Convert.ToString(selectedRows[i][15]);		//RF1 Position
						rowTable[16] = Convert.ToString(selectedRows[i][16]);		//RF2 Position
						rowTable[17] = Convert.ToString(selectedRows[i][17]);		//RF1-RF2 Retries
						// The grid copies the array's values into new cells, so the same array can
						// be reused for each row.
						transmitterScreen.dgdTransmitter.Rows.Add(rowTable);
					}
					// The settings row is written from the processor's block table using the
					// reverse of the column mapping in UpdateDatasetBlockTxTable.
					drTx = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0]; //Transmitter table
					drTx.BeginEdit();
					drTx[0] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][0];	//Frame Period
					drTx[1] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][1];	//Number of Rx cannels
					drTx[6] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][2];	//FSI Rx 1
					drTx[7] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][3];	//FSI Rx 2
					drTx[8] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][4];	//Fn offset (Blks)
					drTx[10] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][5];	//Tx Power Class
					drTx[11] = tcasmainScreen.dataSetTCASMain.Tables[12].Rows[0][6];	//RF converter
					drTx.EndEdit();
					break;
				case eEProcessor.TransponderProc:
					tableNumber=8;//Block Tx
					selectedRows = tpgeTransponder.dataSetXPDRMain.Tables[tableNumber].Select("", "Number ASC");
					for (int i = 0; i < selectedRows.Length; i++)
					{
						rowTable[0] = Convert.ToString(selectedRows[i][0]);		//Number 
						rowTable[1] = Convert.ToString(selectedRows[i][1]);		//P1
						rowTable[2] = Convert.ToString(selectedRows[i][2]);		//Name
						rowTable[3] = Convert.ToString(selectedRows[i][3]);		//Hit
						rowTable[4] = Convert.ToString(selectedRows[i][4]);		//Miss
						rowTable[5] = Convert.ToString(selectedRows[i][5]);		//ToA
						rowTable[6] = Convert.ToString(selectedRows[i][6]);		//RF
						rowTable[7] = Convert.ToString(selectedRows[i][7]);		//PH
						rowTable[8] = Convert.ToString(selectedRows[i][8]);		//RR
						rowTable[9] = Convert.ToString(selectedRows[i][9]);		//Rep
						// When the 2.5 option is set for this processor, Rnd% is shown with two
						// decimals in the invariant culture. For example, "12.5" becomes "12.50".
						// A value that does not parse leaves temp at 0 and shows "0".
						rowTable[10] = Ready25ByEProcessor[(int) WhichEProcessor] ? 
							Double.TryParse(selectedRows[i][10].ToString(), out temp) ? temp.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) : ((int) temp).ToString() : 
							selectedRows[i][10].ToString();											//Rnd%
						rowTable[11] = Convert.ToString(selectedRows[i][11]);								//Rundom number
						rowTable[12] = Convert.ToString(selectedRows[i][12]);								//Add Field
						rowTable[13] = Convert.ToString(selectedRows[i][13]);
						rowTable[14] = Convert.ToString(selectedRows[i][14]);								//Timeus
						rowTable[15] = Convert.ToString(selectedRows[i][15]);								//RF1 Position
						rowTable[16] = Convert.ToString(selectedRows[i][16]);								//RF2 Position
						rowTable[17] = Convert.ToString(selectedRows[i][17]);								//RF1-RF2 Retries
						transmitterScreen.dgdTransmitter.Rows.Add(rowTable);
					}
					drTx = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0];			//Transmitter table
					drTx.BeginEdit();
					drTx[0] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][0];	//Frame Period
					drTx[1] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][1];	//Number of Rx cannels
					drTx[6] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][2];	//FSI Rx 1
					drTx[7] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][3];	//FSI Rx 2
					drTx[8] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][4];	//Fn offset (Blks)
					drTx[10] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][5];	//Tx Power Class
					drTx[11] = tpgeTransponder.dataSetXPDRMain.Tables[10].Rows[0][6];	//RF converter
					drTx.EndEdit();
					break;
				case eEProcessor.MultiRxProc:
					tableNumber=11;//Block Tx
					selectedRows = tpgemulti.datasetMultiRx.Tables[tableNumber].Select("", "Number ASC");
					for (int i = 0; i < selectedRows.Length; i++)
					{
						rowTable[0] = Convert.ToString(selectedRows[i][0]);		//Number 
						rowTable[1] = Convert.ToString(selectedRows[i][1]);		//P1
						rowTable[2] = Convert.ToString(selectedRows[i][2]);		//Name
						rowTable[3] = Convert.ToString(selectedRows[i][3]);		//Hit
						rowTable[4] = Convert.ToString(selectedRows[i][4]);		//Miss
						rowTable[5] = Convert.ToString(selectedRows[i][5]);		//ToA
						rowTable[6] = Convert.ToString(selectedRows[i][6]);		//RF
						rowTable[7] = Convert.ToString(selectedRows[i][7]);		//PH
						rowTable[8] = Convert.ToString(selectedRows[i][8]);		//RR
						rowTable[9] = Convert.ToString(selectedRows[i][9]);		//Rep
						rowTable[10] = Convert.ToString(selectedRows[i][10]);		//Rnd%
						rowTable[11] = Convert.ToString(selectedRows[i][11]);		//Rundom number
						rowTable[12] = Convert.ToString(selectedRows[i][12]);		//Add Field
						rowTable[13] = Convert.ToString(selectedRows[i][13]);
						rowTable[14] = Convert.ToString(selectedRows[i][14]);		//Timeus
						rowTable[15] = Convert.ToString(selectedRows[i][15]);		//RF1 Position
						rowTable[16] = Convert.ToString(selectedRows[i][16]);		//RF2 Position
						rowTable[17] = Convert.ToString(selectedRows[i][17]);		//RF1-RF2 Retries
						transmitterScreen.dgdTransmitter.Rows.Add(rowTable);
					}
					drTx = transmitterScreen.dataSetTransmitter.Tables[2].Rows[0];			//Transmitter table
					drTx.BeginEdit();
					drTx[0] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][0];	//Frame Period
					drTx[1] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][1];	//Number of Rx cannels
					drTx[6] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][2];	//FSI Rx 1
					drTx[7] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][3];	//FSI Rx 2
					drTx[8] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][4];	//Fn offset (Blks)
					drTx[10] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][5];	//Tx Power Class
					drTx[11] = tpgemulti.datasetMultiRx.Tables[12].Rows[0][6];	//RF converter
					drTx.EndEdit();
					break;
				default:
					break;
			}

			// Message times are reviewed only after the grid has been filled.
			transmitterScreen.ReviewMessagesTime();
			transmitterScreen.dgdTransmitter.ClearSelection();
			// An empty grid gets no selection or current cell, and its editing controls are
			// disabled.
			if (transmitterScreen.dgdTransmitter.Rows.Count > 0)
			{
				transmitterScreen.dgdTransmitter.Rows[index].Selected = true;
				transmitterScreen.dgdTransmitter.CurrentCell = transmitterScreen.dgdTransmitter.Rows[index].Cells[0];
			}
			transmitterScreen.SetEnableControls(transmitterScreen.dgdTransmitter.Rows.Count > 0);
			Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
		#endregion // PopulateBlockTxGrid

		#region UpdateTxFields

		/// <summary>
		/// Update with the Tx Field grid (to set the selected message)
		/// </summary>
		private void UpdateTxFields()
		{
			// Decoded fields are pushed back only when a cell in the field grid actually changed.
			if (this.tcastxfieldsScreen.CellValueChanged == true)
			{
				// Mode index 3 uses the Mode C reply decoder, and all other modes use the general
				// decoder.
				if (this.transmitterScreen.cboMode.SelectedIndex == 3)
				{
					frmTMain.myContainer.UpdateModeCReplyDecodedFields((DataTable)tcastxfieldsScreen.dgdTxFields.DataSource);
				}
				else
				{
					// The grid must have a current row. Column 2 holds the message name, and the
					// match on it ignores case.
					string variant = this.transmitterScreen.dgdTransmitter[2, this.transmitterScreen.dgdTransmitter.CurrentRow.Index].Value.ToString();
					if (variant.ToUpper().Contains("TARGET STATE AND STATUS") && variant.ToUpper().Contains("SUBTYPE 1"))
					{
						// The target state table is refreshed before the decoded fields are
						// copied, so the copy includes it.
						this.tcastxfieldsScreen.UpdateTargetStateDataTable();
					}

					frmTMain.myContainer.UpdateDecodedFields((DataTable)tcastxfieldsScreen.dgdTxFields.DataSource);
				}
				// The selected message is rebuilt from the details only after the decoded fields
				// are updated.
				transmitterScreen.UpdateCurrentMessageFromDetails();
			}
		}
		#endregion // UpdateTxFields
		
		#endregion // Update Fields

		#region From and To DSP
		/// <summary>
		/// Sends one batch of concatenated message frames and waits for the processor's
		/// acknowledgement. Returns true only when the acknowledgement arrives in time and carries
		/// id 1.
		/// </summary>
		private bool ToDSP_BlockTransmission_BlockDefinitionMessages_FrameArray(byte[] data, ushort length)
        { 
            bool signaled = false;
			int retries = 0;
			do
			{
				// The acknowledgement id is preset to 12 and the wait flag raised before sending, so
				// an acknowledgement that comes back at once is kept and signals the wait. A signal
				// counts as success only if the acknowledgement handler has replaced the id with 1.
				// Any other id is treated as a failed send.
				DSPIDAcknowledgement = 12;
				WaitingForDSPACK = true;
	            FromUIToKernel.BlockTransmission_BlockDefinitionMessages(data, length);

				// Waits at most 2000 ms for the processor to signal the command event.
				signaled = doDSPCmdSignalization.WaitOne(2000);
				WaitingForDSPACK = false;
				if (true == signaled && 1 != DSPIDAcknowledgement)
				{
					//Not good
					signaled = false;
				}
				retries++;
			} while (!signaled && retries < 1);
			return signaled;
        }

		//Do the Block Transmssion when 'Start Transmission' option is selected
		private bool DoBlockTransmission(byte hit, byte miss, int period, ushort ntransmissions, DataGridView table)
		{
			bool sendToDSP = true;
			byte	model = (byte) PowerModeByEProcessor[(int) WhichEProcessor];
			// The reset pulse and block attributes are sent before any message frames, so the
			// processor has the hit, miss, period and count settings before the definitions
			// arrive.
			SendResetPulseInformation(eScenarioType.BTrans);
			FromUIToKernel.BlockTransmission_BlockAttributes(hit, miss, period, ntransmissions);

			double tempPeriod = mytools.MaxTimeUSecs(period);
			ArrayList txBuffer;
			List<BMessage>	allMessages = new List<BMessage>();

			// With two or more rows selected, only the selected rows are sent. With one or no
			// selected row, every row in the grid is sent.
			if (table.SelectedRows.Count > 1)
			{
				foreach (DataGridViewRow row in table.SelectedRows)
				{
					// Rows whose Time(us) (column 14) exceeds the longest time allowed by the
					// frame period are left out of the transmission.
					if (Convert.ToDouble(row.Cells[14].Value) <= tempPeriod)
					{
						txBuffer = new ArrayList();
						// Each frame list keeps the same layout: tag, checksum, size, a zero byte,
						// then the message bytes at index 4. The batching loop reads index 4.
						txBuffer.Add("m_pelriza");
						txBuffer.Add(0);		//SimpleChecksum placeholder
						txBuffer.Add(0);	//MessageSize placeholder
						txBuffer.Add((byte) 0);
						// The SDX transponder scenario builds its frames with its own screen.
						// Every other scenario uses the transmitter screen.
						txBuffer.Add(scenarioRunning == eScenarioType.TXPDRSDX ? 
									tpgeXPDRSDX.CreateTxMessageBuffer(row, model, ScenarioMode, TTG7000Mode) : 
									transmitterScreen.CreateTxMessageBuffer(row, model, ScenarioMode, TTG7000Mode));
						// Time(us) is parsed as an integer for sorting, so the cell must hold a
						// whole number even though the filter above reads it as a double.
						allMessages.Add(new BMessage(Convert.ToInt32(row.Cells[14].Value.ToString()), 0, txBuffer));
					}
				}
			}
			else
			{
				for (int i = 0; i < table.Rows.Count; i++)
				{
					if (Convert.ToDouble(table[14, i].Value) <= tempPeriod)
					{
						txBuffer = new ArrayList();
						txBuffer.Add("m_pelriza");
						txBuffer.Add(0);		//SimpleChecksum placeholder
						txBuffer.Add(0);	//MessageSize placeholder
						txBuffer.Add((byte)0);
						txBuffer.Add(scenarioRunning == eScenarioType.TXPDRSDX ? 
									tpgeXPDRSDX.CreateTxMessageBuffer(table.Rows[i], model, ScenarioMode, TTG7000Mode) : 
									transmitterScreen.CreateTxMessageBuffer(table.Rows[i], model, ScenarioMode, TTG7000Mode));
						allMessages.Add(new BMessage(Convert.ToInt32(table.Rows[i].Cells[14].Value.ToString()), 0, txBuffer));
					}
				}
			}

			// Messages must reach the signal processor in ascending Time(us) order. The sort runs
			// before the end sequence is appended, so the terminator's time of 0 cannot move it to
			// the front.
			allMessages.Sort((w1, w2) => w1.Time.CompareTo(w2.Time));

			//Add the end sequence
			byte[] end = new byte[]{0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
			txBuffer = new ArrayList();
			txBuffer.Add("m_pelriza");
			txBuffer.Add(0);		//SimpleChecksum placeholder
			txBuffer.Add(0);	//MessageSize placeholder
			txBuffer.Add((byte) 0);
			txBuffer.Add(end);
			allMessages.Add(new BMessage(0, 0, txBuffer));

			//Send the buffer data
			int thisGuy = 0;
			// Batches hold 100 messages each, and the loop runs maxpos + 1 times. With 250
			// messages, maxpos is 2, so the batches are [0,100), [100,200) and [200,250). With
			// exactly 200 messages the third pass has low == high == 200. It builds an empty
			// buffer, and the offset > 0 check skips the send.
			int maxpos = (int)(allMessages.Count / 100.0);
			int low = 0, high = 100;
			// Sending stops at the first batch that is not acknowledged, and the method then
			// returns false without starting the scenario.
			for (int j = 0; j <= maxpos && sendToDSP != false; j++)
			{
				// The last batch is clamped to the list size, so high never indexes past the end.
				if (high > allMessages.Count)
					high = allMessages.Count;

				// First pass: size the batch buffer by summing the payload at FrameArray index 4.
				// Indexes 0 to 3 are the tag and header placeholders.
				thisGuy = 0;
				for (int i = low; i < high; i++)
				{
					if (allMessages[i].FrameArray.Count > 4)
					{
						//This exists
						thisGuy += ((byte[])allMessages[i].FrameArray[4]).Length;
					}
				}
				byte[] buffer = new byte[thisGuy];
				// The offset is a ushort, so a batch's payload must total less than 65536 bytes
				// for the copy position and the length sent to the processor to stay correct.
				ushort offset = 0;
				for (int i = low; i < high; i++)
				{
					if (allMessages[i].FrameArray.Count > 1)
					{
						txBuffer = allMessages[i].FrameArray;

						System.Buffer.BlockCopy((byte[])txBuffer[4], 0, buffer, offset, ((byte[])txBuffer[4]).Length);
						offset += (ushort)((byte[])txBuffer[4]).Length;
					}
				}
				if (offset > 0)
				{
					sendToDSP = ToDSP_BlockTransmission_BlockDefinitionMessages_FrameArray(buffer, offset);
				}
				low = high;
				high += 100;
			}

			if (sendToDSP)
			{
				// The scenario event is reset before the refresh is requested. The wait then
				// blocks until that refresh signals it, not on an earlier signal.
				doScenarioMember.Reset();
				RefreshControls(mainScreen, "246", GetRcvrMask().ToString(), "", null);
				doScenarioMember.WaitOne();
			}

			return sendToDSP;
		}

		#endregion From and To DSP

		#region Event Handlers

		#region HandleEventModeOnSelectedIndexChanged

        /// <summary>
		/// Refreshes softkeys availability when activated
		/// </summary>
		/// <param name="sender">The window that raises the event</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventModeOnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			Type tableNumbers = typeof(eTransmitterDataSetTables);
			ComboBox theControl = (ComboBox)sender;
			// The Tag must hold at least three comma-separated parts. Part 1 is the table number
			// and part 2 the source name.
			string[] tagParameters =theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			ArrayList currentPage;
            // Soft keys are matched on "<table enum name>.<source>".
            string SearchString =  Enum.GetName(tableNumbers, tableNumber) + "." + source;
			// The soft keys are rebuilt only while the add or details message menu is active.
			if (collectionMenus[currentMenu].ToString().Contains("Add Message Menu") || 
				collectionMenus[currentMenu].ToString().Contains("Message Details Menu"))
			{
				//Look for the control source
				//Update the items of the control found
				//Update the items of its respective softkey as well
				for (int i = 0; i < collectionSoftkeyByMenuSplittedinPages.Count; i++)
				{
					currentPage = (ArrayList)collectionSoftkeyByMenuSplittedinPages[i];
					for (int j = 0; j < currentPage.Count; j++)
					{
						SoftKey sk = (SoftKey)currentPage[j];
						if (sk.Control.Source == SearchString)
						{
							sk.Control.Items = new ArrayList();
							sk.Control.Items = transmitterScreen.GetCollectionMaskName();
							// The mask name collection must not be empty, because its first entry
							// becomes the initial value.
							sk.Control.InitialValue = sk.Control.Items[0].ToString();
							sk.Control.NItems = sk.Control.Items.Count;

							//Stay in the control
							if (sk.Control.Sender.GetType().Name == "EVMENIADiscreteNumeric")
							{
								EVMENIADiscreteNumeric tempTPGEDiscreteIncrement = (EVMENIADiscreteNumeric)sk.Control.Sender;
                                tempTPGEDiscreteIncrement.List.Items.Clear();
                                tempTPGEDiscreteIncrement.List.Items.AddRange(sk.Control.Items.ToArray());
                                tempTPGEDiscreteIncrement.List.SelectedItem = sk.Control.InitialValue;
                                tempTPGEDiscreteIncrement.List.SelectedIndex = sk.Control.Items.IndexOf(sk.Control.InitialValue);
							}
							if (sk.Control.Sender.GetType().Name == "EVMENIADiscreteIncrementTextBox")
							{
								EVMENIADiscreteIncrementTextBox EVMENIADiscreteIncrementTextBox = (EVMENIADiscreteIncrementTextBox)sk.Control.Sender;
                                EVMENIADiscreteIncrementTextBox.List.Items.Clear();
                                EVMENIADiscreteIncrementTextBox.List.Items.AddRange(sk.Control.Items.ToArray());
                                EVMENIADiscreteIncrementTextBox.List.SelectedItem = sk.Control.InitialValue;
                                EVMENIADiscreteIncrementTextBox.List.SelectedIndex = sk.Control.Items.IndexOf(sk.Control.InitialValue);
							}
							//Update controls in my collections
							currentPage[j] = sk;
							collectionSoftkeyByMenuSplittedinPages[i] = currentPage;
							UpdateSourceCollection(sk);
							// Pushing both indexes past their limits ends both loops after the
							// first match, so only one soft key is updated.
							j=currentPage.Count + 1;
							i=collectionSoftkeyByMenuSplittedinPages.Count + 1;//Exit the loop
						}
					}
				}

				switch (transmitterScreen.actionEvent)
				{
					case eActionEvent.AddMessage:
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case eActionEvent.UpdateMessage:
					break;
					case eActionEvent.LoadMessage:
					AuthorizedRefreshPages = true;
						break;
				}
				// The action event is cleared here, so the next change is not handled as part of
				// this add or load.
				transmitterScreen.actionEvent = eActionEvent.Nothing;	//Returns from an event
			}
		}
		#endregion // HandleEventModeOnSelectedIndexChanged

		#region HandleEventMasksOnSelectedIndexChanged

		/// <summary>
		/// Event generated when then the mask of a control have been changed; validations are done 
		/// in this method regarding whether a key should be enable or not
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">A TouchEventArgs that contains the event data.</param>
		private void HandleEventMasksOnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox theControl = (ComboBox)sender;
			// Any mask change triggers a fresh check of which soft keys are enabled.
			ThruCollectionForEnablingSoftKeys();
		}
		#endregion // HandleEventMasksOnSelectedIndexChanged

		#region HandleEventAAOrigOnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventAAOrigOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			// A negative table number or an empty source marks a control with no bound field, and
			// such controls are not written back.
			if (tableNumber >= 0 && source.Length > 0)
			{
                theControl.DataBindings["Value"].WriteValue();
				// AcceptChanges marks the written value as the dataset's current state.
				currentDataSet.AcceptChanges();
			}
		}	  
		#endregion // HandleEventAAOrigOnAfterChangeValue

		#region HandleEventAAIntOnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventAAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
                theControl.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		#endregion // HandleEventAAIntOnAfterChangeValue

		#region HandleEventWS1OnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventWS1OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
                theControl.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		#endregion // HandleEventWS1OnAfterChangeValue

		#region HandleEventWS2OnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventWS2OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
                theControl.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		#endregion // HandleEventWS2OnAfterChangeValue

		#region HandleEventTimeOnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
				// An invalid time is not written to the dataset. The control is reset instead, and
				// the reset raises this event again with the restored value.
				if (false == transmitterScreen.ValidTimeUSecs(theControl.Value))
				{
					MessageBox.Show("Invalid Time(us)", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// If the old value was at or above the frame period's maximum, the field is
					// clamped to that maximum rather than restored.
					if(e.OldValue >= mytools.MaxTimeUSecs(transmitterScreen.numFramePeriod.Value))
					{
						theControl.Value = mytools.MaxTimeUSecs(transmitterScreen.numFramePeriod.Value);
					}
					else
					{
						theControl.Value = e.OldValue;
					}
				}
				else
				{
                    theControl.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}
		#endregion // HandleEventTimeOnAfterChangeValue

		#region HandleEventRFSwitchOnSelectedIndexChanged
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventRFSwitchOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox theControl = (ComboBox)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
				// The RF switch is bound through SelectedItem rather than Value.
				theControl.DataBindings["SelectedItem"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		#endregion // HandleEventRFSwitchOnSelectedIndexChanged
		
		#region HandleEventPhaseOnAfterChangeValue
		/// <summary>
		/// Updates the dataset when the received A/A field has been changed
		/// </summary>
		/// <param name="sender">The window that raises the event.</param>
		/// <param name="e">An EventArgs that contains the event data.</param>
		private void HandleEventPhaseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit theControl = (NumericEdit)sender;
			string[] tagParameters = theControl.Tag.ToString().Split(',');
			int tableNumber = Convert.ToInt16(tagParameters[1]);
			string	source = tagParameters[2];
			if (tableNumber >= 0 && source.Length > 0)
			{
                theControl.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}	  
		#endregion // HandleEventPhaseOnAfterChangeValue
		#endregion // Event Handlers
	}
}
