/*
 * Provides a settings panel for an interrogation source: mode, PRF, power, antenna and enable,
 * plus a Mode S interrogation grid that shows the selected mask name, the frame in hex and a
 * six-digit hex address. The controls are bound to row 0 of the Display table in dataset1030. The
 * Visible and Enable tables mirror the visibility and enabled state of the BDS, IIS, enhanced and
 * interrogation controls. After construction, InitializeControls sets the power range, loads masks
 * through the container and seeds the grid. Later control changes rebuild the frame through
 * GetFrameMessage and then raise the matching public event, and most handlers do nothing at all
 * unless that event has a subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TPGEUtilities;
using DorbeVan;
using NationalInstruments.UI;

namespace AlvaLor
{
	public class TPGEMR1030 : UserControl
	{
		/// <summary>
		/// Set true by AddFrameMessage and cboMode_SelectedIndexChanged while they change controls
		/// from code, and cleared again at their end.
		/// </summary>
		public bool LoadingPage;
		/// <summary>
		/// Records whether the last mode or mask selection differed from the value stored in
		/// Display (Changed) or matched it (NoAction). It is set before the event is raised, so a
		/// subscriber can read it.
		/// </summary>
		public eActionEvent actionEvent;

		private System.ComponentModel.IContainer components;
		private Label lbldbm;
		public NationalInstruments.UI.WindowsForms.NumericEdit numPRF;
		private Label lblPRF;
		public NationalInstruments.UI.WindowsForms.NumericEdit numPower;
		private Label lblPower;
		public ComboBox cboMode;
		private Label lblInterrType;
		private GroupBox grpInterrogation;
		public DataGridView dgdInterrogation;
		private DataGridViewTextBoxColumn Mode;
		private DataGridViewTextBoxColumn NameFrame;
		private DataGridViewTextBoxColumn Frame;
		private DataGridViewTextBoxColumn AAInt;
		public CheckBox chkElemEnha;
		public NationalInstruments.UI.WindowsForms.NumericEdit numAAInt;
		public ComboBox cboMasks;
		public NationalInstruments.UI.WindowsForms.NumericEdit numIIS;
		public NationalInstruments.UI.WindowsForms.NumericEdit numBDS;
		/// <summary>
		/// Holds five tables used by index: 0 Display (the settings row bound to the controls), 1
		/// Defaults, 2 Masks, 3 Visible, 4 Enable. The code addresses tables and columns by
		/// position, so their order must not change.
		/// </summary>
		public System.Data.DataSet dataset1030;
		private System.Data.DataTable Display;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn28;
		private System.Data.DataColumn dataColumn239;
		private System.Data.DataColumn dataColumn240;
		private System.Data.DataColumn dataColumn241;
		private System.Data.DataColumn dataColumn326;
		private System.Data.DataColumn dataColumn327;
		private System.Data.DataColumn dataColumn336;
		private System.Data.DataColumn dataColumn337;
		private System.Data.DataTable Defaults;
		private System.Data.DataColumn dataColumn29;
		private System.Data.DataColumn dataColumn30;
		private System.Data.DataColumn dataColumn49;
		private System.Data.DataColumn dataColumn50;
		private System.Data.DataColumn dataColumn51;
		private System.Data.DataColumn dataColumn52;
		private System.Data.DataColumn dataColumn53;
		private System.Data.DataTable Masks;
		private System.Data.DataColumn dataColumn232;
		private System.Data.DataColumn dataColumn233;
		private System.Data.DataColumn dataColumn234;
		private System.Data.DataColumn dataColumn235;
		private System.Data.DataColumn dataColumn236;
		private System.Data.DataColumn dataColumn237;
		private System.Data.DataColumn dataColumn238;
		/// <summary>
		/// Named "Visible"; its four bool columns mirror the visibility of numBDS, chkElemEnha,
		/// numIIS and the interrogation group, in that order.
		/// </summary>
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn338;
		private System.Data.DataColumn dataColumn339;
		private System.Data.DataColumn dataColumn341;
		private System.Data.DataColumn dataColumn3;
		/// <summary>
		/// Named "Enable"; its one column mirrors whether numBDS is enabled.
		/// </summary>
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private Label lblAntennaTop;
		private Label lblAntennaBottom;
		private Label lblAntenna;
		private NationalInstruments.UI.WindowsForms.Switch swhAntenna;
		private System.Data.DataColumn dataColumn7;
		private CheckBox chkEnable;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;

		private TPGEUtility myTools = new TPGEUtility();

		/// <summary>
		/// The antenna binding is added after InitializeComponent and read at once, so the switch
		/// takes the value stored in Display. myContainer stays null until the last line of the
		/// constructor.
		/// </summary>
		public TPGEMR1030(TPGEContainer mc)
		{
			InitializeComponent();
			swhAntenna.DataBindings.Add(new Binding("Value", dataset1030, "Display.Antenna", true));
			swhAntenna.DataBindings["Value"].ReadValue();
			myContainer = mc;
		}

		/// <summary>
		/// With quarterresolution, the power step and precision come from myTools, and the range
		/// comes from row 3 of the 7000 or 5000 range table, chosen by release number. Otherwise
		/// the range is minpwr..maxpwr. Either way, the limits go into Display columns 18
		/// (PowerMin) and 19 (PowerMax). Display needs a row 0 here.
		/// </summary>
		public void InitializeControls(byte txreleasenumber, bool quarterresolution, short minpwr, short maxpwr)
		{
			if (quarterresolution)
			{
				numPower.CoercionInterval = myTools.PowerResolutionDotOne;
				numPower.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
				numPower.Range = myTools.Is7000(txreleasenumber) ? new Range(Convert.ToDouble(myTools.TTG7000PwrRanges[0][3, 0]), Convert.ToDouble(myTools.TTG7000PwrRanges[0][3, 1])) : new Range(Convert.ToDouble(myTools.TTG5000PwrRanges[0][3, 0]), Convert.ToDouble(myTools.TTG5000PwrRanges[0][3, 1]));
				dataset1030.Tables[0].Rows[0][20] = myTools.PowerPrecisionDotOne;
				dataset1030.Tables[0].Rows[0][21] = myTools.PowerResolutionDotOne;
				dataset1030.Tables[0].Rows[0][18] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] : myTools.TTG5000PwrRanges[0][3, 0];
				dataset1030.Tables[0].Rows[0][19] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] : myTools.TTG5000PwrRanges[0][3, 1];
			}
			else
			{
				numPower.Range = new Range(minpwr, maxpwr);
				dataset1030.Tables[0].Rows[0][19] = maxpwr;
				dataset1030.Tables[0].Rows[0][18] = minpwr;
			}
			// Masks is cleared before the container refills it for mode codes 8 and 11, so a
			// repeated call does not stack duplicate mask rows.
			dataset1030.Tables[2].Rows.Clear();
			myContainer.GetCollectionMaskByMode(false, new byte[2] { 8, 11 }, dataset1030, dataset1030.Tables[2].TableName, "");
			AddFrameMessage();
		}

		/// <summary>
		/// Needs a selected mask, because the Masks row is read by that index before the grid-row
		/// check. The container's encoding frame replaces that mask's Pattern and Frame. The
		/// checkbox, BDS and IIS are then set from the new frame, and the grid frame is rebuilt
		/// from it with newmask true.
		/// </summary>
		public void UpdateCurrentMessageFromDetails(bool setdi)
		{
			int masktype = Convert.ToInt16(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][0].ToString());
			System.Collections.ArrayList cardinfo = myContainer.GetEncodingFrame(masktype);
			if (dgdInterrogation.CurrentRow != null)
			{
				dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][2] = cardinfo[0];
				dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][3] = cardinfo[1];
				byte datalen = Convert.ToByte(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][4].ToString());
				string frame = myTools.GetBinFormat(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][3].ToString(), datalen);
				bool elemenha = false;
				byte bds = 0;
				byte iis = 0;
				myTools.GetEnhancedInfo(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][3].ToString(), ref elemenha, ref bds, ref iis);
				chkElemEnha.Checked = elemenha;
				if (chkElemEnha.Checked)
				{
					numBDS.Value = bds;
					numIIS.Value = iis;
				}
				else
				{
					// When the frame is not enhanced, IIS is the four bits at positions 16–19 of
					// the binary frame; for example, "0101" there gives 5.
					numIIS.Value = Convert.ToInt16(frame.Substring(16, 4), 2);
				}
				dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, chkElemEnha.Checked, true));
			}
		}
		/// <summary>
		/// Returns the MaskName of every Masks row in table order. That order matches the combo's
		/// indices, which other methods use to index back into Masks.
		/// </summary>
		public System.Collections.ArrayList GetCollectionMaskName()
		{
			System.Collections.ArrayList collectionmask = new System.Collections.ArrayList();

			for (int yy = 0; yy < dataset1030.Tables[2].Rows.Count; yy++)
			{
				collectionmask.Add(dataset1030.Tables[2].Rows[yy][1]);
			}

			return collectionmask;
		}
		/// <summary>
		/// Returns a binary string, or an empty one when no mask is selected. The base frame is the
		/// grid's current hex frame, unless newmask is true or the grid is empty; in those cases
		/// the mask's stored Frame is used. The mask's Length sets the bit count.
		/// </summary>
		public string GetFrameMessage(uint xprdaddress, uint iis, byte bds, bool setdi, bool newmask)
		{
			ushort[] encode = new ushort[14];
			uint actaddress = 0;
			byte accode = 0;
			byte bds1 = 0;
			byte bds2 = 0;
			byte rl = 0;
			short writebds = 0;
			string frame = "";

			if (cboMasks.SelectedIndex >= 0)
			{
				byte type = Convert.ToByte(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][5].ToString());
				byte datalen = Convert.ToByte(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][4].ToString());

				if ((dgdInterrogation.Rows.Count > 0) && (!newmask))
				{
					frame = myTools.GetBinFormat(dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value.ToString(), datalen);
				}
				else
				{
					frame = myTools.GetBinFormat(dataset1030.Tables[2].Rows[cboMasks.SelectedIndex][3].ToString(), datalen);
				}

				// The first five bits give the format number, which decides whether the BDS and
				// IIS fields are written and whether their controls are shown.
				string downformat = frame.Substring(0, 5);
				switch (Convert.ToInt16(downformat, 2))
				{
					// For formats 4, 5, 20 and 21, bits 8–12 get accode and bits 16–31 get IIS in
					// the top four bits followed by the low BDS nibble. Bits 13–15 get 111 only
					// when setdi is true. Example: bds 0x17 and iis 3 give accode 0x11 (10001) and
					// writebds 0x3700. A BDS of 0 leaves both accode and the nibble at 0.
					case 4:
					case 5:
					case 20:
					case 21:
						if (bds == 0)
						{
							accode = 0;
						}
						else
						{
							bds1 = (byte)(bds & 0xf);
							bds2 = (byte)(bds >> 4);
							accode = (byte)(bds2 + 0x10);
						}
						rl = 7;
						writebds = (short)((ushort)iis << 12 | bds1 << 8);
						frame = frame.Remove(8, 5).Insert(8, Convert.ToString(accode, 2).PadLeft(5, '0'));
						if (setdi == true)
						{
							frame = frame.Remove(13, 3).Insert(13, Convert.ToString(rl, 2).PadLeft(3, '0'));
						}
						frame = frame.Remove(16, 16).Insert(16, Convert.ToString(writebds, 2).PadLeft(16, '0'));
						break;
				}

				// frame is passed by reference, so the string returned is whatever Encoding_ByMode
				// leaves in it once the address has been applied.
				myTools.Encoding_ByMode(type, datalen, xprdaddress, xprdaddress, ref frame, ref encode, ref actaddress);

				// Changing these controls' visibility fires their VisibleChanged handlers, which
				// copy the state into the Visible table. Each call therefore changes the UI as
				// well as returning a frame.
				switch (Convert.ToInt16(downformat, 2))
				{
					case 4:
					case 5:
					case 20:
					case 21:
						chkElemEnha.Visible = true;
						numBDS.Visible = true;
						numIIS.Visible = true;
						break;
					default:
						chkElemEnha.Visible = false;
						numBDS.Visible = false;
						numIIS.Visible = false;
						break;
				}
			}
			return frame;
		}
		/// <summary>
		/// If the mask combo is already filled, this only rereads the bound MaskName. Otherwise it
		/// fills the combo from Masks, selects the first entry and writes it back to Display. A
		/// grid row is added only when the grid is empty, so repeat calls keep the existing row.
		/// </summary>
		public void AddFrameMessage()
		{
			LoadingPage = true;
			if (cboMasks.Items.Count > 0)
			{
				cboMasks.DataBindings["SelectedItem"].ReadValue();
			}
			else
			{
				cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
				if (cboMasks.Items.Count > 0)
				{
					// Setting SelectedIndex raises cboMasks_SelectedIndexChanged before the
					// explicit write on the next line.
					cboMasks.SelectedIndex = 0;
					cboMasks.DataBindings["SelectedItem"].WriteValue();
				}
			}

			if (dgdInterrogation.Rows.Count <= 0)
			{
				uint parsedInt = 0u;
				// AAInt from Display falls back to 1 when it does not parse. The address cell is
				// six uppercase hex digits: 1 gives "000001" and 0xABC gives "000ABC". Column 0 is
				// the hidden Mode column.
				uint aa = uint.TryParse(dataset1030.Tables[0].Rows[0][9].ToString(), out parsedInt) ? parsedInt : 1u;
				string[] item = new string[dgdInterrogation.Columns.Count];
				item[0] = "Mode S Interrogation";
				if (cboMasks.SelectedItem != null)
				{
					item[1] = cboMasks.SelectedItem.ToString();
				}
				item[3] = Convert.ToString(aa, 16).ToUpper().PadLeft(6, '0');
				item[2] = myTools.GetHexFormat(GetFrameMessage(aa, (uint)numIIS.Value, (byte)numBDS.Value, false, true));
				dgdInterrogation.Rows.Add(item);
				dgdInterrogation.ClearSelection();
			}
			LoadingPage = false;
		}

		/// <summary>
		/// Rebuilds the current row's frame from Display's stored AAInt (9), IIS (14), BDS (5) and
		/// ElemEnhanced (13) rather than from the controls. It falls back to 1, 0, 0 and false when
		/// a value does not parse. newmask false makes it start from the grid's own frame.
		/// </summary>
		public void RefreshFrameMessage()
		{
			if ((dgdInterrogation.CurrentRow != null) && (cboMasks.SelectedItem != null))
			{
				uint parsedInt = 1;
				byte parsedByte = 0;
				bool parsedBool = false;
				dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage(uint.TryParse(dataset1030.Tables[0].Rows[0][9].ToString(), out parsedInt) ? parsedInt : 1, uint.TryParse(dataset1030.Tables[0].Rows[0][14].ToString(), out parsedInt) ? parsedInt : 0, byte.TryParse(dataset1030.Tables[0].Rows[0][5].ToString(), out parsedByte) ? parsedByte : (byte)0, bool.TryParse(dataset1030.Tables[0].Rows[0][13].ToString(), out parsedBool) ? parsedBool : false, false));
			}
		}

		/// <summary>
		/// When the selection differs from Display's Mode, it is written back and the whole
		/// dataset's changes are accepted. Only index 6 ("Mode S") shows the interrogation group;
		/// indices 0–5 hide it, and no selection leaves it as it was. The event is raised last,
		/// after LoadingPage is cleared.
		/// </summary>
		private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (EventMR1030ModeOnSelectedIndexChanged != null)
			{
				LoadingPage = true;
				if (dataset1030.Tables[0].Rows[0][7].ToString().CompareTo(cboMode.SelectedItem.ToString()) != 0)
				{
					actionEvent = eActionEvent.Changed;
					cboMode.DataBindings["SelectedItem"].WriteValue();
					dataset1030.AcceptChanges();
				}
				else
				{
					actionEvent = eActionEvent.NoAction;
				}

				switch (cboMode.SelectedIndex)
				{
					case 0:
					case 1:
					case 2:
					case 3:
					case 4:
					case 5:
						grpInterrogation.Visible = false;
						break;
					case 6:
						grpInterrogation.Visible = true;
						break;
				}
				LoadingPage = false;

				EventMR1030ModeOnSelectedIndexChanged(sender, e);
			}
		}

		private void numPRF_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (EventMR1030PRFOnAfterChangeValue != null)
			{
				EventMR1030PRFOnAfterChangeValue(sender, e);
			}
		}

		private void numPower_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (EventMR1030PowerOnAfterChangeValue != null)
			{
				EventMR1030PowerOnAfterChangeValue(sender, e);
			}
		}

		/// <summary>
		/// Mirrors the group's visibility into column 3 (Interrogation) of the Visible table, which
		/// must already have a row 0.
		/// </summary>
		private void grpInterrogation_VisibleChanged(object sender, EventArgs e)
		{
			dataset1030.Tables[3].Rows[0][3] = grpInterrogation.Visible;
		}

		/// <summary>
		/// Uses the same compare-and-write logic as the mode handler, against MaskName. The current
		/// row then gets the new name, a frame built from the new mask's stored frame (newmask
		/// true) and the address from numAAInt.
		/// </summary>
		private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (EventMR1030MasksOnSelectedIndexChanged != null)
			{
				if (dataset1030.Tables[0].Rows[0][8].ToString().CompareTo(cboMasks.SelectedItem.ToString()) != 0)
				{
					actionEvent = eActionEvent.Changed;
					cboMasks.DataBindings["SelectedItem"].WriteValue();
					dataset1030.AcceptChanges();
				}
				else
				{
					actionEvent = eActionEvent.NoAction;
				}

				if ((dgdInterrogation.CurrentRow != null) && (cboMasks.SelectedItem != null))
				{
					dgdInterrogation[1, dgdInterrogation.CurrentRow.Index].Value = cboMasks.SelectedItem.ToString();
					dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, chkElemEnha.Checked, true));
					dgdInterrogation[3, dgdInterrogation.CurrentRow.Index].Value = Convert.ToString((int)numAAInt.Value, 16).ToUpper().PadLeft(6, '0');
				}
				EventMR1030MasksOnSelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Rebuilds the frame from the row's current frame with setdi false, so bits 13–15 are left
		/// as they are, then refreshes the hex address cell.
		/// </summary>
		private void numAAInt_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (EventMR1030AAIntOnAfterChangeValue != null)
			{
				if ((dgdInterrogation.CurrentRow != null) && (cboMasks.SelectedItem != null))
				{
					dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, false, false));
					dgdInterrogation[3, dgdInterrogation.CurrentRow.Index].Value = Convert.ToString((int)numAAInt.Value, 16).ToUpper().PadLeft(6, '0');
				}
				EventMR1030AAIntOnAfterChangeValue(sender, e);
			}
		}

		private void numBDS_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (EventMR1030BDSOnAfterChangeValue != null)
			{
				// The frame is rebuilt only when a current grid row exists.
				if (dgdInterrogation.CurrentRow != null)
				{
					dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, false, false));
				}
				EventMR1030BDSOnAfterChangeValue(sender, e);
			}
		}

		private void numBDS_VisibleChanged(object sender, EventArgs e)
		{
			dataset1030.Tables[3].Rows[0][0] = numBDS.Visible;
		}

		/// <summary>
		/// Works like the BDS handler: the new IIS is written into bits 16–19 of the row's current
		/// frame, when its format carries that field.
		/// </summary>
		private void numIIS_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			if (EventMR1030IISOnAfterChangeValue != null)
			{
				if (dgdInterrogation.CurrentRow != null)
				{
					dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, false, false));
				}
				EventMR1030IISOnAfterChangeValue(sender, e);
			}
		}

		private void numIIS_VisibleChanged(object sender, EventArgs e)
		{
			dataset1030.Tables[3].Rows[0][2] = numIIS.Visible;
		}

		/// <summary>
		/// numBDS is enabled or disabled before the rebuild. When that state changes to disabled,
		/// numBDS_EnabledChanged zeroes BDS, so unchecking builds the frame with BDS 0. Checking
		/// also passes setdi true, which writes 111 to bits 13–15.
		/// </summary>
		private void chkElemEnha_CheckedChanged(object sender, EventArgs e)
		{
			if (EventMR1030ElemEnhaOnCheckedChanged != null)
			{
				numBDS.Enabled = chkElemEnha.Checked;
				if (dgdInterrogation.CurrentRow != null)
				{
					dgdInterrogation[2, dgdInterrogation.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAInt.Value, (uint)numIIS.Value, (byte)numBDS.Value, chkElemEnha.Checked, false));
				}
				EventMR1030ElemEnhaOnCheckedChanged(sender, e);
			}
		}

		private void chkElemEnha_VisibleChanged(object sender, EventArgs e)
		{
			dataset1030.Tables[3].Rows[0][1] = chkElemEnha.Visible;
		}

		/// <summary>
		/// Copies the enabled state into the Enable table and resets BDS to 0 each time the control
		/// is turned off.
		/// </summary>
		private void numBDS_EnabledChanged(object sender, EventArgs e)
		{
			dataset1030.Tables[4].Rows[0][0] = numBDS.Enabled;
			if (numBDS.Enabled == false)
			{
				numBDS.Value = 0;
			}
		}

		/// <summary>
		/// Only changes in the Frame (2) and Address (3) columns are passed on; name changes in
		/// column 1 are not.
		/// </summary>
		private void dgdInterrogation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (EventMR1030InterrogationOnCellValueChanged != null)
			{
				if ((e.ColumnIndex == 2) || (e.ColumnIndex == 3))
				{
					EventMR1030InterrogationOnCellValueChanged(sender, e);
				}
			}
		}

		private void swhAntenna_StateChanged(object sender, ActionEventArgs e)
		{
			if (EventMR1030AntennaOnStateChanged != null)
			{
				EventMR1030AntennaOnStateChanged(sender, e);
			}
		}

		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (EventMR1030EnableOnCheckedChanged != null)
			{
				EventMR1030EnableOnCheckedChanged(sender, e);
			}
		}

		/// <summary>
		/// Marks every key press as handled, so typed characters cannot change the combo's text. In
		/// the wiring shown, only cboMode uses it.
		/// </summary>
		private void cbo_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Assigned by the constructor. It supplies the mask list in InitializeControls and the
		/// encoding frames in UpdateCurrentMessageFromDetails.
		/// </summary>
		private TPGEContainer myContainer;

		#region "Determination des evenements specifiques aux controles Forward, Scan, Ramp et 1030"

		/// <summary>
		/// Each event is raised only from its control's handler, after that handler's own updates
		/// to the dataset and grid.
		/// </summary>
		public event cboMR1030Mode_OnSelectedIndexChanged EventMR1030ModeOnSelectedIndexChanged;

		public event numMR1030PRF_OnAfterChangeValue EventMR1030PRFOnAfterChangeValue;

		public event numMR1030Power_OnAfterChangeValue EventMR1030PowerOnAfterChangeValue;

		public event cboMR1030Masks_OnSelectedIndexChanged EventMR1030MasksOnSelectedIndexChanged;

		public event numMR1030AAInt_OnAfterChangeValue EventMR1030AAIntOnAfterChangeValue;

		public event numMR1030BDS_OnAfterChangeValue EventMR1030BDSOnAfterChangeValue;

		public event numMR1030IIS_OnAfterChangeValue EventMR1030IISOnAfterChangeValue;

		public event chkMR1030ElemEnha_OnCheckedChanged EventMR1030ElemEnhaOnCheckedChanged;

		public event dgdMR1030Interrogation_OnCellValueChanged EventMR1030InterrogationOnCellValueChanged;

		public event swhMR1030Antenna_OnStateChanged EventMR1030AntennaOnStateChanged;

		public event chkMR1030Enable_OnCheckedChanged EventMR1030EnableOnCheckedChanged;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and the dataset. Display's column order fixes the indices used
		/// above: 5 BDS, 7 Mode, 8 MaskName, 9 AAInt, 13 ElemEnhanced, 14 IIS, and 18–21 PowerMin,
		/// PowerMax, PowerPrecision and PowerStep. Masks columns run MaskID, MaskName, Pattern,
		/// Frame, Length, Type, AC.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			lbldbm = new Label();
			numPRF = new NationalInstruments.UI.WindowsForms.NumericEdit();
			dataset1030 = new System.Data.DataSet();
			Display = new System.Data.DataTable();
			dataColumn1 = new System.Data.DataColumn();
			dataColumn2 = new System.Data.DataColumn();
			dataColumn21 = new System.Data.DataColumn();
			dataColumn22 = new System.Data.DataColumn();
			dataColumn23 = new System.Data.DataColumn();
			dataColumn24 = new System.Data.DataColumn();
			dataColumn25 = new System.Data.DataColumn();
			dataColumn28 = new System.Data.DataColumn();
			dataColumn239 = new System.Data.DataColumn();
			dataColumn240 = new System.Data.DataColumn();
			dataColumn241 = new System.Data.DataColumn();
			dataColumn326 = new System.Data.DataColumn();
			dataColumn327 = new System.Data.DataColumn();
			dataColumn336 = new System.Data.DataColumn();
			dataColumn337 = new System.Data.DataColumn();
			dataColumn5 = new System.Data.DataColumn();
			dataColumn6 = new System.Data.DataColumn();
			dataColumn7 = new System.Data.DataColumn();
			dataColumn8 = new System.Data.DataColumn();
			dataColumn9 = new System.Data.DataColumn();
			dataColumn10 = new System.Data.DataColumn();
			dataColumn11 = new System.Data.DataColumn();
			Defaults = new System.Data.DataTable();
			dataColumn29 = new System.Data.DataColumn();
			dataColumn30 = new System.Data.DataColumn();
			dataColumn49 = new System.Data.DataColumn();
			dataColumn50 = new System.Data.DataColumn();
			dataColumn51 = new System.Data.DataColumn();
			dataColumn52 = new System.Data.DataColumn();
			dataColumn53 = new System.Data.DataColumn();
			Masks = new System.Data.DataTable();
			dataColumn232 = new System.Data.DataColumn();
			dataColumn233 = new System.Data.DataColumn();
			dataColumn234 = new System.Data.DataColumn();
			dataColumn235 = new System.Data.DataColumn();
			dataColumn236 = new System.Data.DataColumn();
			dataColumn237 = new System.Data.DataColumn();
			dataColumn238 = new System.Data.DataColumn();
			dataTable1 = new System.Data.DataTable();
			dataColumn338 = new System.Data.DataColumn();
			dataColumn339 = new System.Data.DataColumn();
			dataColumn341 = new System.Data.DataColumn();
			dataColumn3 = new System.Data.DataColumn();
			dataTable2 = new System.Data.DataTable();
			dataColumn4 = new System.Data.DataColumn();
			lblPRF = new Label();
			numPower = new NationalInstruments.UI.WindowsForms.NumericEdit();
			lblPower = new Label();
			cboMode = new ComboBox();
			lblInterrType = new Label();
			grpInterrogation = new GroupBox();
			dgdInterrogation = new DataGridView();
			Mode = new DataGridViewTextBoxColumn();
			NameFrame = new DataGridViewTextBoxColumn();
			Frame = new DataGridViewTextBoxColumn();
			AAInt = new DataGridViewTextBoxColumn();
			chkElemEnha = new CheckBox();
			numAAInt = new NationalInstruments.UI.WindowsForms.NumericEdit();
			cboMasks = new ComboBox();
			numIIS = new NationalInstruments.UI.WindowsForms.NumericEdit();
			numBDS = new NationalInstruments.UI.WindowsForms.NumericEdit();
			lblAntennaTop = new Label();
			lblAntennaBottom = new Label();
			lblAntenna = new Label();
			swhAntenna = new NationalInstruments.UI.WindowsForms.Switch();
			chkEnable = new CheckBox();
			((System.ComponentModel.ISupportInitialize)numPRF).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataset1030).BeginInit();
			((System.ComponentModel.ISupportInitialize)Display).BeginInit();
			((System.ComponentModel.ISupportInitialize)Defaults).BeginInit();
			((System.ComponentModel.ISupportInitialize)Masks).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTable1).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataTable2).BeginInit();
			((System.ComponentModel.ISupportInitialize)numPower).BeginInit();
			grpInterrogation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgdInterrogation).BeginInit();
			((System.ComponentModel.ISupportInitialize)numAAInt).BeginInit();
			((System.ComponentModel.ISupportInitialize)numIIS).BeginInit();
			((System.ComponentModel.ISupportInitialize)numBDS).BeginInit();
			((System.ComponentModel.ISupportInitialize)swhAntenna).BeginInit();
			SuspendLayout();
			//
			// lbldbm
			//
			lbldbm.AutoSize = true;
			lbldbm.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lbldbm.Location = new Point(261, 134);
			lbldbm.Name = "lbldbm";
			lbldbm.Size = new Size(31, 14);
			lbldbm.TabIndex = 64;
			lbldbm.Text = "dBm";
			//
			// numPRF
			//
			numPRF.DataBindings.Add(new Binding("Value", dataset1030, "Display.PRF", true));
			numPRF.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			numPRF.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
			numPRF.Location = new Point(171, 91);
			numPRF.Name = "numPRF";
			numPRF.OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange;
			numPRF.Range = new Range(1D, 2500D);
			numPRF.Size = new Size(86, 21);
			numPRF.TabIndex = 60;
			numPRF.Tag = "0,0,PRF";
			numPRF.TextAlign = HorizontalAlignment.Center;
			numPRF.Value = 100D;
			numPRF.AfterChangeValue += new AfterChangeNumericValueEventHandler(numPRF_AfterChangeValue);
			//
			// dataset1030
			//
			dataset1030.DataSetName = "TPGEMR1030";
			dataset1030.Tables.AddRange(new System.Data.DataTable[] { Display, Defaults, Masks, dataTable1, dataTable2 });
			//
			// Display
			//
			Display.Columns.AddRange(new System.Data.DataColumn[] { dataColumn1, dataColumn2, dataColumn21, dataColumn22, dataColumn23, dataColumn24, dataColumn25, dataColumn28, dataColumn239, dataColumn240, dataColumn241, dataColumn326, dataColumn327, dataColumn336, dataColumn337, dataColumn5, dataColumn6, dataColumn7, dataColumn8, dataColumn9, dataColumn10, dataColumn11 });
			Display.TableName = "Display";
			dataColumn1.ColumnName = "PRF";
			dataColumn1.DataType = typeof(short);
			dataColumn1.DefaultValue = (short)100;
			dataColumn2.Caption = "Power (dBm)";
			dataColumn2.ColumnName = "Power";
			dataColumn2.DataType = typeof(double);
			dataColumn2.DefaultValue = -20D;
			dataColumn21.ColumnName = "UF";
			dataColumn21.DataType = typeof(short);
			dataColumn21.DefaultValue = (short)0;
			dataColumn22.ColumnName = "RL";
			dataColumn22.DataType = typeof(short);
			dataColumn22.DefaultValue = (short)0;
			dataColumn23.ColumnName = "AQ";
			dataColumn23.DataType = typeof(short);
			dataColumn23.DefaultValue = (short)0;
			dataColumn24.Caption = "Comm-B Register";
			dataColumn24.ColumnName = "BDS";
			dataColumn24.DataType = typeof(short);
			dataColumn24.DefaultValue = (short)0;
			dataColumn25.ColumnName = "MSAddress";
			dataColumn25.DataType = typeof(int);
			dataColumn25.DefaultValue = 1;
			dataColumn28.ColumnName = "Mode";
			dataColumn28.DefaultValue = "Mode A";
			dataColumn239.ColumnName = "MaskName";
			dataColumn239.DefaultValue = "Unknown";
			dataColumn240.Caption = "Transponder Address";
			dataColumn240.ColumnName = "AAInt";
			dataColumn240.DataType = typeof(int);
			dataColumn240.DefaultValue = 1;
			dataColumn241.ColumnName = "MRInterrogationMode";
			dataColumn241.DefaultValue = "Mode S Interrogation";
			dataColumn326.ColumnName = "PRFMin";
			dataColumn326.DataType = typeof(double);
			dataColumn326.DefaultValue = 1D;
			dataColumn327.ColumnName = "PRFMax";
			dataColumn327.DataType = typeof(double);
			dataColumn327.DefaultValue = 2500D;
			dataColumn336.ColumnName = "ElemEnhanced";
			dataColumn336.DataType = typeof(bool);
			dataColumn336.DefaultValue = false;
			dataColumn337.Caption = "Interrogator Identifier";
			dataColumn337.ColumnName = "IIS";
			dataColumn337.DataType = typeof(short);
			dataColumn337.DefaultValue = (short)0;
			dataColumn5.ColumnName = "Frame";
			dataColumn6.ColumnName = "Antenna";
			dataColumn6.DataType = typeof(bool);
			dataColumn6.DefaultValue = true;
			dataColumn7.ColumnName = "Enable";
			dataColumn7.DataType = typeof(bool);
			dataColumn7.DefaultValue = true;
			dataColumn8.ColumnName = "PowerMin";
			dataColumn8.DataType = typeof(double);
			dataColumn8.DefaultValue = -90D;
			dataColumn9.ColumnName = "PowerMax";
			dataColumn9.DataType = typeof(double);
			dataColumn9.DefaultValue = -20D;
			dataColumn10.ColumnName = "PowerPrecision";
			dataColumn10.DataType = typeof(short);
			dataColumn10.DefaultValue = (short)0;
			dataColumn11.ColumnName = "PowerStep";
			dataColumn11.DataType = typeof(double);
			dataColumn11.DefaultValue = 1D;
			//
			// Defaults
			//
			Defaults.Columns.AddRange(new System.Data.DataColumn[] { dataColumn29, dataColumn30, dataColumn49, dataColumn50, dataColumn51, dataColumn52, dataColumn53 });
			Defaults.TableName = "Defaults";
			dataColumn29.ColumnName = "PRF";
			dataColumn29.DataType = typeof(short);
			dataColumn29.DefaultValue = (short)100;
			dataColumn30.ColumnName = "Power";
			dataColumn30.DataType = typeof(short);
			dataColumn30.DefaultValue = (short)(-20);
			dataColumn49.ColumnName = "UF";
			dataColumn49.DataType = typeof(short);
			dataColumn49.DefaultValue = (short)0;
			dataColumn50.ColumnName = "RL";
			dataColumn50.DataType = typeof(short);
			dataColumn50.DefaultValue = (short)0;
			dataColumn51.ColumnName = "AQ";
			dataColumn51.DataType = typeof(short);
			dataColumn51.DefaultValue = (short)0;
			dataColumn52.ColumnName = "BDS";
			dataColumn52.DataType = typeof(short);
			dataColumn52.DefaultValue = (short)5;
			dataColumn53.ColumnName = "MSAddress";
			dataColumn53.DataType = typeof(int);
			dataColumn53.DefaultValue = 1;
			//
			// Masks
			//
			Masks.Columns.AddRange(new System.Data.DataColumn[] { dataColumn232, dataColumn233, dataColumn234, dataColumn235, dataColumn236, dataColumn237, dataColumn238 });
			Masks.TableName = "Masks";
			dataColumn232.ColumnName = "MaskID";
			dataColumn232.DataType = typeof(int);
			dataColumn233.ColumnName = "MaskName";
			dataColumn234.ColumnName = "Pattern";
			dataColumn234.DataType = typeof(byte[]);
			dataColumn235.ColumnName = "Frame";
			dataColumn236.ColumnName = "Length";
			dataColumn236.DataType = typeof(short);
			dataColumn236.DefaultValue = (short)0;
			dataColumn237.ColumnName = "Type";
			dataColumn237.DataType = typeof(short);
			dataColumn238.ColumnName = "AC";
			dataColumn238.DataType = typeof(bool);
			dataColumn238.DefaultValue = false;
			//
			// dataTable1
			//
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] { dataColumn338, dataColumn339, dataColumn341, dataColumn3 });
			dataTable1.TableName = "Visible";
			dataColumn338.ColumnName = "BDS";
			dataColumn338.DataType = typeof(bool);
			dataColumn338.DefaultValue = false;
			dataColumn339.Caption = "ElemEnhanced";
			dataColumn339.ColumnName = "ElemEnhanced";
			dataColumn339.DataType = typeof(bool);
			dataColumn339.DefaultValue = false;
			dataColumn341.ColumnName = "IIS";
			dataColumn341.DataType = typeof(bool);
			dataColumn341.DefaultValue = false;
			dataColumn3.ColumnName = "Interrogation";
			dataColumn3.DataType = typeof(bool);
			dataColumn3.DefaultValue = false;
			//
			// dataTable2
			//
			dataTable2.Columns.AddRange(new System.Data.DataColumn[] { dataColumn4 });
			dataTable2.TableName = "Enable";
			dataColumn4.ColumnName = "BDS";
			dataColumn4.DataType = typeof(bool);
			dataColumn4.DefaultValue = false;
			//
			// lblPRF
			//
			lblPRF.AutoSize = true;
			lblPRF.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblPRF.Location = new Point(46, 93);
			lblPRF.Name = "lblPRF";
			lblPRF.Size = new Size(35, 14);
			lblPRF.TabIndex = 63;
			lblPRF.Text = "PRF :";
			//
			// numPower
			//
			numPower.DataBindings.Add(new Binding("Value", dataset1030, "Display.Power", true));
			numPower.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			numPower.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
			numPower.Location = new Point(171, 131);
			numPower.Name = "numPower";
			numPower.OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange;
			numPower.Range = new Range(-90D, -20D);
			numPower.Size = new Size(86, 21);
			numPower.TabIndex = 61;
			numPower.Tag = "0,0,Power";
			numPower.TextAlign = HorizontalAlignment.Center;
			numPower.Value = -20D;
			numPower.AfterChangeValue += new AfterChangeNumericValueEventHandler(numPower_AfterChangeValue);
			//
			// lblPower
			//
			lblPower.AutoSize = true;
			lblPower.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblPower.Location = new Point(46, 134);
			lblPower.Name = "lblPower";
			lblPower.Size = new Size(50, 14);
			lblPower.TabIndex = 62;
			lblPower.Text = "Power :";
			//
			// cboMode
			//
			cboMode.DataBindings.Add(new Binding("SelectedItem", dataset1030, "Display.Mode", true));
			cboMode.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			cboMode.FormattingEnabled = true;
			cboMode.Items.AddRange(new object[] { "Mode A", "Mode C", "Mode A Only All Call", "Mode C Only All Call", "Mode A/Mode S All Call", "Mode C/Mode S All Call", "Mode S" });
			cboMode.Location = new Point(171, 50);
			cboMode.Name = "cboMode";
			cboMode.Size = new Size(212, 22);
			cboMode.TabIndex = 59;
			cboMode.Tag = "0,0,Mode";
			cboMode.SelectedIndexChanged += new EventHandler(cboMode_SelectedIndexChanged);
			cboMode.KeyPress += new KeyPressEventHandler(cbo_KeyPress);
			//
			// lblInterrType
			//
			lblInterrType.AutoSize = true;
			lblInterrType.Location = new Point(46, 53);
			lblInterrType.Name = "lblInterrType";
			lblInterrType.Size = new Size(119, 14);
			lblInterrType.TabIndex = 65;
			lblInterrType.Text = "Interrogation Type :";
			//
			// grpInterrogation
			//
			grpInterrogation.Controls.Add(dgdInterrogation);
			grpInterrogation.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			grpInterrogation.Location = new Point(3, 236);
			grpInterrogation.Name = "grpInterrogation";
			grpInterrogation.Size = new Size(626, 86);
			grpInterrogation.TabIndex = 66;
			grpInterrogation.TabStop = false;
			grpInterrogation.Text = "Interrogation";
			grpInterrogation.Visible = false;
			grpInterrogation.VisibleChanged += new EventHandler(grpInterrogation_VisibleChanged);
			//
			// dgdInterrogation
			//
			dgdInterrogation.AllowUserToAddRows = false;
			dgdInterrogation.AllowUserToDeleteRows = false;
			dgdInterrogation.AllowUserToResizeColumns = false;
			dgdInterrogation.AllowUserToResizeRows = false;
			dgdInterrogation.BackgroundColor = Color.WhiteSmoke;
			dgdInterrogation.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			dgdInterrogation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			dgdInterrogation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgdInterrogation.Columns.AddRange(new DataGridViewColumn[] { Mode, NameFrame, Frame, AAInt });
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = Color.WhiteSmoke;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			dgdInterrogation.DefaultCellStyle = dataGridViewCellStyle2;
			dgdInterrogation.Dock = DockStyle.Fill;
			dgdInterrogation.Location = new Point(3, 18);
			dgdInterrogation.Name = "dgdInterrogation";
			dgdInterrogation.ReadOnly = true;
			dgdInterrogation.RowHeadersVisible = false;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle3.SelectionBackColor = Color.WhiteSmoke;
			dataGridViewCellStyle3.SelectionForeColor = Color.Black;
			dgdInterrogation.RowsDefaultCellStyle = dataGridViewCellStyle3;
			dgdInterrogation.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgdInterrogation.RowTemplate.DefaultCellStyle.BackColor = Color.WhiteSmoke;
			dgdInterrogation.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.WhiteSmoke;
			dgdInterrogation.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
			dgdInterrogation.RowTemplate.Height = 30;
			dgdInterrogation.ScrollBars = ScrollBars.None;
			dgdInterrogation.Size = new Size(620, 65);
			dgdInterrogation.TabIndex = 0;
			dgdInterrogation.CellValueChanged += new DataGridViewCellEventHandler(dgdInterrogation_CellValueChanged);
			//
			// Mode
			//
			Mode.HeaderText = "Mode";
			Mode.Name = "Mode";
			Mode.ReadOnly = true;
			Mode.SortMode = DataGridViewColumnSortMode.NotSortable;
			Mode.Visible = false;
			Mode.Width = 5;
			//
			// NameFrame
			//
			NameFrame.HeaderText = "Name";
			NameFrame.Name = "NameFrame";
			NameFrame.ReadOnly = true;
			NameFrame.SortMode = DataGridViewColumnSortMode.NotSortable;
			NameFrame.Width = 255;
			//
			// Frame
			//
			Frame.HeaderText = "Frame";
			Frame.Name = "Frame";
			Frame.ReadOnly = true;
			Frame.SortMode = DataGridViewColumnSortMode.NotSortable;
			Frame.Width = 255;
			//
			// AAInt
			//
			AAInt.HeaderText = "Address";
			AAInt.Name = "AAInt";
			AAInt.ReadOnly = true;
			AAInt.SortMode = DataGridViewColumnSortMode.NotSortable;
			AAInt.Width = 109;
			//
			// chkElemEnha
			//
			chkElemEnha.AutoSize = true;
			chkElemEnha.DataBindings.Add(new Binding("Checked", dataset1030, "Display.ElemEnhanced", true));
			chkElemEnha.Location = new Point(227, 764);
			chkElemEnha.Name = "chkElemEnha";
			chkElemEnha.Size = new Size(139, 18);
			chkElemEnha.TabIndex = 93;
			chkElemEnha.Tag = "0,0,ElemEnhanced";
			chkElemEnha.Text = "Elemetary|Enhanced";
			chkElemEnha.UseVisualStyleBackColor = true;
			chkElemEnha.Visible = false;
			chkElemEnha.CheckedChanged += new EventHandler(chkElemEnha_CheckedChanged);
			chkElemEnha.VisibleChanged += new EventHandler(chkElemEnha_VisibleChanged);
			//
			// numAAInt
			//
			numAAInt.DataBindings.Add(new Binding("Value", dataset1030, "Display.AAInt", true));
			numAAInt.FormatMode = NumericFormatMode.CreateHexadecimalMode(6, true);
			numAAInt.Location = new Point(60, 760);
			numAAInt.Name = "numAAInt";
			numAAInt.OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange;
			numAAInt.Range = new Range(0D, 16777215D);
			numAAInt.Size = new Size(66, 22);
			numAAInt.TabIndex = 92;
			numAAInt.Tag = "0,0,AAInt";
			numAAInt.Value = 1D;
			numAAInt.AfterChangeValue += new AfterChangeNumericValueEventHandler(numAAInt_AfterChangeValue);
			//
			// cboMasks
			//
			cboMasks.DataBindings.Add(new Binding("SelectedItem", dataset1030, "Display.MaskName", true));
			cboMasks.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
			cboMasks.FormattingEnabled = true;
			cboMasks.ItemHeight = 14;
			cboMasks.Location = new Point(8, 760);
			cboMasks.Name = "cboMasks";
			cboMasks.Size = new Size(34, 22);
			cboMasks.TabIndex = 91;
			cboMasks.Tag = "MaskName,0,MaskName";
			cboMasks.SelectedIndexChanged += new EventHandler(cboMasks_SelectedIndexChanged);
			//
			// numIIS
			//
			numIIS.DataBindings.Add(new Binding("Value", dataset1030, "Display.IIS", true));
			numIIS.Enabled = false;
			numIIS.Location = new Point(189, 760);
			numIIS.Name = "numIIS";
			numIIS.OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange;
			numIIS.Range = new Range(0D, 15D);
			numIIS.Size = new Size(32, 22);
			numIIS.TabIndex = 95;
			numIIS.Tag = "0,0,IIS";
			numIIS.Visible = false;
			numIIS.AfterChangeValue += new AfterChangeNumericValueEventHandler(numIIS_AfterChangeValue);
			numIIS.VisibleChanged += new EventHandler(numIIS_VisibleChanged);
			//
			// numBDS
			//
			numBDS.DataBindings.Add(new Binding("Value", dataset1030, "Display.BDS", true));
			numBDS.Enabled = false;
			numBDS.FormatMode = NumericFormatMode.CreateHexadecimalMode(2);
			numBDS.Location = new Point(151, 760);
			numBDS.Name = "numBDS";
			numBDS.OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange;
			numBDS.Range = new Range(0D, 255D);
			numBDS.Size = new Size(32, 22);
			numBDS.TabIndex = 94;
			numBDS.Tag = "0,0,BDS";
			numBDS.Visible = false;
			numBDS.AfterChangeValue += new AfterChangeNumericValueEventHandler(numBDS_AfterChangeValue);
			numBDS.EnabledChanged += new EventHandler(numBDS_EnabledChanged);
			numBDS.VisibleChanged += new EventHandler(numBDS_VisibleChanged);
			//
			// lblAntennaTop
			//
			lblAntennaTop.AutoSize = true;
			lblAntennaTop.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAntennaTop.Location = new Point(171, 178);
			lblAntennaTop.Name = "lblAntennaTop";
			lblAntennaTop.Size = new Size(29, 14);
			lblAntennaTop.TabIndex = 98;
			lblAntennaTop.Text = "Top";
			//
			// lblAntennaBottom
			//
			lblAntennaBottom.AutoSize = true;
			lblAntennaBottom.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAntennaBottom.Location = new Point(268, 178);
			lblAntennaBottom.Name = "lblAntennaBottom";
			lblAntennaBottom.Size = new Size(48, 14);
			lblAntennaBottom.TabIndex = 97;
			lblAntennaBottom.Text = "Bottom";
			//
			// lblAntenna
			//
			lblAntenna.AutoSize = true;
			lblAntenna.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAntenna.Location = new Point(46, 178);
			lblAntenna.Name = "lblAntenna";
			lblAntenna.Size = new Size(62, 14);
			lblAntenna.TabIndex = 99;
			lblAntenna.Text = "Antenna :";
			//
			// swhAntenna
			//
			swhAntenna.Location = new Point(202, 171);
			swhAntenna.Name = "swhAntenna";
			swhAntenna.OffColor = SystemColors.ButtonShadow;
			swhAntenna.OnColor = SystemColors.ButtonShadow;
			swhAntenna.Size = new Size(60, 30);
			swhAntenna.SwitchStyle = SwitchStyle.HorizontalToggle;
			swhAntenna.TabIndex = 100;
			swhAntenna.Tag = "0,0,Antenna";
			swhAntenna.Value = true;
			swhAntenna.StateChanged += new ActionEventHandler(swhAntenna_StateChanged);
			//
			// chkEnable
			//
			chkEnable.AutoSize = true;
			chkEnable.Checked = true;
			chkEnable.CheckState = CheckState.Checked;
			chkEnable.DataBindings.Add(new Binding("Checked", dataset1030, "Display.Enable", true));
			chkEnable.Location = new Point(401, 53);
			chkEnable.Name = "chkEnable";
			chkEnable.Size = new Size(62, 18);
			chkEnable.TabIndex = 101;
			chkEnable.Tag = "0,0,PRF";
			chkEnable.Text = "Enable";
			chkEnable.UseVisualStyleBackColor = true;
			chkEnable.CheckedChanged += new EventHandler(chkEnable_CheckedChanged);
			//
			// TPGEMR1030
			//
			AutoScaleDimensions = new SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.WhiteSmoke;
			Controls.Add(chkEnable);
			Controls.Add(swhAntenna);
			Controls.Add(lblAntenna);
			Controls.Add(lblAntennaTop);
			Controls.Add(lblAntennaBottom);
			Controls.Add(numIIS);
			Controls.Add(numBDS);
			Controls.Add(chkElemEnha);
			Controls.Add(numAAInt);
			Controls.Add(cboMasks);
			Controls.Add(grpInterrogation);
			Controls.Add(lblInterrType);
			Controls.Add(lbldbm);
			Controls.Add(numPRF);
			Controls.Add(lblPRF);
			Controls.Add(numPower);
			Controls.Add(lblPower);
			Controls.Add(cboMode);
			Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Name = "TPGEMR1030";
			Size = new Size(631, 798);
			((System.ComponentModel.ISupportInitialize)numPRF).EndInit();
			((System.ComponentModel.ISupportInitialize)dataset1030).EndInit();
			((System.ComponentModel.ISupportInitialize)Display).EndInit();
			((System.ComponentModel.ISupportInitialize)Defaults).EndInit();
			((System.ComponentModel.ISupportInitialize)Masks).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTable1).EndInit();
			((System.ComponentModel.ISupportInitialize)dataTable2).EndInit();
			((System.ComponentModel.ISupportInitialize)numPower).EndInit();
			grpInterrogation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgdInterrogation).EndInit();
			((System.ComponentModel.ISupportInitialize)numAAInt).EndInit();
			((System.ComponentModel.ISupportInitialize)numIIS).EndInit();
			((System.ComponentModel.ISupportInitialize)numBDS).EndInit();
			((System.ComponentModel.ISupportInitialize)swhAntenna).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
