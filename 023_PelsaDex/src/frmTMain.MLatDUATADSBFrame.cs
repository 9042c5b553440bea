/*
 * Keeps the UAT ADS-B squitter view of the selected intruder in step with the scenario data, using
 * three grids: the squitter grid lists each stored message, the field grid shows the decoded
 * fields of the current message, and a list of SoftKey descriptors configures the lower editing
 * controls. PopulateMLatDUATADSBGrid fills the squitter grid from the scenario rows of one
 * intruder number and type. CreateMLatDUATADSBFrameFieldsDetailSoftkeys decodes the current row's
 * hex message through the field mask for its format ID, loads the field grid and returns the
 * softkeys. UpdateMLatDUATADSBFrame writes an edited field set back to the message and the
 * scenario, then rebuilds every other row's payload. All three rely on the squitter grid columns:
 * 0 MNumber, 1 squitter type, 2 payload name, 3 hex message, 4 spaced hex, 5 format ID, 6 type
 * text, 7 lateral flag.
 */
#region Using directives
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;

using TPGEUtilities;
using TPGEMessage;
using DorbeVan;
using AlvaLor;

#endregion

namespace PelsaDex
{
	/// <summary>
	/// TPGE Air-Traffic Generator, provides means for generating a realistic 
	/// intruder environment for both ModeS and UAT Transponders.
	/// Provides means for generating RealTime applications.
	/// A TPGE Scenario Compatible ATG Regarless
	/// 
	/// New TPGE04 : TPGE Platform for MLAT Systems is completely integrated too.
	/// Handeling DA codes in PulsedPositions
	/// Accepting 10 sec Trigger in Extended Squitter Format, dismissing limitation
	/// in the case of only ModeS systems
	/// Incorporates a much more ref-time related operation
	/// 
	/// New TPGESrvSP05
	/// Handling IP Encryption in diferent areas of the product display fields, configuration fields
	/// It allows Username/Password for Remote Access to PelsaDex.
	/// In the Send Scenario, generalfields display the encrypted IPs
	/// In the Configuration Display, configfields display the encrypted IPs
	/// In the PelsaDex Remote Access Option usernames and passwords are boxed controllers.
	/// the real download from the database, does not show the info box controllers as decrypted 
	/// the decryption is only available in the ISR configuration on each IP address.
	/// 
	/// </summary>
	public partial class frmTMain : System.Windows.Forms.Form
	{
		#region MlatDUATADSB Methots...

		/// <summary>
		/// Pushes a field-grid edit into the current squitter and its stored scenario row, then
		/// recomputes the other squitters of the same intruder. It does nothing unless a squitter
		/// row is current and the field grid's CellValueChanged flag is set. The cursor ends as
		/// Hand when touch controls are active, otherwise Default.
		/// </summary>
		private void UpdateMLatDUATADSBFrame()
		{
			int intIFOIDD = 0;
			// Holds the enum type so that the combo text can be compared with the eIType member
			// names below.
			Type valdtype=typeof(eIType);  // Value eIType                        
			// HostIntruder is the default; it stays when the combo text matches neither enum name.
			eIType myeitype=eIType.HostIntruder;
			
			// Filled by reference in UpdateUATTargetFromADSBMessage; only a test for the word
			// LATERAL reads it afterwards.
			string sOutMsg = "";
			ArrayList alargspl = new ArrayList();

			this.Cursor = Cursors.WaitCursor; 

			if (this.tpgeMlatDUATADSB.dgdSquitter.CurrentRow != null && this.TPGEMLatDUATADSBFields.CellValueChanged) 
			{
				intIFOIDD= Convert.ToInt32(tpgeMlatDUATADSB.dgdSquitter[5, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()); 

				tpgeMlatDUATADSB.dgdSquitter[1, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString();

				// These two calls run before any later step reads columns 3 or 6. The writes to
				// the scenario row and to the other rows therefore use whatever values these calls
				// leave in the grid.
				myContainer.UpdateDecodedFields((System.Data.DataTable)this.TPGEMLatDUATADSBFields.dgdTxFields.DataSource);
				tpgeMlatDUATADSB.UpdateADSBMessageFromDetails();

				// Only an exact enum name changes the type, so any other combo text leaves
				// HostIntruder in place.
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(valdtype, eIType.Intruder))
				{
					myeitype = eIType.Intruder;
				}
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(valdtype, eIType.HostIntruder))
				{
					myeitype = eIType.HostIntruder;
				}

				// The intruder number, reference and channel together give the scenario INumber,
				// which keys the stored-row lookup below.
				short intInumber = currentScenario.GetINumber(myeitype, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
 
				// The target is rebuilt from the same field table, and the text returned through
				// sOutMsg decides the lateral flag.
				this.tcasIntruder.UpdateUATTargetFromADSBMessage((System.Data.DataTable)this.TPGEMLatDUATADSBFields.dgdTxFields.DataSource, this.TPGEMLatDUATADSBFields.CellValueChanged,
					MSAddressHexFormat, ref sOutMsg);

				// Column 7 gets "0" when the returned text contains LATERAL in any letter case,
				// and "1" otherwise. For example, text containing "Lateral" gives "0". The loop
				// below reads column 7 of each row with Convert.ToByte, so the value has to parse
				// as a byte.
				tpgeMlatDUATADSB.dgdSquitter[7, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value = sOutMsg.ToUpper().Contains("LATERAL") ? "0" : "1"; 

				// The filter combines the INumber with the current row's MNumber, so at most the
				// first match is updated below.
				System.Data.DataRow[] myRow= currentScenario.GetUATADSBFromIntruder("INumber = "+intInumber+" AND MNumber = "+
					tpgeMlatDUATADSB.dgdSquitter[0, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString(), myeitype);

				if (myRow.Length > 0)
				{
					// BeginEdit and EndEdit group three writes into one DataRow edit. Column 5
					// gets the hex text, column 4 the bytes converted from that hex through its
					// binary string, and column 6 the type text.
					myRow[0].BeginEdit();
					myRow[0][5]= tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString();
					myRow[0][4]= mytools.GetBytes(  mytools.GetBinFormat( tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString(),
						tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString().Length ) );
					myRow[0][6]= tpgeMlatDUATADSB.dgdSquitter[6, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString(); ;
					myRow[0].EndEdit();
				}


				// Each row except the current one gets its payload rebuilt by OnChangingPayLoad.
				// The inputs are that row's own MNumber, payload code, column 7 flag and message
				// bytes, plus the shared intruder number, reference, channel, type and air/ground
				// state. UpdateADSBMessage then writes the result back to row i under that row's
				// payload name.
				for(int i=0; i< tpgeMlatDUATADSB.dgdSquitter.Rows.Count; i++)
				{
					if (i!=this.tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index)
					{
						object[] intFields=this.OnChangingPayLoad((short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, 
							Convert.ToInt16(tpgeMlatDUATADSB.dgdSquitter[0, i].Value.ToString()), currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboType.SelectedItem.ToString(), 
							mytools.GetUATPLCode(tpgeMlatDUATADSB.dgdSquitter[2, i].Value.ToString()), tcasIntruder.cboAGState.SelectedIndex, 
							Convert.ToByte(tpgeMlatDUATADSB.dgdSquitter[7, i].Value.ToString()), 
							mytools.GetBytes(mytools.GetBinFormat(tpgeMlatDUATADSB.dgdSquitter[3, i].Value.ToString(), tpgeMlatDUATADSB.dgdSquitter[3, i].Value.ToString().Length)), 
							tpgeMlatDUATADSB.dgdSquitter[6, i].Value.ToString());
						
						tpgeMlatDUATADSB.UpdateADSBMessage(intFields, tpgeMlatDUATADSB.dgdSquitter[2, i].Value.ToString(),i);
 
					}
				}
				 
			}
			// Restores the cursor that was replaced by the wait cursor at the start.
			this.Cursor = (this.ActivatedTouchCtrls)? Cursors.Hand : Cursors.Default; 	
		}

		/// <summary>
		/// Returns one SoftKey per visible field of the current squitter, or an empty list when no
		/// squitter row is current. Index i addresses both dtMaskFields and the field grid rows, so
		/// the method relies on the two tables having the same row order. Mask columns used: 1
		/// name, 2 value, 3 unit, 4 start bit, 5 bit count, 6 format, 7 LSB, 8 note, 9 minimum, 10
		/// maximum, 11 precision, 12 coding ID, 16 relative flag.
		/// </summary>
		private ArrayList CreateMLatDUATADSBFrameFieldsDetailSoftkeys()
		{
			object valFormat = typeof(eFieldFormats);  // Value eIType
			SoftKey pSoftKey = new SoftKey();
			ArrayList FormLowerControls = new ArrayList();
			// This starting array is replaced by the bytes decoded from the current message before
			// it is used.
			byte[] bBMask = new byte[14];
			System.Data.DataTable dtMaskFields;
			bool bVisible=false, bEditable=false, bIF=false;
			double dValue = 0.0;
			// Selects the attribute list variant that the container returns for LIST fields.
			int iPolSpl = 0;
			// Carries the value of a coding-117 row to a later coding-104 row. Because it starts
			// as "Lateral", a 104 row with no earlier 117 row is treated as lateral.
			string strType = "Lateral";

			if (this.tpgeMlatDUATADSB.dgdSquitter.CurrentRow != null)
			{
				myContainer.SetDO260(1);

				string strMemory = tpgeMlatDUATADSB.dgdSquitter[3, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString();
				string strBinary = mytools.GetBinFormat(strMemory, strMemory.Length);
				// Hex text from column 3 is converted to a binary string and then to bytes; the
				// mask lookup below uses those bytes together with the format ID from column 5.
				bBMask = mytools.GetBytes(strBinary);
				int iFormatID = Convert.ToInt16(tpgeMlatDUATADSB.dgdSquitter[5, tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString()); 

				dtMaskFields = myContainer.GetMaskIDFieldsCollection(iFormatID, bBMask);
                this.TPGEMLatDUATADSBFields.RefreshFieldsDataTable(AlvaLor.eOwnerFieldDetails.ADSB, dtMaskFields);

				for (int i = 0; i < dtMaskFields.Rows.Count; i++)
				{
					// Columns 14, 13 and 15 hold the visible, editable and bIF flags.
					// Convert.ToBoolean on a string accepts only "True" or "False" text, so any
					// other value throws.
					bVisible = Convert.ToBoolean(dtMaskFields.Rows[i][14].ToString());
					bEditable = Convert.ToBoolean(dtMaskFields.Rows[i][13].ToString());
					bIF = Convert.ToBoolean(dtMaskFields.Rows[i][15].ToString());

					if (bVisible)
					{
						// Column 6 must hold an eFieldFormats name, or Enum.Parse throws. A parsed
						// format that no case below handles adds no softkey and leaves its grid
						// row unchanged.
						byte bFormat = Convert.ToByte(Enum.Parse(typeof(eFieldFormats), dtMaskFields.Rows[i][6].ToString()));

						switch (bFormat)
						{
							// An octal field takes its padding from column 11. Its maximum is
							// left-padded as raw text, while its minimum goes through
							// GetValueFormatted.
							case (byte)eFieldFormats.OCT:

								pSoftKey = new SoftKey();
								pSoftKey.Control.Name = "UCtrlOctalField"; 

								#region Sotft...

								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();
								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.DisplayFormat = dtMaskFields.Rows[i][6].ToString();
								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());
								pSoftKey.Control.InitialValue = dtMaskFields.Rows[i][2].ToString();
								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();

								if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());
								pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();
								pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());
								pSoftKey.Control.NItems = 2;
								pSoftKey.Control.Step = "1";
								pSoftKey.Control.DisplayPadding = Convert.ToInt16(dtMaskFields.Rows[i][11].ToString());
								pSoftKey.Control.Format = "numeric";
								pSoftKey.Control.Editable = bEditable;
								pSoftKey.Control.Visible = bVisible;

								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = pSoftKey.Control.InitialValue;
								this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
								this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = dtMaskFields.Rows[i][10].ToString().PadLeft(pSoftKey.Control.DisplayPadding);

								FormLowerControls.Add(pSoftKey);
								break;

							case (byte)eFieldFormats.CHARIA5:

								pSoftKey = new SoftKey();
								if (bIF)
								{
									pSoftKey.Control.Name = "UCtrlICharField";
									pSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(dtMaskFields.Rows[i][16].ToString());
								}
								else
									pSoftKey.Control.Name = "UCtrlCharField";

								#region SoftKey...

								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();
								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.DisplayFormat = dtMaskFields.Rows[i][6].ToString();
								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());
								pSoftKey.Control.InitialValue = dtMaskFields.Rows[i][2].ToString();
								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();

								if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());
								pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();
								pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());
								pSoftKey.Control.NItems = 2;
								pSoftKey.Control.Step = "1";
								// Integer division gives one pad character per four bits, for
								// example 48 bits → 12 and 6 bits → 1.
								pSoftKey.Control.DisplayPadding = pSoftKey.Control.MaxBits / 4;
								pSoftKey.Control.Format = "numeric";
								pSoftKey.Control.Editable = bEditable;
								pSoftKey.Control.Visible = bVisible;

								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = pSoftKey.Control.InitialValue;
								this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
								this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);

								FormLowerControls.Add(pSoftKey);
								break;

							// Binary and decimal fields share one setup.
							case (byte)eFieldFormats.BIN:
							case (byte)eFieldFormats.DEC:

								pSoftKey = new SoftKey();
								if (bIF)
								{
									pSoftKey.Control.Name = "UCtrlIField"; 
									pSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(dtMaskFields.Rows[i][16].ToString());
								}
								else
									pSoftKey.Control.Name = "UCtrlField"; 


								#region SoftKey...

								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();
								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.DisplayFormat = dtMaskFields.Rows[i][6].ToString();
								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());

								// The initial value is normalized through FieldValue and then
								// FieldFormat with the precision from column 11. The grid's value
								// cell still receives the raw column 2 text, as written further
								// down.
								dValue = mytools.FieldValue(dtMaskFields.Rows[i][2].ToString(), dtMaskFields.Rows[i][6].ToString());
								pSoftKey.Control.InitialValue = mytools.FieldFormat(dValue, dtMaskFields.Rows[i][6].ToString(), dtMaskFields.Rows[i][11].ToString());
 
								pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();

								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();
								pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());
								if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();

								// When an intruder panel exists, coding IDs 100 and 112 get fixed
								// limits and steps instead of the mask limits. For example, coding
								// 100 allows -1000 to 101350 in steps of 25.
								if (pSoftKey.Control.CodingID == 100 && tcasIntruder != null)
								{
									pSoftKey.Control.Items.Add((-1000.0).ToString());
									pSoftKey.Control.Items.Add(101350.0.ToString());

									pSoftKey.Control.Step = 25.ToString();
									pSoftKey.Control.CoercionInterval = 25.ToString();
								}
								else if (pSoftKey.Control.CodingID == 112 && tcasIntruder != null)
								{
									pSoftKey.Control.Items.Add((-32608.0).ToString());
									pSoftKey.Control.Items.Add(32608.0.ToString());

									pSoftKey.Control.Step = 64.ToString();
									pSoftKey.Control.CoercionInterval = 64.ToString();
								}
								else
								{
									pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
									pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());

									pSoftKey.Control.Step = "1";
								}
								pSoftKey.Control.NItems = 2; 
								// The result is rounded up, so a 5-bit field pads to 2, where the
								// integer division used by other formats would give 1.
								pSoftKey.Control.DisplayPadding = (int)Math.Ceiling(pSoftKey.Control.MaxBits / 4.0);
								pSoftKey.Control.Format = "numeric";

								// A field named CPR Format that starts at bit 54 is always
								// read-only, whatever column 13 says.
								if (pSoftKey.Name.ToUpper().Contains("CPR FORMAT") && pSoftKey.Control.StartBit == 54)
									pSoftKey.Control.Editable = false;
								else
									pSoftKey.Control.Editable = bEditable;

								pSoftKey.Control.Visible = bVisible;


								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = dtMaskFields.Rows[i][2].ToString();
								this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
								this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);

								FormLowerControls.Add(pSoftKey);
								break;

							// A height field is shown with display format "O" and precision "0",
							// and takes its padding from column 11. Its initial value is
							// normalized the same way as for binary and decimal fields.
							case (byte)eFieldFormats.HGT:

								pSoftKey = new SoftKey();
								if (bIF)
								{
									pSoftKey.Control.Name = "UCtrlIField"; 
									pSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(dtMaskFields.Rows[i][16].ToString());
								}
								else
									pSoftKey.Control.Name = "UCtrlField"; 

								#region SoftKey...

								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();
								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.DisplayFormat = "O";

								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());

								dValue = mytools.FieldValue(dtMaskFields.Rows[i][2].ToString(), dtMaskFields.Rows[i][6].ToString());				// Value in nearest feet
								pSoftKey.Control.InitialValue = mytools.FieldFormat(dValue, dtMaskFields.Rows[i][6].ToString(), dtMaskFields.Rows[i][11].ToString());
								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();

								if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
								pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());
								pSoftKey.Control.Precision = "0";
								pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());

								pSoftKey.Control.NItems = 2;
								pSoftKey.Control.Step = "1";
								pSoftKey.Control.DisplayPadding = Convert.ToInt16(dtMaskFields.Rows[i][11].ToString());
								pSoftKey.Control.Format = "numeric";
								pSoftKey.Control.Editable = bEditable;
								pSoftKey.Control.Visible = bVisible;

								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = dtMaskFields.Rows[i][2].ToString();
								this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
								this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);

								FormLowerControls.Add(pSoftKey);
								break;

							// The choices for a list field come from the container for the field's
							// coding ID and for the variant held in iPolSpl.
							case (byte)eFieldFormats.LIST:
								pSoftKey = new SoftKey();

								#region SoftKey...

								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();
                                pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());

								if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();
								if (pSoftKey.Control.ItemsValue == null) pSoftKey.Control.ItemsValue = new ArrayList();

								// Coding 24 uses variant 3 when the DO-260 combo is at index 2,
								// otherwise 0. Coding 117 stores its value in strType for later
								// rows. Coding 104 uses variant 0 when strType equals LATERAL in
								// any case, otherwise 1, and adds the matching axis suffix to its
								// name.
								if (pSoftKey.Control.CodingID == 24) //Speed
								{
									iPolSpl = (tcasIntruder != null && tcasIntruder.cboDO260.SelectedIndex == 2) ? 3 : 0;
								}
								else if (pSoftKey.Control.CodingID == 117) //DO-260(A) Algorithm Behavior
								{
								    strType=dtMaskFields.Rows[i][2].ToString();
									iPolSpl = 0;
								}
								else if (pSoftKey.Control.CodingID == 104) //GroundSpeed
								{
									iPolSpl = strType.ToUpper().CompareTo("LATERAL") == 0 ? 0 : 1;
									pSoftKey.Name = pSoftKey.Name + (iPolSpl == 0 ? " Lateral" : " Long.");
								}
								else
								{
									iPolSpl = 0;
								}
								// Items and ItemsValue are passed by reference and receive the
								// choice texts and their values.
								myContainer.GetListOFAttributtes(pSoftKey.Control.CodingID, iPolSpl, ref pSoftKey.Control.Items, ref pSoftKey.Control.ItemsValue);

								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.Step = "1";
								pSoftKey.Control.DisplayFormat = "D";
								pSoftKey.Control.DisplayPadding = pSoftKey.Control.MaxBits / 4;

								// A field becomes a plain discrete list when IsStrictlyList
								// accepts its item count and bit width. Coding IDs 103 and 104
								// always become discrete lists, and 103 uses the text variant of
								// the control.
								if (mytools.IsStrictlyList(pSoftKey.Control.Items.Count, pSoftKey.Control.MaxBits) || pSoftKey.Control.CodingID==103 || pSoftKey.Control.CodingID==104)
								{
									pSoftKey.Control.Name = (pSoftKey.Control.CodingID == 103)? "UCtrlDiscreteText" : "UCtrlDiscrete";
									pSoftKey.Control.Format = "discrete";
									pSoftKey.Control.InitialValue = dtMaskFields.Rows[i][2].ToString();

									this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = dtMaskFields.Rows[i][2].ToString();
									this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
									this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);
 
								}
								else
								{
									// The numeric-discrete control gets the field name as an extra
									// item, followed by a minimum and maximum pair. Grid columns 9
									// and 10 take the last two items, so that pair has to be added
									// last.
									pSoftKey.Control.Name = "UCtrlDiscreteNumeric";
									pSoftKey.Control.Items.Add(pSoftKey.Name);
									if (tcasIntruder != null)
									{
										switch (pSoftKey.Control.CodingID)
										{
											case (byte)eAttributtes.AZ:
												// For AZ, a zero swhAC value gives -1000 to 50175 in
												// steps of 25. Any other value gives -1000 to 126700
												// in steps of 100.
												if (Convert.ToByte(tcasIntruder.swhAC.Value) == 0)
												{
													pSoftKey.Control.Items.Add((-1000.0).ToString());
													pSoftKey.Control.Items.Add(50175.0.ToString());
                                                    pSoftKey.Control.Step = 25.ToString();
                                                    pSoftKey.Control.CoercionInterval = 25.ToString();

												}
												else
												{
													pSoftKey.Control.Items.Add((-1000.0).ToString());
													pSoftKey.Control.Items.Add(126700.0.ToString());
                                                    pSoftKey.Control.Step = 100.ToString();
                                                    pSoftKey.Control.CoercionInterval = 100.ToString();
                                                }
                                                break;
											case (byte)eAttributtes.Speed:
												pSoftKey.Control.Items.Add(tcasIntruder.numSpeed.Range.Minimum.ToString());
												pSoftKey.Control.Items.Add(tcasIntruder.numSpeed.Range.Maximum.ToString());
												pSoftKey.Control.Step = "1";
												break;
											default:
												pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
												pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());
												pSoftKey.Control.Step = "1";
												break;
										}
									}
									else
									{
										pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][9].ToString());
										pSoftKey.Control.Items.Add(dtMaskFields.Rows[i][10].ToString());
										pSoftKey.Control.Step = "1";
									}
									this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = pSoftKey.Control.Items[pSoftKey.Control.Items.Count-2];
									this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = pSoftKey.Control.Items[pSoftKey.Control.Items.Count-1];

									pSoftKey.Control.DisplayPadding = pSoftKey.Control.MaxBits / 4;
									pSoftKey.Control.Format = "numericdiscrete";

									pSoftKey.Control.InitialValue = dtMaskFields.Rows[i][2].ToString();
									// A numeric note in column 8 (for example 12.5) makes the
									// field name the display value and blanks the note cell. A
									// non-numeric note becomes the display value and is shown in
									// the note cell. An empty note also falls back to the field
									// name.
									if (dtMaskFields.Rows[i][8].ToString().Length > 0)
									{
										if (double.TryParse(dtMaskFields.Rows[i][8].ToString(), out dValue))
										{
											pSoftKey.Control.DInitialValue = pSoftKey.Name;
											this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = pSoftKey.Control.InitialValue;
											this.TPGEMLatDUATADSBFields.dgdTxFields[8, i].Value = "";
										}
										else
										{
											pSoftKey.Control.DInitialValue = dtMaskFields.Rows[i][8].ToString();
											this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = pSoftKey.Control.InitialValue;
											this.TPGEMLatDUATADSBFields.dgdTxFields[8, i].Value = pSoftKey.Control.DInitialValue;
										}
									}
									else
									{
										pSoftKey.Control.DInitialValue = pSoftKey.Name;
										this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = pSoftKey.Control.InitialValue;
										this.TPGEMLatDUATADSBFields.dgdTxFields[8, i].Value = "";
									}
								}
								// NItems is the real item count here, unlike the fixed 2 used by
								// the other formats.
								pSoftKey.Control.NItems = pSoftKey.Control.Items.Count;


								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();

								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());

								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();
								pSoftKey.Control.Editable = bEditable;
								pSoftKey.Control.Visible = bVisible;

								// The Enable tag names the axis that this ground speed softkey
								// belongs to.
								if (pSoftKey.Control.CodingID == 104)
									pSoftKey.Control.Enable = ((iPolSpl == 0) ? "Enable.Lateral" : "Enable.Longitudinal");

								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								FormLowerControls.Add(pSoftKey);

								// Coding 104 also adds a second softkey for the opposite axis. For
								// example, when strType is "Lateral", the first key is lateral
								// (variant 0) and the second is longitudinal (variant 1). The
								// second key's initial value is the current selection of the
								// intruder panel's GPS combo for that axis.
								if (pSoftKey.Control.CodingID == 104)
								{
									iPolSpl = (iPolSpl == 0) ? 1 : 0;

									pSoftKey = new SoftKey();
									pSoftKey.Name = dtMaskFields.Rows[i][1].ToString() + ((iPolSpl == 0) ? " Lateral" : " Long.");
									pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());

									if (pSoftKey.Control.Items == null) pSoftKey.Control.Items = new ArrayList();
									if (pSoftKey.Control.ItemsValue == null) pSoftKey.Control.ItemsValue = new ArrayList();
									myContainer.GetListOFAttributtes(pSoftKey.Control.CodingID, iPolSpl, ref pSoftKey.Control.Items, ref pSoftKey.Control.ItemsValue);

									pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
									pSoftKey.Control.Step = "1";
									pSoftKey.Control.DisplayFormat = "D";
									pSoftKey.Control.DisplayPadding = pSoftKey.Control.MaxBits / 4;
									pSoftKey.Control.Name = "UCtrlDiscrete";
									pSoftKey.Control.Format = "discrete";
									pSoftKey.Control.InitialValue = (iPolSpl == 0) ? this.tcasIntruder.cboGPSLateral.SelectedItem.ToString() : this.tcasIntruder.cboGPSLongitudinal.SelectedItem.ToString(); ;

									this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = dtMaskFields.Rows[i][2].ToString();
									this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
									this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);

									pSoftKey.Control.NItems = pSoftKey.Control.Items.Count;
									pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
									pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();

									pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());
									pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
									pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();

									pSoftKey.Control.Editable = bEditable;
									pSoftKey.Control.Visible = bVisible;

									pSoftKey.Control.Enable = ((iPolSpl == 0) ? "Enable.Lateral" : "Enable.Longitudinal");

									pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

									FormLowerControls.Add(pSoftKey);
									// In row 0 of the tx-field dataset, column 1 is set false when
									// the second key is lateral and column 2 when it is
									// longitudinal. AcceptChanges then commits the row so it is
									// not left marked as modified.
									this.TPGEMLatDUATADSBFields.dataSetTxFields.Tables[0].Rows[0][(iPolSpl == 0)? 1 : 2] = false; ;
									this.TPGEMLatDUATADSBFields.dataSetTxFields.Tables[0].AcceptChanges();
								}

								break;

							// A string field uses a text box with display format "S", step "32"
							// and one pad character per four bits.
							case (byte)eFieldFormats.STR:

								pSoftKey = new SoftKey();
								pSoftKey.Name = dtMaskFields.Rows[i][1].ToString();

								pSoftKey.Control.Name = "UCtrlTextBox";

								#region SoftKey...

								pSoftKey.Control.CodingID = Convert.ToInt16(dtMaskFields.Rows[i][12].ToString());
								pSoftKey.Control.DisplayFormat = "S";
								pSoftKey.Control.Step = "32";

								pSoftKey.Control.MaxBits = Convert.ToInt16(dtMaskFields.Rows[i][5].ToString());
								pSoftKey.Control.DisplayPadding = pSoftKey.Control.MaxBits / 4;
								pSoftKey.Control.InitialValue = dtMaskFields.Rows[i][2].ToString();

								pSoftKey.Control.StartBit = Convert.ToInt16(dtMaskFields.Rows[i][4].ToString());
								pSoftKey.Control.Precision = dtMaskFields.Rows[i][11].ToString();

								pSoftKey.Control.LSB = Convert.ToDouble(dtMaskFields.Rows[i][7].ToString());
								pSoftKey.Control.Unit = dtMaskFields.Rows[i][3].ToString();
								pSoftKey.Control.Note = dtMaskFields.Rows[i][8].ToString();

								pSoftKey.Control.Editable = bEditable;
								pSoftKey.Control.Visible = bVisible;

								#endregion

								pSoftKey.Control.Sender = this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i];

								this.TPGEMLatDUATADSBFields.dgdTxFields[2, i].Value = dtMaskFields.Rows[i][2].ToString();
								this.TPGEMLatDUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][9].ToString(), pSoftKey.Control.DisplayPadding);
								this.TPGEMLatDUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(pSoftKey.Control.DisplayFormat, dtMaskFields.Rows[i][10].ToString(), pSoftKey.Control.DisplayPadding);

								FormLowerControls.Add(pSoftKey);
								break;
						}
					}
                    else
						this.TPGEMLatDUATADSBFields.dgdTxFields.Rows[i].Visible = bVisible;
				}
				this.TPGEMLatDUATADSBFields.dgdTxFields.ClearSelection();
			}
			return FormLowerControls;
		}

		/// <summary>
		/// Rebuilds the squitter grid from every scenario row with the given intruder number and
		/// type name. It keeps the current row index when that index still fits the new row count,
		/// and enables the grid's controls only when at least one row exists.
		/// </summary>
		private void PopulateMLatDUATADSBGrid(int inumber, string stypesquitter)
		{
			int iIndexDebut=0;//reference to ADS-B squitter type 0,4,17,19,20,21,24
			Type valdtype=typeof(eIType);  // Value eIType

			int iMsgRow=0;

			this.Cursor = Cursors.WaitCursor; 

			eIType myeitype=eIType.HostIntruder;
			// One array is reused for every row; slots 0 to 7 are rewritten on each pass before
			// Rows.Add.
			string[] strData= new string[this.tpgeMlatDUATADSB.dgdSquitter.Columns.Count];

			if (stypesquitter == Enum.GetName(valdtype, eIType.Intruder))
			{
				myeitype = eIType.Intruder;
			}
			if (stypesquitter == Enum.GetName(valdtype, eIType.HostIntruder))
			{
				myeitype = eIType.HostIntruder;
			}
			System.Data.DataRow[] drsADSB = currentScenario.GetUATADSBFromIntruder("INumber = "+inumber, myeitype);

			// The index is saved before Rows.Clear, because clearing the rows removes the current
			// row.
			if (this.tpgeMlatDUATADSB.dgdSquitter.CurrentRow != null)
				iMsgRow = this.tpgeMlatDUATADSB.dgdSquitter.CurrentRow.Index;

			this.tpgeMlatDUATADSB.dgdSquitter.Rows.Clear();

			for (int i = 0; i < drsADSB.Length; i++)
			{
				iIndexDebut = Convert.ToInt32(drsADSB[i][2].ToString());  
				strData[0] = drsADSB[i][1].ToString();		//MNumber
				strData[1] = drsADSB[i][3].ToString();      // Type Squitter
				strData[3] = drsADSB[i][5].ToString();      // Hexa 

				string strSource = drsADSB[i][5].ToString();
				// The length is fixed before the loop, and a space goes after every 28 characters.
				// For 60 characters, spaces go in at 28 and 57, giving groups of 28, 28 and 4. For
				// exactly 56 characters, the second insert lands at the end and adds a trailing
				// space.
				for(int len=strSource.Length, j=1; j<=len/28; j++) 
				{
					strSource= strSource.Insert(28 * j+(j-1), " ");
				}
				strData[4] = strSource;      // MM
			
				strData[5] = iIndexDebut.ToString();      // IFOIDD
				strData[6] = drsADSB[i][6].ToString();      // typetext
				strData[7] = drsADSB[i][8].ToString();

				// The tests run in order, and "Code 1 " needs a following space, so texts such as
				// "Code 10" skip it. Any text that matches none of the tests gets "Payload 10".
				if (strData[1].Contains("Code 0"))
					strData[2] = "Payload 0";
				else if (strData[1].Contains("Code 1 "))
					strData[2] = "Payload 1";
				else if (strData[1].Contains("Code 2"))
					strData[2] = "Payload 2";
				else if (strData[1].Contains("Code 3"))
					strData[2] = "Payload 3";
				else if (strData[1].Contains("Code 4"))
					strData[2] = "Payload 4";
				else if (strData[1].Contains("Code 5"))
					strData[2] = "Payload 5";
				else if (strData[1].Contains("Code 6"))
					strData[2] = "Payload 6";
				else if (strData[1].Contains("Code 7"))
					strData[2] = "Payload 7";
				else if (strData[1].Contains("Code 8"))
					strData[2] = "Payload 8";
				else if (strData[1].Contains("Code 9"))
					strData[2] = "Payload 9";
				else
					strData[2] = "Payload 10";

				this.tpgeMlatDUATADSB.dgdSquitter.Rows.Add(strData);
			}
			this.tpgeMlatDUATADSB.dgdSquitter.ClearSelection();
			if (this.tpgeMlatDUATADSB.dgdSquitter.Rows.Count > 0)
			{
				// A saved index beyond the new row count falls back to 0. For example, a saved row
				// 5 with only 3 rows now gives row 0.
				if (iMsgRow < 0 || iMsgRow >= this.tpgeMlatDUATADSB.dgdSquitter.Rows.Count) iMsgRow = 0;
				this.tpgeMlatDUATADSB.dgdSquitter.Rows[iMsgRow].Selected = true;
				// Setting CurrentCell makes this row current, and the other two methods read the
				// current row for their work.
				this.tpgeMlatDUATADSB.dgdSquitter.CurrentCell = this.tpgeMlatDUATADSB.dgdSquitter.Rows[iMsgRow].Cells[1];
			}
			this.tpgeMlatDUATADSB.SetEnableControls(this.tpgeMlatDUATADSB.dgdSquitter.Rows.Count > 0);

			this.Cursor = (this.ActivatedTouchCtrls)? Cursors.Hand : Cursors.Default; 
		}
		#endregion
	}
}
