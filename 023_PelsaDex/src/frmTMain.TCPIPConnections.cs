/*
 * Handles the traffic-generator connection controls of the main form: option-dialog edits, connect
 * and disconnect requests, socket binding, the saved connection list, and a full transmitter
 * set-up driven from the UAT tables. Button handlers act only when the button text holds a keyword
 * such as "Connecting" or "Loading". They run the action through FromUIToKernel or the connection
 * list, write a different text back and copy it into currentDataSet. Field handlers parse the
 * control Tag, push the bound value into currentDataSet and commit it; connection-list field
 * handlers also copy the value into the current grid row. TTG7000_UATMode refreshes the
 * traffic-generator mode row between a disable and an enable, then sends per-signal settings from
 * UAT tables 2 to 7 and global settings from table 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using DorbeVan;
using AlvaLor;
using TPGEUtilities;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using TextBox = System.Windows.Forms.TextBox;

namespace PelsaDex
{
	/// <summary>
	///     The main form class definition of the TPGE Application
	/// </summary>
	public partial class frmTMain : Form
	{
#region Variable Declaration

		/// <summary>
		/// UpdateTGModeFromIPDialog and the disconnect handler skip their work on this screen while
		/// it is null, but loading and saving the connection list expect it to be set.
		/// </summary>
		public TPGEATGMode tcasATGMode;
		/// <summary>
		/// Source of the address, port, protocol and MTG values; the connect, bind and MTG handlers
		/// and UpdateTGModeFromIPDialog read it without a null test, so it must exist before they
		/// run.
		/// </summary>
		public TPGEIPDialog tcasIPDialog;
		/// <summary>
		/// Holds datasetUAT: table 1 row 0 carries global settings, and tables 2 to 7 carry one
		/// transmitter signal each, all read by TTG7000_UATMode.
		/// </summary>
		public TPGEUAT tpgeUAT;
		/// <summary>
		/// Owns the connection grid dgdConnections and its load, save, add and remove; the TGC
		/// field handlers write into its current row.
		/// </summary>
		public TPGETGConnections tpgeTGConnections;
		/// <summary>
		/// Request flag read by InitializeUATProcessor; TTG7000_UATMode clears it on entry, so one
		/// request runs the set-up at most once.
		/// </summary>
		private bool DoTTG7000UATMode;

		/// <summary>
		/// Built once from the startup folder when the form is constructed; the bind handler writes
		/// the SocketOptions/Bind entry into this file.
		/// </summary>
		public string TTG7000TGSettingsFile = System.Windows.Forms.Application.StartupPath + "\\Settings\\TTGTGSettings.config";

#endregion

#region TCPIP OptionDialog

		/// <summary>
		/// Copies the IP dialog's row into the traffic-generator mode row with a fixed column
		/// remap, for example dialog column 0 to mode column 9 and dialog column 12 to mode column
		/// 25; nothing happens while tcasATGMode is null.
		/// </summary>
		private void UpdateTGModeFromIPDialog()
		{
			if (tcasATGMode != null)
			{
				Cursor = Cursors.WaitCursor;
				var newrow = tcasATGMode.dataSetTGMode.Tables[0].Rows[0];

				// BeginEdit defers RowChanged until EndEdit, so listeners see the nine copied
				// fields as a single change instead of nine partial ones.
				newrow.BeginEdit();
				newrow[9] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][0];
				newrow[3] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][1];
				newrow[7] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][2];
				newrow[25] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][12];
				newrow[26] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][13];
				newrow[4] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][3];
				newrow[8] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][4];
				newrow[21] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][8];
				newrow[23] = tcasIPDialog.dataSetIPDialog.Tables[0].Rows[0][10];
				newrow.EndEdit();
				// Restores the hand cursor when touch controls are active, otherwise the default
				// cursor; the same rule ends each wait-cursor block in this file.
				Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// Starts a connection only when the text equals "Connecting" exactly, since CompareTo
		/// returns 0 only for equal strings.
		/// </summary>
		private void HandleEventTGConnectOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			try
			{
				if (stb.Text.ToString().CompareTo("Connecting") == 0)
				{
					SetTARAStandByProgressBar("Connect to TG ...", true, true);
					tcasIPDialog!.SetTGDSAttributes();
					// The port values are cast from the NumericEdit doubles to ushort, and the
					// protocol switch value is converted with Convert.ToByte.
					FromUIToKernel.Instrument_ABTGConnection(tcasIPDialog.txtTGIP.Text.Trim(), (ushort)tcasIPDialog.numTGPort.Value,
					                                         tcasIPDialog.txtTTGIP.Text.Trim(),
					                                         (ushort)tcasIPDialog.numTTGPort.Value,
					                                         Convert.ToByte(tcasIPDialog.swhProtocolType.Value));
					// "Connecting ..." raises TextChanged again but no longer equals "Connecting",
					// so the connection is not requested twice; column 5 of currentDataSet mirrors
					// the button text.
					stb.Text = @"Connecting ...";
					currentDataSet.Tables[0].Rows[0][5] = @"Connecting ...";
				}
			}
			catch (Exception error)
			{
				// Any failure, including one thrown by the kernel call, puts the button and its
				// dataset cell back to the idle "Connect" text; the exception is otherwise
				// ignored.
				error.Message.ToString();
				stb.Text = @"Connect";
				currentDataSet.Tables[0].Rows[0][5] = @"Connect";
			}
		}

		/// <summary>
		/// Follows the connect handler's pattern for the exact text "Disconnecting", with column 6
		/// of currentDataSet as its mirror cell.
		/// </summary>
		private void HandleEventTGDisconnectOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			try
			{
				if (stb.Text.ToString().CompareTo("Disconnecting") == 0)
				{
					// The disconnect is requested before the status display is zeroed, so if this
					// call throws, the status stays as it was and the button returns to
					// "Disconnect".
					FromUIToKernel.Instrument_ABTGDisconnect(true);
					if (tcasATGMode != null)
					{
						tcasATGMode.numConnectionStatus.Value = 0.0;
					}

					stb.Text = @"Disconnecting ...";
					currentDataSet.Tables[0].Rows[0][6] = @"Disconnecting ...";
				}
			}
			catch (Exception error)
			{
				error.Message.ToString();
				stb.Text = @"Disconnect";
				currentDataSet.Tables[0].Rows[0][6] = @"Disconnect";
			}
		}

		/// <summary>
		/// Field-handler pattern: the Tag needs at least three comma-separated parts, with part 1
		/// an Int16 index and part 2 a name. For example, "x,4,TGPort" gives index 4 and name
		/// TGPort. Fewer parts, or an index that is not a number or lies outside the Int16 range,
		/// make the handler throw, since nothing here catches.
		/// </summary>
		private void HandleEventTGPortOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs? e)
		{
			var nem = (NumericEdit)sender;
			string[] strIDVariableName = nem.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			// WriteValue pushes the control's value into its data source, and AcceptChanges
			// commits it so currentDataSet holds no pending edits; a negative index or an empty
			// name skips both steps.
			if (index >= 0 && variablename.Length > 0 && nem.DataBindings["Value"]!.IsBinding)
			{
				nem.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same flow as the port handler, but for a TextBox bound on Text instead of Value.
		/// </summary>
		private void HandleEventTGIPOnTextChanged(object sender, EventArgs e)
		{
			var txb = (TextBox)sender;
			string[] strIDVariableName = txb.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && txb.DataBindings["Text"]!.IsBinding)
			{
				txb.DataBindings["Text"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same Tag check and Text-binding commit as the IP handler.
		/// </summary>
		private void HandleEventTGDSNameOnTextChanged(object sender, EventArgs e)
		{
			var txb = (TextBox)sender;
			string[] strIDVariableName = txb.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && txb.DataBindings["Text"]!.IsBinding)
			{
				txb.DataBindings["Text"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same Tag check and Text-binding commit as the IP handler.
		/// </summary>
		private void HandleEventTGDSAttributesOnTextChanged(object sender, EventArgs e)
		{
			var txb = (TextBox)sender;
			string[] strIDVariableName = txb.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && txb.DataBindings["Text"]!.IsBinding)
			{
				txb.DataBindings["Text"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same flow as HandleEventTGPortOnAfterChangeValue, applied to the TTG port control.
		/// </summary>
		private void HandleEventTTGPortOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs? e)
		{
			var nem = (NumericEdit)sender;
			string[] strIDVariableName = nem.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && nem.DataBindings["Value"]!.IsBinding)
			{
				nem.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Once the Tag checks pass, the state is saved to the settings file as "True" or "False"
		/// and sent to the kernel as 1 or 0, even when the box has no active Checked binding.
		/// </summary>
		private void HandleEventTGBindOnCheckedChanged(object sender, EventArgs e)
		{
			var chk = (CheckBox)sender;
			string[] strIDVariableName = chk.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0)
			{
				if (chk.DataBindings["Checked"]!.IsBinding)
				{
					chk.DataBindings["Checked"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				ApplicationConfig.SetConfigValueFromPathName(TTG7000TGSettingsFile, "SocketOptions", "Bind",
				                                             chk.Checked.ToString());
				FromUIToKernel.Instrument_ABTGBind(Convert.ToByte(chk.Checked));
			}
		}

		/// <summary>
		/// Asks whether to keep the current bind state. With the box checked, Yes keeps it checked
		/// and No clears it; with the box unchecked, Yes keeps it clear and No checks it.
		/// </summary>
		private void HandleEventTGBindOnClick(object sendr, EventArgs e)
		{
			var tmpstr = "";
			if (tcasIPDialog.chkBind.Checked)
			{
				tmpstr = "Socket bound to a specific local endpoint (" + tcasIPDialog.txtTTGIP.Text + "," +
				         tcasIPDialog.numTTGPort.Value.ToString() + ").\nWould you like maintain it bound?";
			}
			else
			{
				tmpstr = "Socket not bound to a specific local endpoint (" + tcasIPDialog.txtTTGIP.Text + "," +
				         tcasIPDialog.numTTGPort.Value.ToString() + ").\nWould you like maintain it not bound?";
			}

			var dres = MessageBox.Show(tmpstr, "Socket Options", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// The box is read again after the modal dialog closes, so this branch matches the
			// message that was shown; setting Checked to a new value raises CheckedChanged on the
			// box.
			if (tcasIPDialog.chkBind.Checked)
			{
				tcasIPDialog.chkBind.Checked = dres == DialogResult.Yes;
			}
			else
			{
				tcasIPDialog.chkBind.Checked = dres == DialogResult.No;
			}
		}

		/// <summary>
		/// Sends all four MTG values in one call: this control supplies the counter ID and the
		/// other three come from the dialog. Each double is truncated to int, so 3.7 becomes 3.
		/// </summary>
		private void HandleEventMTGCounterIDOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs? e)
		{
			var nem = (NumericEdit)sender;
			string[] strIDVariableName = nem.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0)
			{
				if (nem.DataBindings["Value"]!.IsBinding)
				{
					nem.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				FromUIToKernel.MelriTixTrafficGenerator_SetMTGCounterMTGPARAM((int)nem.Value,
				                                                            (int)tcasIPDialog.numMTGCOUNTERLen
				                                                             .Value,
				                                                            (int)tcasIPDialog.numMTGPATRAM1Id
				                                                             .Value,
				                                                            (int)tcasIPDialog.numMTGPARAM1Len.Value);
			}
		}

		/// <summary>
		/// Same as the counter-ID handler, except this control supplies the third argument and the
		/// counter ID is read from the dialog.
		/// </summary>
		private void HandleEventMTGPATRAM1IdOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs? e)
		{
			var nem = (NumericEdit)sender;
			string[] strIDVariableName = nem.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0)
			{
				if (nem.DataBindings["Value"]!.IsBinding)
				{
					nem.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				FromUIToKernel.MelriTixTrafficGenerator_SetMTGCounterMTGPARAM((int)tcasIPDialog.numMTGCounterID.Value,
				                                                            (int)tcasIPDialog.numMTGCOUNTERLen
				                                                             .Value, (int)nem.Value,
				                                                            (int)tcasIPDialog.numMTGPARAM1Len.Value);
			}
		}

#endregion

#region TCPIP Connection 200 (5500 Ctrl) screen

		/// <summary>
		/// The file becomes the connection-list path only when PopulateConnectionsTable accepts it;
		/// otherwise the previous path stays and an error box is shown.
		/// </summary>
		public void DoLoadTGCList(string filename)
		{
			if (tpgeTGConnections.PopulateConnectionsTable(filename, null))
			{
				tcasATGMode.ConnectionListPathName = filename;
			}
			else
			{
				MessageBox.Show(@"Invalid file.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The path is recorded after SaveConnections returns, so an exception from the save leaves
		/// the old path in place.
		/// </summary>
		public void DoSaveTGCList(string filename)
		{
			tpgeTGConnections.SaveConnections(filename);
			tcasATGMode.ConnectionListPathName = filename;
		}

		/// <summary>
		/// Acts on any text containing "Loading", then sets "Load", which does not contain it, so
		/// the TextChanged raised by that assignment does nothing.
		/// </summary>
		private void HandleEventTGCLoadOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			try
			{
				if (stb.Text.ToString().Contains(@"Loading"))
				{
					// The text is reset only after the file viewer call returns.
					ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadTGCList, ".xml");
					stb.Text = @"Load";
					currentDataSet.Tables[0].Rows[0][6] = @"Load";
				}
			}
			catch (Exception error)
			{
				error.Message.ToString();
				stb.Text = @"Load";
				currentDataSet.Tables[0].Rows[0][6] = @"Load";
			}
		}

		private void HandleEventTGCSaveOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			// The wait cursor covers the whole handler, including the file viewer, and is restored
			// after the try/catch on both the success path and the failure path.
			Cursor = Cursors.WaitCursor;
			try
			{
				if (stb.Text.ToString().Contains(@"Saving"))
				{
					ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveTGCList, ".xml");
					stb.Text = @"Save";
					currentDataSet.Tables[0].Rows[0][7] = @"Save";
				}
			}
			catch (Exception error)
			{
				error.Message.ToString();
				stb.Text = @"Save";
				currentDataSet.Tables[0].Rows[0][7] = @"Save";
			}

			Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// Adds a row, then refreshes soft-key enabling; column 0 of currentDataSet mirrors this
		/// button's text.
		/// </summary>
		private void HandleEventTGCAddOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			try
			{
				if (stb.Text.ToString().Contains(@"Adding"))
				{
					Cursor = Cursors.WaitCursor;
					tpgeTGConnections.AddNewConnection();
					ThruCollectionForEnablingSoftKeys();
					Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
					stb.Text = @"Add";
					currentDataSet.Tables[0].Rows[0][0] = @"Add";
				}
			}
			catch (Exception error)
			{
				error.Message.ToString();
				stb.Text = @"Add";
				currentDataSet.Tables[0].Rows[0][0] = @"Add";
				Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		private void HandleEventTGCRemoveOnTextChanged(object sender, EventArgs e)
		{
			var stb = (Button)sender;
			try
			{
				if (stb.Text.ToString().Contains(@"Removing"))
				{
					// The current row index is read before the prompt; with no current row, this
					// line throws and the catch resets the button.
					int rowIndex = tpgeTGConnections.dgdConnections.CurrentRow.Index;
					DialogResult conf;
					const string message = @"Are you sure want to remove the connection selected?";
					conf = MessageBox.Show(message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (conf == DialogResult.Yes)
					{
						tpgeTGConnections.dgdConnections.Rows.RemoveAt(rowIndex);
						stb.Text = @"Remove";
						currentDataSet.Tables[0].Rows[0][1] = @"Remove";
						// At one row or fewer, the edit controls are disabled and the soft keys
						// refreshed; for example, removing from a two-row grid leaves one row and
						// disables them.
						if (tpgeTGConnections.dgdConnections.Rows.Count <= 1)
						{
							tpgeTGConnections.SetEnableControls(false);
							ThruCollectionForEnablingSoftKeys();
						}
					}
					else
					{
						// Declining leaves the grid untouched and only resets the text.
						stb.Text = @"Remove";
						currentDataSet.Tables[0].Rows[0][1] = @"Remove";
					}
				}
			}
			catch (Exception error)
			{
				error.Message.ToString();
				stb.Text = @"Remove";
				currentDataSet.Tables[0].Rows[0][1] = @"Remove";
			}
		}

		/// <summary>
		/// Writes the name into grid column 0 of the current row, skipping the write while
		/// ChangingRow is set or no row is current, then commits the binding if it is active.
		/// </summary>
		private void HandleEventTGCDSNameOnTextChanged(object sender, EventArgs e)
		{
			var txb = (TextBox)sender;
			string[] strIDVariableName = txb.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && !tpgeTGConnections.ChangingRow &&
			    tpgeTGConnections.dgdConnections.CurrentRow != null)
			{
				tpgeTGConnections.dgdConnections[0, tpgeTGConnections.dgdConnections.CurrentRow.Index].Value =
					txb.Text.ToString();
				if (txb.DataBindings["Text"]!.IsBinding)
				{
					txb.DataBindings["Text"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Same guard as the name handler, writing the address into grid column 1.
		/// </summary>
		private void HandleEventTGCIPOnTextChanged(object sender, EventArgs e)
		{
			var txb = (TextBox)sender;
			string[] strIDVariableName = txb.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && !tpgeTGConnections.ChangingRow &&
			    tpgeTGConnections.dgdConnections.CurrentRow != null)
			{
				tpgeTGConnections.dgdConnections[1, tpgeTGConnections.dgdConnections.CurrentRow.Index].Value =
					txb.Text.ToString();
				if (txb.DataBindings["Text"]!.IsBinding)
				{
					txb.DataBindings["Text"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Writes Checked into grid column 3, then commits the binding without the IsBinding test
		/// the other handlers use, so this box must have a Checked binding.
		/// </summary>
		private void HandleEventDefaultOnCheckedChanged(object sender, EventArgs e)
		{
			var chk = (CheckBox)sender;
			string[] strIDVariableName = chk.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && !tpgeTGConnections.ChangingRow &&
			    tpgeTGConnections.dgdConnections.CurrentRow != null)
			{
				tpgeTGConnections.dgdConnections[3, tpgeTGConnections.dgdConnections.CurrentRow.Index].Value =
					chk.Checked;
				chk.DataBindings["Checked"]!.WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same guard as the other TGC handlers, writing the port into grid column 2 of the current
		/// row.
		/// </summary>
		private void HandleEventTGCPortOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs? e)
		{
			var nem = (NumericEdit)sender;
			string[] strIDVariableName = nem.Tag.ToString().Split(',');
			int index = Convert.ToInt16(strIDVariableName[1]);
			string variablename = strIDVariableName[2];

			if (index >= 0 && variablename.Length > 0 && !tpgeTGConnections.ChangingRow &&
			    tpgeTGConnections.dgdConnections.CurrentRow != null)
			{
				// The port is cast to ushort, so the full range of valid port numbers is
				// kept.
				tpgeTGConnections.dgdConnections[2, tpgeTGConnections.dgdConnections.CurrentRow.Index].Value =
					(ushort)nem.Value;
				if (nem.DataBindings["Value"]!.IsBinding)
				{
					nem.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}

		private void HandleEventConnectionsGridOnRowEnter(object? sender, DataGridViewCellEventArgs? e)
		{
			var dgd = (DataGridView)sender!;
		}
#endregion

		/// <summary>
		/// Runs the full UAT transmitter set-up. It refreshes the traffic-generator mode while the
		/// generator is disabled, then sends per-signal and global settings from datasetUAT. Signal
		/// i (0 to 5) reads row 0 of table i + 2, and table 1 row 0 holds the global values. Most
		/// kernel calls are followed by ElapsedTime(10) to space them apart.
		/// </summary>
		public void TTG7000_UATMode()
		{
			// Cleared first, so the request flag is consumed even if a later step throws.
			DoTTG7000UATMode = false;

			myContainer.SetITStampCorrection(1152);
			// The mode row is updated between the disable and the enable, so the generator starts
			// again with the IP dialog's current values.
			FromUIToKernel.TrafficGenerator_Enable(false);
			mytools.ElapsedTime(10);

			UpdateTGModeFromIPDialog();
			FromUIToKernel.TrafficGenerator_Enable(true);
			mytools.ElapsedTime(10);

			// Starts with 255 in the first byte, the same value the check below treats as "send
			// nothing".
			byte[] vctAttQuarterRes = {255, 0};
			bool bAtt;
			ushort advPhase;

			const ushort TP0 = 0;
			const ushort TP2 = 2;
			const ushort TP4 = 4;
			const byte RS = 1;
			const byte DF0 = 0;
			const byte DF1 = 1;
			const byte DF2 = 2;
			const byte DF3 = 3;
			const byte DF4 = 4;
			const byte DF5 = 5;
			double P0 = 0;
			double P1 = 0;
			double P2 = 0;
			double P3 = 0;
			double P4 = 0;
			double P5 = 0;

			// Column 9 is the on/off flag: when true, column 0 is passed as the value and 1 as the
			// state, and when false, 0 and 0 are passed. Convert.ToBoolean throws on DBNull, so
			// each flag cell needs a value.
			SetSignalOnOff(0,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[2].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[2].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[2].Rows[0][9]) ? (byte)1 : (byte)0);
			SetSignalOnOff(1,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[3].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[3].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[3].Rows[0][9]) ? (byte)1 : (byte)0);
			SetSignalOnOff(2,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[4].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[4].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[4].Rows[0][9]) ? (byte)1 : (byte)0);
			SetSignalOnOff(3,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[5].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[5].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[5].Rows[0][9]) ? (byte)1 : (byte)0);
			SetSignalOnOff(4,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[6].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[6].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[6].Rows[0][9]) ? (byte)1 : (byte)0);
			SetSignalOnOff(5,
			               Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[7].Rows[0][9])
				               ? Convert.ToDouble(tpgeUAT.datasetUAT.Tables[7].Rows[0][0])
				               : 0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[7].Rows[0][9]) ? (byte)1 : (byte)0);

			// Column 2 of each signal table is turned into a path by mytools.GetPath, using
			// TxReleaseNumber.
			SetSignalPath(0, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString()!));
			SetSignalPath(1, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString()!));
			SetSignalPath(2, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString()!));
			SetSignalPath(3, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString()!));
			SetSignalPath(4, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString()!));
			SetSignalPath(5, mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString()!));

			// Without Ready25 support on the selected processor, each signal gets its own power;
			// otherwise a single quarter-resolution attenuation vector replaces the six power
			// calls.
			if (!Ready25ByEProcessor[(int)WhichEProcessor])
			{
				// Power from column 3 falls back to -20.0 when the text does not parse;
				// Double.TryParse uses the current culture, so "-12.5" fails where a comma is the
				// decimal separator.
				SetSignalPower(DF0,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][3].ToString(), out P0)
					               ? P0
					               : -20.0);
				SetSignalPower(DF1,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][3].ToString(), out P1)
					               ? P1
					               : -20.0);
				SetSignalPower(DF2,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][3].ToString(), out P2)
					               ? P2
					               : -20.0);
				SetSignalPower(DF3,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][3].ToString(), out P3)
					               ? P3
					               : -20.0);
				SetSignalPower(DF4,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][3].ToString(), out P4)
					               ? P4
					               : -20.0);
				SetSignalPower(DF5,
				               Double.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][3].ToString(), out P5)
					               ? P5
					               : -20.0);
			}
			else
			{
				vctAttQuarterRes = SetAttQuarterResolution(RS);
				// The vector is sent only when SetAttQuarterResolution returns a first byte other
				// than 255.
				if (vctAttQuarterRes[0] != 255)
				{
					FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(vctAttQuarterRes);
					mytools.ElapsedTime(10);
				}
			}

			// Signals 1, 3 and 5 get modulation only outside SendAndReceive mode or from release 7
			// on. For example, SendAndReceive with release 6 sets signals 0, 2 and 4 only, while
			// release 7 sets all six.
			SetSignalModulation(DF0, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[2].Rows[0][1]), false);
			if (PowerMode != eScenarioMode.SendAndReceive || TxReleaseNumber >= 7)
			{
				SetSignalModulation(DF1, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[3].Rows[0][1]), false);
			}

			SetSignalModulation(DF2, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[4].Rows[0][1]), false);
			if (PowerMode != eScenarioMode.SendAndReceive || TxReleaseNumber >= 7)
			{
				SetSignalModulation(DF3, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[5].Rows[0][1]), false);
			}

			SetSignalModulation(DF4, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[6].Rows[0][1]), false);
			if (PowerMode != eScenarioMode.SendAndReceive || TxReleaseNumber >= 7)
			{
				SetSignalModulation(DF5, Convert.ToBoolean(tpgeUAT.datasetUAT.Tables[7].Rows[0][1]), false);
			}

			// Phase from column 4 becomes 0 when the text does not parse as ushort, such as "-5"
			// or "70000"; each TryParse overwrites advPhase.
			SetSignalPhase(DF0,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			SetSignalPhase(DF1,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			SetSignalPhase(DF2,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			SetSignalPhase(DF3,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			SetSignalPhase(DF4,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			SetSignalPhase(DF5,
			               ushort.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][4].ToString(), out advPhase)
				               ? advPhase
				               : (ushort)0);
			// Rise and fall from column 8 are set only for signals 0, 2 and 4.
			SetSignalRiseFall(TP0, mytools.GetRiseFall(tpgeUAT.datasetUAT.Tables[2].Rows[0][8].ToString()!));
			SetSignalRiseFall(TP2, mytools.GetRiseFall(tpgeUAT.datasetUAT.Tables[4].Rows[0][8].ToString()!));
			SetSignalRiseFall(TP4, mytools.GetRiseFall(tpgeUAT.datasetUAT.Tables[6].Rows[0][8].ToString()!));
			// Column 6 of each signal table is sent as that signal's external modulation byte,
			// with a pause after each call.
			FromUIToKernel.TransmitterSettings_TxExtMod(0, Convert.ToByte(tpgeUAT.datasetUAT.Tables[2].Rows[0][6]));
			mytools.ElapsedTime(10);
			FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(tpgeUAT.datasetUAT.Tables[3].Rows[0][6]));
			mytools.ElapsedTime(10);
			FromUIToKernel.TransmitterSettings_TxExtMod(2, Convert.ToByte(tpgeUAT.datasetUAT.Tables[4].Rows[0][6]));
			mytools.ElapsedTime(10);
			FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(tpgeUAT.datasetUAT.Tables[5].Rows[0][6]));
			mytools.ElapsedTime(10);
			FromUIToKernel.TransmitterSettings_TxExtMod(4, Convert.ToByte(tpgeUAT.datasetUAT.Tables[6].Rows[0][6]));
			mytools.ElapsedTime(10);
			FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(tpgeUAT.datasetUAT.Tables[7].Rows[0][6]));
			mytools.ElapsedTime(10);

			// Suppression is on only when table 1 column 2 parses as true: "True" enables it,
			// while empty or unparseable text disables it.
			SetTransmissionSuppressionOut(
			                              bool.TryParse(tpgeUAT.datasetUAT.Tables[1].Rows[0][2].ToString(), out bAtt) &&
			                              bAtt, 100);
			mytools.ElapsedTime(10);
			// Phase noise from table 1 column 6, the receiver path from column 0 and the pulse
			// width from column 7 complete the set-up; column 7 must parse as Int16.
			FromUIToKernel.TransmitterSettings_PhaseNoise(Convert.ToByte(tpgeUAT.datasetUAT.Tables[1].Rows[0][6]));
			mytools.ElapsedTime(10);

			FromUIToKernel.SystemSettings_ReceiverPath(mytools
			                                           .GetReceiverPath(tpgeUAT.datasetUAT.Tables[1].Rows[0][0]
				                                                            .ToString()!));
			mytools.ElapsedTime(10);
			FromUIToKernel.SystemSettings_PulseWidth(mytools
			                                         .GetWidthMode(
			                                                       Convert.ToInt16(tpgeUAT.datasetUAT.Tables[1].Rows[0][7]
				                                                                       .ToString())));
			mytools.ElapsedTime(10);
		}

#region TTG7000UATMode Setting Values Functions

		/// <summary>
		/// Always refreshes the UAT version field first, then runs the set-up only when a request
		/// is pending and no scenario is running; while a scenario runs, the request stays pending.
		/// </summary>
		private void InitializeUATProcessor()
		{
			UpdateUATMainFromInitialSetup();

			if (DoTTG7000UATMode && !IsScenarioRunning)
			{
				TTG7000_UATMode();
			}
		}

		/// <summary>
		/// Copies the version value from mainScreen's table 1 into column 5 of the UAT global row,
		/// inside a BeginEdit/EndEdit pair.
		/// </summary>
		private void UpdateUATMainFromInitialSetup()
		{
			DataRow newrow = tpgeUAT.datasetUAT.Tables[1].Rows[0];
			newrow.BeginEdit();
			newrow[5] = mainScreen.dataSetVersions.Tables[1].Rows[0][0];
			newrow.EndEdit();
		}

#endregion
	}
}
