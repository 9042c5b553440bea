/*
 * Handles the SDX page's control events on the main form and copies transponder transmit settings
 * into the SDX interrogation table grid. Most handlers split the control's Tag on commas and use
 * element 1 as a number and element 2 as text. They act only when the number is non-negative, the
 * text is non-empty and usually the SDX page is not loading. They then push the bound control
 * value into its data source and call AcceptChanges on currentDataSet. Several handlers also
 * consume tpgeXPDRSDX.actionEvent, turning ForceRefresh or Refresh into a page refresh when a
 * given menu is current, then set it to NoRefresh. The selected test mode index decides which grid
 * is filled and which generator settings are sent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using TalsaVex;
using CYVIDOR;
using AlvaLor;

namespace PelsaDex;

public partial class frmTMain : Form
{
	/// <summary>
	/// Updates the table data grid on the SDX tab page,
	/// with the information that came externally to the SDX
	/// through the transponder form.
	/// </summary>
	private void UpdateXPDRITableFromTX()
	{
		// The ITable page's loading flag is raised before the copy and lowered only after every
		// cell, including the optional Mode/Name/Frame cells, has been written.
		tpgeXPDRSDXITable.LoadingPage = true;
		// CurrentRow must be non-null here. Every value below goes into that selected grid row,
		// and every source value comes from row 0 of the Tx page's Display table.
		int rowIndex = tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index;
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP1, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP1];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP2, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP2];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP3, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP3];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PSP5, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP5];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP1, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP1];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP2, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP2];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP3, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP3];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PWP4, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP4];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Suppression, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Suppression];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLS, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLS];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.SLSPwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLSPwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBPwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.TBTime, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBTime];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.P4PwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.P4PwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1Level, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1Level];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2Level, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2Level];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3Level, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3Level];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4Level, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4Level];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP1PwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1PwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP2PwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2PwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP3PwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3PwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLP4PwrDev, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4PwrDev];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.ElemEnhanced, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.ElementaryEnhanced];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.BDS, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.BDS];
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.IIS, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.IIS];
		// AAInt is unboxed as int and shown as lowercase hexadecimal text. For example, 255
		// becomes "ff" and 4096 becomes "1000". The cell must hold a boxed int, or the cast
		// throws.
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.AAInt, rowIndex].Value = Convert.ToString((int)tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.AAInt], 16);
		tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, rowIndex].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Power];
		// Mode, Name and Frame are copied only when the Display row's mode text maps to
		// interrogation type 6 and the Tx interrogation grid exists, has rows and has a current
		// row. They come from columns 0, 1 and 2 of that current row.
		if (mytools.GetXPDRInterrogationType(tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Mode].ToString()) == 6 && tpgeXPDRTx.dgdInterrogation != null && tpgeXPDRTx.dgdInterrogation.Rows.Count > 0 && tpgeXPDRTx.dgdInterrogation.CurrentRow != null)
		{
			tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Mode, rowIndex].Value = tpgeXPDRTx.dgdInterrogation[0, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;
			tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, rowIndex].Value = tpgeXPDRTx.dgdInterrogation[1, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;
			tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Frame, rowIndex].Value = tpgeXPDRTx.dgdInterrogation[2, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;
		}
		tpgeXPDRSDXITable.LoadingPage = false;
	}

	/// <summary>
	/// Empties the main BlockTx table and adds one blank row, so the table holds exactly one row
	/// afterward. The test-mode handler's Select().Length check then finds a row on its next pass.
	/// </summary>
	private void CreateXPDRBlockTx()
	{
		tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx].Rows.Clear();
		DataRow dataRow = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx].NewRow();
		tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx].Rows.Add(dataRow);
	}

	private void SendXPDRSDXTxBlockBitmap()
	{
		// A block is sent only while a scenario is running and that scenario is the TX blocks
		// menu.
		if (IsScenarioRunning && scenarioRunning == eScenarioType.eTXBlocksMenu)
		{
			TxBlock_SendBlock();
		}
	}

	private void HandleEventSDXInterrTypeOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		// The Tag must split into at least three parts, and part 1 must parse as a 16-bit number;
		// otherwise indexing or Convert.ToInt16 throws. For example, "a,3,Mode" gives num 3 and
		// text "Mode" and passes the guard, while "a,-1,Mode" fails it.
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.Mode, true, null);
		}
		// Runs whether or not the guard passed, so the transponder page is updated from SDX even
		// while the SDX page is loading.
		UpdateXPDRFromSDX();
	}

	private void HandleEventSDXTestModeOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num < 0 || text.Length <= 0)
		{
			return;
		}
		// The generator path is sent to the DSP before the LoadingPage check, so it is sent during
		// page loads too. The return that follows skips every grid and refresh step.
		TTG7000_XPDRMode_GensPath(obj.SelectedIndex, sendtodsp: true);
		if (tpgeXPDRSDX.LoadingPage)
		{
			return;
		}
		int selectedIndex = obj.SelectedIndex;
		switch (selectedIndex)
		{
		// Modes 0 and 4 share the single-interrogation path; modes 1, 2 and 3 each fill their own
		// grid below.
		case 0:
		case 4:
			UpdateXPDRSDXFromXPDR();
			tpgeXPDRSDX.PopulateSingleInterr();
			break;
		case 1:
			// The double-interrogation grid is copied from the DBL page only when that page exists
			// and the mode was not set by an SDX command or no double-interrogation file is
			// loaded. Otherwise the schema is rebuilt only when the SDX DBLInterr table is empty,
			// an ITable import is in progress or the SDX-command flag is set.
			if (tpgeXPDRDBLInterr != null && (!tpgeXPDRSDX.DefineTestModeBySDXCmd || !tpgeXPDRSDX.LoadedDblInterrogationFile))
			{
				UpdateXPDRSDXFromXPDRDBLInterr();
				tpgeXPDRSDX.PopulateDBLInterrGrid();
			}
			else if (tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Select().Length <= 0 || tpgeXPDRSDX.ImportFromITable || tpgeXPDRSDX.DefineTestModeBySDXCmd)
			{
				tpgeXPDRSDX.SetDoubleInterrogationSchema();
			}
			break;
		case 3:
			// An existing BlockTx row is reused. If there is none, a default block is created on
			// the SDX page and a matching blank row is added to the main BlockTx table, so both
			// sides have data before the grid is populated.
			if (tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx].Select().Length > 0)
			{
				UpdateXPDRSDXFromXPDRBlockTx(bSelectedTXChange: false);
			}
			else
			{
				tpgeXPDRSDX.CreateBlockTx(100.0, true, 0, 0, true, 0);
				CreateXPDRBlockTx();
			}
			tpgeXPDRSDX.PopulateBlockTxGrid();
			break;
		case 2:
			// The interrogation table is created only when empty, so earlier edits survive
			// switching modes.
			if (tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select().Length <= 0)
			{
				tpgeXPDRSDX.CreateInterrTable();
			}
			tpgeXPDRSDX.PopulateInterrTableGrid();
			break;
		}
		// The refresh request is honoured only in these two menus, but actionEvent is reset to
		// NoRefresh afterward whatever the menu.
		if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0)
		{
			switch (tpgeXPDRSDX.actionEvent)
			{
			case eActionEvent.ForceRefresh:
				RefreshSplitCollectionButtonOptionsInPages(true);
				break;
			case eActionEvent.Refresh:
				AuthorizedRefreshPages = true;
				break;
			}
		}
		tpgeXPDRSDX.actionEvent = eActionEvent.NoRefresh;
		// Generator settings are sent for every mode. Power, PRF and the ITable-dependent steps
		// are skipped for mode 3.
		TTG7000_XPDR_GenSettings(obj.SelectedIndex);
		if (obj.SelectedIndex != 3)
		{
			tpgeXPDRSDX.SetInterferencePower(obj.SelectedIndex);
			tpgeXPDRSDX.SetInterferencePRF(obj.SelectedIndex);
			// Frequency, antenna and mode are pushed only when the ITable has entries, because
			// UpdateITable and XPDRSDX_SetMode work on those entries.
			if (tpgeXPDRSDX.ITable.Count > 0)
			{
				TTG7000_XPDRMode_GensFrequency();
				TTG7000_XPDRMode_SetDBGenAntenna();
				tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.Mode, true, null);
				XPDRSDX_SetMode(obj.SelectedIndex);
			}
		}
	}

	private void HandleEventSDXTriggerOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			// This handler writes no value. It only turns a pending actionEvent into a refresh
			// while the Measured Pulse Menu is current, then clears the request.
			if (collectionMenus[currentMenu].ToString().CompareTo("Measured Pulse Menu") == 0)
			{
				switch (tpgeXPDRSDX.actionEvent)
				{
				case eActionEvent.ForceRefresh:
					RefreshSplitCollectionButtonOptionsInPages(true);
					break;
				case eActionEvent.Refresh:
					AuthorizedRefreshPages = true;
					break;
				}
			}
			tpgeXPDRSDX.actionEvent = eActionEvent.NoRefresh;
		}
	}

	private void HandleEventSDXAAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit obj = (NumericEdit)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			// WriteValue pushes the control value into its bound data column. AcceptChanges then
			// commits it, so currentDataSet shows no pending change for the edit.
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXPortOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		// Unlike the numeric handlers, this one also requires the SelectedItem binding to be
		// active before writing through it.
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage && obj.DataBindings["SelectedItem"].IsBinding)
		{
			obj.DataBindings["SelectedItem"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXPulseCharOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
	}

	private void HandleEventSDXSPROnVisibleChanged(object sender, EventArgs e)
	{
		// No Tag is parsed here; visibility changes only consume the pending actionEvent while the
		// page is not loading.
		if (!tpgeXPDRSDX.LoadingPage)
		{
			if (collectionMenus[currentMenu].ToString().CompareTo("Measured Pulse Menu") == 0)
			{
				switch (tpgeXPDRSDX.actionEvent)
				{
				case eActionEvent.ForceRefresh:
					RefreshSplitCollectionButtonOptionsInPages(true);
					break;
				case eActionEvent.Refresh:
					AuthorizedRefreshPages = true;
					break;
				}
			}
			tpgeXPDRSDX.actionEvent = eActionEvent.NoRefresh;
		}
	}

	private void HandleEventSDXQuadOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox obj = (ComboBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage && obj.DataBindings["SelectedItem"].IsBinding)
		{
			obj.DataBindings["SelectedItem"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXTopBottomOnStateChanged(object sender, ActionEventArgs e)
	{
		Switch obj = (Switch)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXTriggerLevelOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		Slide obj = (Slide)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage && obj.DataBindings["Value"].IsBinding)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXWSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit obj = (NumericEdit)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXSPROnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit obj = (NumericEdit)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
		}
	}

	private void HandleEventSDXStartStopOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox obj = (CheckBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		// Any failed guard exits before any state changes, so a start/stop toggle during page load
		// does nothing.
		if (num < 0 || text.Length <= 0 || tpgeXPDRSDX.LoadingPage)
		{
			return;
		}
		ThruCollectionForEnablingSoftKeys();
		AuthorizedRefreshPages = true;
		// The bound value is written and committed before the scenario flags change. The checked
		// state is also stored in column 2 of row 0 of the versions table.
		obj.DataBindings["Checked"].WriteValue();
		currentDataSet.AcceptChanges();
		mainScreen.dataSetVersions.Tables[0].Rows[0][2] = obj.Checked;
		mainScreen.dataSetVersions.Tables[0].AcceptChanges();
		IsScenarioRunning = obj.Checked;
		// Checking the box marks the SDX scenario as running and selected. Unchecking returns
		// scenarioRunning to the plain menu but leaves scenarioTypeSelected unchanged.
		scenarioRunning = (IsScenarioRunning ? eScenarioType.eXPDRSDXMenu : eScenarioType.eMenu);
		if (IsScenarioRunning)
		{
			scenarioTypeSelected = eScenarioType.eXPDRSDXMenu;
		}
		FromUIToKernel.XPDR_Trigger_Setting(2);
		DoMakePowerPathEffect(Convert.ToByte(obj.Checked));
		if (obj.Checked)
		{
			// Start path: show the wait cursor, set the receiver switches, clear the receiver log,
			// reset the reply counters and begin sending data for the current test mode. The
			// cursor is then restored to Hand when touch controls are active, else Default.
			Cursor = Cursors.WaitCursor;
			XPDRRcvrInitializeSwitches(bSingleSwitch: true);
			Receiver_ClearLogFile();
			tpgeXPDRSDX.InitializeIntRplCnts();
			BeginSendXPDRDatatoDSP(tpgeXPDRSDX.cboTestMode.SelectedIndex);
			Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
			return;
		}
		// Stop path: reset the switches, empty the ITable and send 0 to the CW on/off setting.
		// Mode 3 also stops its stopwatch and the block transmission.
		XPDRRcvrInitializeSwitches(bSingleSwitch: false);
		tpgeXPDRSDX.ITable.Clear();
		FromUIToKernel.TransmitterSettings_SetXPDRInterCWOnOff(0);
		switch (tpgeXPDRSDX.cboTestMode.SelectedIndex)
		{
		case 3:
			swatchtxblock.Stop();
			FromUIToKernel.BlockTransmission_StopTx();
			break;
		case 2:
			break;
		}
		SetTransmissionEnable(obj.Checked);
		backXPDRTxMode.CancelAsync();
		tpgeXPDRSDX.EnableScopeMeasurement();
		// The background process is signalled only when the doBackProcessWaitOne flag is set.
		if (doBackProcessWaitOne)
		{
			doBackProcess.Set();
		}
	}

	private void HandleEventSDXCaptureOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox obj = (CheckBox)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		// This handler has no LoadingPage check, so it also runs during page loads. The capture
		// state always reaches the kernel and IsDataLogging, whether or not the checkbox is bound.
		if (num >= 0 && text.Length > 0)
		{
			IsDataLogging = obj.Checked;
			FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(obj.Checked));
			if (obj.DataBindings["Checked"].IsBinding)
			{
				obj.DataBindings["Checked"].WriteValue();
			}
			else
			{
				// Without an active binding, the checked state is written directly into the
				// Capture column of the SDX Display table's first row.
				tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.Capture] = obj.Checked;
			}
			currentDataSet.AcceptChanges();
		}
	}

	private void XPDRSDX_UpdatePulseSchema(eXPDRSDXEditableFields field, bool dobitmap)
	{
		// Only modes 0 and 4 are handled; for any other mode the method does nothing.
		switch (tpgeXPDRSDX.cboTestMode.SelectedIndex)
		{
		case 0:
		case 4:
		{
			int selectedIndex = tpgeXPDRSDX.cboInterrType.SelectedIndex;
			// Interrogation type 11 has two ITable entries for row 0, with Mode 0 and Mode 1, and
			// both are updated. Only the second call passes dobitmap, so the bitmap is built once
			// after both updates. FindIndex yields -1 if an entry is missing.
			if (selectedIndex == 11)
			{
				tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex((ISchema it) => it.RowIndex == 0 && it.Mode == 0), field, false, tpgeXPDRSDX.GetSingleInterrSchema(0, 0));
				tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex((ISchema it) => it.RowIndex == 0 && it.Mode == 1), field, dobitmap, tpgeXPDRSDX.GetSingleInterrSchema(0, 1));
			}
			else
			{
				tpgeXPDRSDX.UpdateITable(0, field, dobitmap, tpgeXPDRSDX.GetSingleInterrSchema());
			}
			break;
		}
		}
	}

	private void HandleEventSDXPRFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit obj = (NumericEdit)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
			// The pulse period is rebuilt only when the ITable has entries.
			if (tpgeXPDRSDX.ITable.Count > 0)
			{
				XPDRSDX_UpdatePulseSchema(eXPDRSDXEditableFields.Period, dobitmap: true);
			}
			// While the background transmit worker is busy, cwatch is restarted from zero on every
			// PRF change.
			if (backXPDRTxMode.IsBusy)
			{
				cwatch.Reset();
				cwatch.Start();
			}
		}
	}

	private void HandleEventSDXReplyOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		if (tpgeXPDRSDX != null)
		{
			// Double-clicking a reply cell acts like clicking the reply-fields button.
			HandleOnClickOnButtonOptionEvent(tpgeXPDRSDX.cmdReplyFields, new EventArgs());
		}
	}

	private void HandleEventSDXLoadOnTextChanged(object sender, EventArgs e)
	{
		Button obj = (Button)sender;
		try
		{
			// The handler acts only when the text contains "Loading". Resetting it to "Load"
			// raises TextChanged again, but "Load" does not contain "Loading", so the handler does
			// not loop.
			if (obj.Text.ToString().Contains("Loading"))
			{
				ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadXPDRSDX, ".CSV");
				obj.Text = "Load";
				// Column 34 of the current dataset's first row mirrors the button text and returns
				// to "Load" on success or on an exception.
				currentDataSet.Tables[0].Rows[0][34] = "Load";
			}
		}
		catch (Exception ex)
		{
			_ = ex.Message;
			obj.Text = "Load";
			currentDataSet.Tables[0].Rows[0][34] = "Load";
		}
	}

	private void HandleEventSDXSaveOnTextChanged(object sender, EventArgs e)
	{
		Button obj = (Button)sender;
		Cursor = Cursors.WaitCursor;
		try
		{
			// Works like the load handler, using "Saving"/"Save" and column 35. Here the wait
			// cursor is set for every text change and restored at the end.
			if (obj.Text.ToString().Contains("Saving"))
			{
				ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveXPDRSDX, ".CSV");
				obj.Text = "Save";
				currentDataSet.Tables[0].Rows[0][35] = "Save";
			}
		}
		catch (Exception ex)
		{
			_ = ex.Message;
			obj.Text = "Save";
			currentDataSet.Tables[0].Rows[0][35] = "Save";
		}
		Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
	}

	private void HandleEventSDXDefaultOnTextChanged(object sender, EventArgs e)
	{
		Button obj = (Button)sender;
		Cursor = Cursors.WaitCursor;
		try
		{
			// "Reset" does not contain "Resetting", so setting the text back at the end does not
			// re-trigger the reset.
			if (obj.Text.ToString().Contains("Resetting"))
			{
				tpgeXPDRSDX.ResetControls();
				// After the controls are reset, the grid for the active mode is rebuilt: double
				// interrogation for mode 1, or block transmission copied back to the transponder
				// page for mode 3.
				if (tpgeXPDRDBLInterr != null && tpgeXPDRSDX.cboTestMode.SelectedItem != null && tpgeXPDRSDX.cboTestMode.SelectedIndex == 1)
				{
					PopulateDBLInterrGrid();
				}
				if (tpgeXPDRSDX.cboTestMode.SelectedItem != null && tpgeXPDRSDX.cboTestMode.SelectedIndex == 3)
				{
					UpdateXPDRBlockTxFromXPDRSDX();
				}
				// With no selected item or a negative index, the generator settings are sent for
				// mode 0.
				TTG7000_XPDR_GenSettings((tpgeXPDRSDX.cboTestMode.SelectedItem != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0) ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
				if (tpgeTransponder != null)
				{
					// Path and mode are resent only when the transponder page exists. The path is
					// not sent to the DSP here.
					TTG7000_XPDRMode_GensPath((tpgeXPDRSDX != null) ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0, sendtodsp: false);
					TTG7000_XPDRMode((tpgeXPDRSDX != null) ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
				}
				if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
				{
					RefreshSplitCollectionButtonOptionsInPages(true);
				}
				if (tpgeXPDRSDX.ITable.Count > 0)
				{
					tpgeXPDRSDX.UpdateITable(0, eXPDRSDXEditableFields.Mode, true, null);
				}
				obj.Text = "Reset";
				// Column 19 of the current dataset's first row mirrors the Reset button text.
				currentDataSet.Tables[0].Rows[0][19] = "Reset";
			}
		}
		catch (Exception ex)
		{
			_ = ex.Message;
			obj.Text = "Reset";
			currentDataSet.Tables[0].Rows[0][19] = "Reset";
		}
		Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
	}

	private void HandleEventSDXInterferenceOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;
		string[] array = checkBox.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
			{
				switch (tpgeXPDRSDX.actionEvent)
				{
				case eActionEvent.ForceRefresh:
					RefreshSplitCollectionButtonOptionsInPages(true);
					break;
				case eActionEvent.Refresh:
					AuthorizedRefreshPages = true;
					break;
				}
			}
			tpgeXPDRSDX.actionEvent = eActionEvent.NoRefresh;
			if (tpgeXPDRSDX.ITable.Count > 0)
			{
				// When checked, ITable entry 0 is updated with the interference pulse schema. When
				// unchecked, the first entry whose Mode is 12 is updated with a null schema. If
				// there is no such entry, FindIndex returns -1, which is passed on as the index.
				tpgeXPDRSDX.UpdateITable(checkBox.Checked ? 0 : ((short)tpgeXPDRSDX.ITable.FindIndex((ISchema it) => it.Mode == 12)), eXPDRSDXEditableFields.Filter, true, checkBox.Checked ? tpgeXPDRSDX.GetInterPulseSchema() : null);
				XPDRSDX_SetInterferenceControl(checkBox.Checked);
			}
		}
	}

	private void HandleEventSDXSuppressionOutOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;
		string[] array = checkBox.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			if (collectionMenus[currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0)
			{
				switch (tpgeXPDRSDX.actionEvent)
				{
				case eActionEvent.ForceRefresh:
					RefreshSplitCollectionButtonOptionsInPages(true);
					break;
				case eActionEvent.Refresh:
					AuthorizedRefreshPages = true;
					break;
				}
			}
			tpgeXPDRSDX.actionEvent = eActionEvent.NoRefresh;
			if (tpgeXPDRSDX.ITable.Count > 0)
			{
				// The percentage is cast to ushort, which truncates toward zero; 37.8 is sent as
				// 37.
				SetTransmissionSuppressionOut(checkBox.Checked, (ushort)tpgeXPDRSDX.numSuppresionPerc.Value);
			}
		}
	}

	private void HandleEventSDXSuppresionPercOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit obj = (NumericEdit)sender;
		string[] array = obj.Tag.ToString().Split(',');
		int num = Convert.ToInt16(array[1]);
		string text = array[2];
		if (num >= 0 && text.Length > 0 && !tpgeXPDRSDX.LoadingPage)
		{
			obj.DataBindings["Value"].WriteValue();
			currentDataSet.AcceptChanges();
			if (tpgeXPDRSDX.ITable.Count > 0)
			{
				// The current Suppression Out checkbox state is sent with the new percentage, so
				// both settings always reach the transmitter together.
				SetTransmissionSuppressionOut(tpgeXPDRSDX.chkSuppressionOut.Checked, (ushort)obj.Value);
			}
		}
	}
}
