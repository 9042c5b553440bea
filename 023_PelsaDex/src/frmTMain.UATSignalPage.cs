/*
 * Handlers for the UAT signal page that copy a control's new value into two DataSets and then push
 * it to the signal setters. Each control's Tag is a comma-separated string whose first field picks
 * one of six signal slots (0 to 5). Slot n maps to row 0 of
 * uatSettingScreen.datasetTCASMenu.Tables[n+1] and row 0 of tpgeUAT.datasetUAT.Tables[n+2]. The
 * same column number is used in both tables for each setting: 1 modulation, 2 path, 3 power, 4
 * phase, 8 rise/fall. Every handler does nothing while uatSettingScreen.LoadingPage is true, so
 * filling the form does not echo values back.
 */
#region

using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Windows.Forms;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PelsaDex.Properties;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.Serialization.Json;
using System.Net.NetworkInformation;

#endregion

namespace PelsaDex
{
	public partial class frmTMain : Form
    {
		//Handling UAT Page Events
		#region UAT Page Event Handlers

		private void HandleEventUATSignalModulationOnStateChanged(object sender, ActionEventArgs e)
		{
			// The cast assumes this handler is attached only to Switch controls; any other sender
			// throws InvalidCastException.
			var toggleSwitch = (Switch)sender;
			// The Tag is split into slot, index and command, for example "2,0,MOD". A Tag with
			// fewer than three fields makes the indexing below throw IndexOutOfRangeException.
			string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
			// Convert.ToInt16 throws FormatException on a non-numeric field. A negative index
			// turns the whole handler into a no-op through the guard below.
			int index = Convert.ToInt16(stateMent[1]);
			string command = stateMent[2];
			// Stays 0 if the slot falls into the default case, and that 0 is what
			// SetSignalModulation then receives.
			double _defaultValue = 0;
			double _newValue = 0;


			//Only process when index and command are valid
			//Also check LoadingPage flag, this avoid Form preparation before web services are completed
			if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
			{
				// A bound control pushes its own value through the binding. Only an unbound
				// control has its value written by hand into column 1 of its slot's menu table.
				if (toggleSwitch.DataBindings["Value"].IsBinding)
					toggleSwitch.DataBindings["Value"].WriteValue();
				else
					switch (Convert.ToByte(stateMent[0]))
					{
						// Slot n writes Tables[n+1]; table 0 is not used by these handlers. A slot
						// above 5 touches no table, and a slot outside 0..255 makes Convert.ToByte
						// throw OverflowException.
						case 0:
							uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][1] = toggleSwitch.Value;
							break;
						case 1:
							uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][1] = toggleSwitch.Value;
							break;
						case 2:
							uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][1] = toggleSwitch.Value;
							break;
						case 3:
							uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][1] = toggleSwitch.Value;
							break;
						case 4:
							uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][1] = toggleSwitch.Value;
							break;
						case 5:
							uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][1] = toggleSwitch.Value;
							break;
						default:
							break;
					}
				// Runs for bound and unbound controls alike. It commits the menu table and mirrors
				// the value into the matching datasetUAT table, which is one index higher again
				// (slot 2 gives menu Tables[3] and UAT Tables[4]).
				switch (Convert.ToByte(stateMent[0]))
				{
					case 0:
						uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[2].Rows[0][1] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        // The slot's power (column 3) is read back as the default. If the cell is
                        // "-35.5", the default is -35.5. If the cell is DBNull, its text is empty,
                        // TryParse fails and the default becomes -20.
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					case 1:
						uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][1] = toggleSwitch.Value;
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					case 2:
						uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][1] = toggleSwitch.Value;
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					case 3:
						uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][1] = toggleSwitch.Value;
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					case 4:
						uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][1] = toggleSwitch.Value;
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					case 5:
						uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][1] = toggleSwitch.Value;
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        _defaultValue = double.TryParse(uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][3].ToString(), out _newValue) ? _newValue : -20;
						break;
					default:
						break;
				}

				#region Update Windows and Linux Databases
				// The third argument is true only when the change came from a mouse click, not
				// from keyboard or programmatic changes.
				SetSignalModulation(Convert.ToByte(stateMent[0]), toggleSwitch.Value, (e.Action == NationalInstruments.UI.Action.MouseClick), _defaultValue);
				#endregion
			}
		}

		/// <summary>
		/// Handles path combo boxes in the same way as modulation, but on column 2. For 5000-type
		/// transmitters it also copies the chosen path onto the paired slot.
		/// </summary>
		private void HandleEventUATSignalPathOnSelectedIndexChanged(object sender, EventArgs e)
		{
			var toggleSwitch = (ComboBox)sender;
			string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
			int index = Convert.ToInt16(stateMent[1]);
			string command = stateMent[2];

            //Only process when index and command are valid
            //Also check LoadingPage flag, this avoid Form preparation before web services are completed
            if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                // An unbound combo box writes the item text into column 2 and commits the menu
                // table. In the bound branch no AcceptChanges is done on the menu table here.
                if (toggleSwitch.DataBindings["SelectedItem"].IsBinding)
                    toggleSwitch.DataBindings["SelectedItem"].WriteValue();
                else
                    switch (Convert.ToByte(stateMent[0]))
                    {
                        // Same slot-to-table mapping as the other handlers, Tables[slot+1].
                        case 0:
                            uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                            break;
                        case 1:
                            uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                            break;
                        case 2:
                            uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                            break;
                        case 3:
                            uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                            break;
                        case 4:
                            uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                            break;
                        case 5:
                            uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                            uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                            break;
                        default:
                            break;
                    }
				#region Update Windows and Linux Databases

				#region Updating user transaction file Columns 3
				// UpdatingPath is false on a first-hand change. If writing the partner row
				// re-enters this handler, for example through a bound partner combo box, the
				// nested call sees true and skips the setter and the mirroring, so the pair does
				// not bounce back and forth.
				if (!uatSettingScreen.UpdatingPath)
				{
                    // The path value sent to the setter comes from mytools.GetPath using the
                    // transmitter release and the selected index, not from the item text.
                    SetSignalPath(Convert.ToByte(stateMent[0]), mytools.GetPath(TxReleaseNumber, toggleSwitch.SelectedIndex));

					// Set only after the setter call and cleared right after the mirroring block,
					// so the flag covers only the partner writes.
					uatSettingScreen.UpdatingPath = true; //Flag to know who is changing firts
					//Synchronize The Port of TX and RX
					if (mytools.Is5000(TxReleaseNumber))
					{
						// Slots are paired 0 with 1, 2 with 3 and 4 with 5. For example, slot 2
						// writes its item text into Tables[4], which is slot 3's row, and slot 3
						// writes into Tables[3], which is slot 2's row.
						switch (Convert.ToByte(stateMent[0]))
						{
							case 0:
								uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
								break;
							case 1:
								uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
								break;
							case 2:
								uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
								break;
							case 3:
								uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
								break;
							case 4:
								uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
								break;
							case 5:
								uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
								uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
								break;
							default:
								break;
						}
					}
					// If a write above throws, the flag stays true and later path changes skip the
					// setter until it is reset.
					uatSettingScreen.UpdatingPath = false;
				}
				#endregion

                // Runs even for the nested call that skipped the setter, so each combo box still
                // records its own text in its datasetUAT row.
                switch (Convert.ToByte(stateMent[0]))
                {
                    case 0:
                        tpgeUAT.datasetUAT.Tables[2].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        break;
                    case 1:
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        break;
                    case 2:
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        break;
                    case 3:
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        break;
                    case 4:
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        break;
                    case 5:
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][2] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        break;
                    default:
                        break;
                }
				#endregion
			}
		}

		/// <summary>
		/// Handles power edits in the same two-step way, on column 3. That is the same column the
		/// modulation handler reads its fallback default from.
		/// </summary>
		private void HandleEventUATSignalPowerOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
		{
			var toggleSwitch = (NumericEdit)sender;
			string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
			int index = Convert.ToInt16(stateMent[1]);
			string command = stateMent[2];

			//Only process when index and command are valid
			//Also check LoadingPage flag, this avoid Form preparation before web services are completed
			if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
			{
				// An unbound control's value goes into the menu table now, but it is only
				// committed in the switch below.
				if (toggleSwitch.DataBindings["Value"].IsBinding)
					toggleSwitch.DataBindings["Value"].WriteValue();
				else
					switch (Convert.ToByte(stateMent[0]))
					{
						case 0:
							uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][3] = toggleSwitch.Value;
							break;
						case 1:
							uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][3] = toggleSwitch.Value;
							break;
						case 2:
							uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][3] = toggleSwitch.Value;
							break;
						case 3:
							uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][3] = toggleSwitch.Value;
							break;
						case 4:
							uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][3] = toggleSwitch.Value;
							break;
						case 5:
							uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][3] = toggleSwitch.Value;
							break;
						default:
							break;
					}
				// Commits the menu row and copies the value into datasetUAT Tables[slot+2]. A slot
				// above 5 updates neither dataset but still reaches SetSignalPower.
				switch (Convert.ToByte(stateMent[0]))
				{
					case 0:
						uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[2].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
						break;
					case 1:
						uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[3].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
						break;
					case 2:
						uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[4].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
						break;
					case 3:
						uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[5].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
						break;
					case 4:
						uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[6].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
						break;
					case 5:
						uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[7].Rows[0][3] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
						break;
					default:
						break;
				}

				// The power is passed on as the control's double value, unchanged.
				SetSignalPower(Convert.ToByte(stateMent[0]), toggleSwitch.Value);
			}
		}

		/// <summary>
		/// Handles phase edits on column 4, following the same flow as power.
		/// </summary>
		private void HandleEventUATSignalPhaseOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
		{
			var toggleSwitch = (NumericEdit)sender;
			string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
			int index = Convert.ToInt16(stateMent[1]);
			string command = stateMent[2];

			//Only process when index and command are valid
			//Also check LoadingPage flag, this avoid Form preparation before web services are completed
			if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
			{
				if (toggleSwitch.DataBindings["Value"].IsBinding)
					toggleSwitch.DataBindings["Value"].WriteValue();
				else
					switch (Convert.ToByte(stateMent[0]))
					{
						case 0:
							uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][4] = toggleSwitch.Value;
							break;
						case 1:
							uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][4] = toggleSwitch.Value;
							break;
						case 2:
							uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][4] = toggleSwitch.Value;
							break;
						case 3:
							uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][4] = toggleSwitch.Value;
							break;
						case 4:
							uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][4] = toggleSwitch.Value;
							break;
						case 5:
							uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][4] = toggleSwitch.Value;
							break;
						default:
							break;
					}

				switch (Convert.ToByte(stateMent[0]))
				{
					case 0:
						uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[2].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
						break;
					case 1:
						uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[3].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
						break;
					case 2:
						uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[4].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
						break;
					case 3:
						uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[5].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
						break;
					case 4:
						uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[6].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
						break;
					case 5:
						uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
						tpgeUAT.datasetUAT.Tables[7].Rows[0][4] = toggleSwitch.Value;
						tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
						break;
					default:
						break;
				}

				// The cast to ushort drops any fraction, so 45.7 reaches the setter as 45 while
				// both datasets keep 45.7.
				SetSignalPhase(Convert.ToByte(stateMent[0]), (ushort)toggleSwitch.Value);
			}
		}

		/// <summary>
		/// Handles a rise/fall switch. It only writes and commits the bound value; it updates no
		/// datasetUAT table and calls no setter.
		/// </summary>
		private void HandleEventUATSignalRiseFallOnStateChanged(object sender, ActionEventArgs e)
		{
			var toggleSwitch = (Switch)sender;
			string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
			int index = Convert.ToInt16(stateMent[1]);
			string command = stateMent[2];

			//Only process when index and command are valid
			//Also check LoadingPage flag, this avoid Form preparation before web services are completed
			if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
			{
				// Unlike the other handlers there is no IsBinding check, so the control is
				// expected to have a "Value" binding.
				toggleSwitch.DataBindings["Value"].WriteValue();

				#region Update Windows and Linux Databases

				// Commits every table of the menu DataSet, not just this slot's table.
				uatSettingScreen.datasetTCASMenu.AcceptChanges();
				#endregion
			}
		}

        /// <summary>
        /// Handles rise/fall combo boxes on column 8 and sends the selected position to
        /// SetSignalRiseFall.
        /// </summary>
        private void HandleEventUATSignalRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            var toggleSwitch = (ComboBox)sender;
            string[] stateMent = toggleSwitch.Tag.ToString().Split(',');
            int index = Convert.ToInt16(stateMent[1]);
            string command = stateMent[2];

            //Only process when index and command are valid
            //Also check LoadingPage flag, this avoid Form preparation before web services are completed
            if (index >= 0 && command.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (toggleSwitch.DataBindings["SelectedItem"].IsBinding)
                    toggleSwitch.DataBindings["SelectedItem"].WriteValue();
                else
                    switch (Convert.ToByte(stateMent[0]))
                    {
                        case 0:
                            // The item text is stored in the tables, while the setter below
                            // receives the index of the item.
                            uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        case 1:
                            uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        case 2:
                            uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        case 3:
                            uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        case 4:
                            uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        case 5:
                            uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                            break;
                        default:
                            break;
                    }
                // Commits the menu row and mirrors the text into datasetUAT Tables[slot+2], as in
                // the other handlers.
                switch (Convert.ToByte(stateMent[0]))
                {
                    case 0:
                        uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[2].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        break;
                    case 1:
                        uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        break;
                    case 2:
                        uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        break;
                    case 3:
                        uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        break;
                    case 4:
                        uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        break;
                    case 5:
                        uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][8] = toggleSwitch.SelectedItem.ToString();
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        break;
                    default:
                        break;
                }
                // The selected index is cast to byte, so the setter gets position 0, 1, 2 and so
                // on. An index of -1 (no selection) never gets here, because the
                // SelectedItem.ToString() calls above throw first when nothing is selected.
                SetSignalRiseFall(Convert.ToByte(stateMent[0]), (byte)toggleSwitch.SelectedIndex);
            }


        }
        #endregion
    }	
}
