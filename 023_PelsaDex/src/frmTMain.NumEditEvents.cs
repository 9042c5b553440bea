/*
 * Event handlers that carry edits from numeric editors, numeric up-down boxes and combo boxes on a
 * form's soft-key pages into several stores. These are the SoftKey entry in
 * collectionSoftkeyByMenuSplittedinPages, the DataGridViewRow that the soft key holds as its
 * sender, the source collection, and the bound DataSet through WriteValue and AcceptChanges. Each
 * control's Tag is a comma-separated string whose first four fields give page index, control
 * index, dataset table index and dataset row index, and key filtering reads a fifth field naming
 * the input format. Under "Frame Details Menu" the Mode A reply and Mode C altitude editors
 * recompute each other, and the shared modecreplyactionEvent flag stops the nested update from
 * recomputing back. Each value-change handler ends by setting doRefresh.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;
using System.Linq;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using Microsoft.Win32.SafeHandles;

using SoltaVel;
using DorbeVan;
using TPGEMessage;
using SYTATIX;
using TPGEUtilities;
using AlvaLor;
using CYVIDOR;
using TPGEFruitPower;
using NumericEntry;

using NationalInstruments.UI; 
using NationalInstruments.UI.WindowsForms;

using TalsaVex;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
        /// <summary>
		/// Handle onvalueChanged event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Numeric Editor</param>
		/// <param name="AfterChangeNumericValueEventArgs"></param>
		private void HandleNumEditAfterChangeValueEvent(object sender, AfterChangeNumericValueEventArgs e)
		{
			// The cast throws InvalidCastException if this handler is attached to anything other
			// than a NumericEdit. Tag must be non-null and hold at least four comma-separated
			// fields.
			NumericEdit myControl = (NumericEdit)sender;
			string[] controlTagArray = myControl.Tag.ToString().Split(',');
            // Convert.ToInt16 parses each field, so a non-numeric field or one outside
            // -32768..32767 throws. For example, Tag "2,5,-1,-1" gives page 2, control 5 and no
            // dataset binding.
            int iPageID = Convert.ToInt16(controlTagArray[0]);
            int iControlID = Convert.ToInt16(controlTagArray[1]);
			int iDatasetTableID = Convert.ToInt16(controlTagArray[2]);
			int iDatasetRowID = Convert.ToInt16(controlTagArray[3]);
			int iHitIndex = 0;

			// A negative page or control ID means the control has no soft-key slot; the handler
			// then writes nothing and only signals doRefresh.
			if (iPageID >= 0 && iControlID >= 0)
			{
			    // Takes the text after the first underscore and turns the remaining underscores
			    // into spaces, so "ne_If_MODE_A_Reply" yields "If MODE A Reply". With no
			    // underscore, IndexOf returns -1 and the whole name is used. The Mode A and Mode C
			    // checks below compare against this text.
			    string sName = myControl.Name.Substring(myControl.Name.IndexOf('_', 0) + 1).Replace('_', ' ');

                // The soft-key path runs only when this name is found on the page; otherwise
                // control falls to the plain dataset write at the end of the method.
                if (IsSoftKeyInPage((byte)iPageID, sName, ref iHitIndex))
                {
                    // The tag's page and control IDs index straight into the page collection, so
                    // they must stay in step with the order in which soft keys were split into
                    // pages.
                    ArrayList arrCollection = (ArrayList)collectionSoftkeyByMenuSplittedinPages[iPageID];
                    SoftKey softkeyObject = (SoftKey)arrCollection[iControlID];
                    // Upper-casing both sides makes the "numeric" test case-insensitive. Soft keys
                    // of other formats keep their InitialValue here but still go through the grid
                    // and dataset updates below.
                    if (softkeyObject.Control.Format.ToUpper().Contains("numeric".ToUpper()))
                    {
                        if (softkeyObject.Control.Binding != null)
                        {
                            // Integer-bound displays store the value truncated toward zero, so
                            // 12.7 becomes "12". Other bindings keep the editor's formatted text.
                            if (softkeyObject.Control.Binding.Contains("Display.INumber"))
                            {
                                softkeyObject.Control.InitialValue = ((int)myControl.Value).ToString();
                            }
                            else if (softkeyObject.Control.Binding.Contains("Display.GndNumber"))
                            {
                                softkeyObject.Control.InitialValue = ((int)myControl.Value).ToString();
                            }
                            else
                            {
                                softkeyObject.Control.InitialValue = myControl.FormattedValue;
                            }
                        }
                        else
                        {
                            softkeyObject.Control.InitialValue = myControl.FormattedValue;
                        }
                    }
                    
                    // update these values down into the softkey object
                    if (softkeyObject.Control.Sender != null &&
                        softkeyObject.Control.Sender.GetType().Name == "DataGridViewRow")
                    {
                        // Only a sender whose runtime type name is exactly DataGridViewRow gets
                        // its Value cell rewritten; a subclass would report another name and be
                        // skipped.
                        DataGridViewRow dataGridViewSender = (DataGridViewRow)softkeyObject.Control.Sender;
                        // The soft key's control name, upper-cased, picks how the editor value is
                        // rendered into the grid cell.
                        switch (softkeyObject.Control.Name.ToUpper())
                        {
                            case "UCTRLCHARFIELD":
                            case "UCTRLICHARFIELD":
                                // Character fields show the character whose code is the editor's
                                // value, so "65" becomes "A". The text must parse as a 16-bit
                                // integer or Convert throws.
                                dataGridViewSender.Cells[(int)TPGEFields.Value].Value = ((char)(Convert.ToInt16(myControl.FormattedValue))).ToString();
                                break;
                            case "UCTRLOCTALFIELD":
                                // Octal fields are rendered through GetValueFormatted with the
                                // soft key's display format and padding, before the paired
                                // altitude update below.
                                dataGridViewSender.Cells[(int)TPGEFields.Value].Value = GetValueFormatted(softkeyObject.Control.DisplayFormat, myControl.FormattedValue, softkeyObject.Control.DisplayPadding);
                                // The altitude is recomputed only on "Frame Details Menu", only
                                // for the "If MODE A Reply" editor, and only when the flag is not
                                // MODE_C_REPLY_TO_MODE_A. The flag is set to that value just
                                // before the partner editor's Value is assigned and reset to
                                // MODE_A_REPLY_TO_MODE_C afterwards. If that assignment re-enters
                                // this handler, the nested call fails this test and does not loop
                                // back.
                                if (collectionMenus[currentMenu].ToString().CompareTo("Frame Details Menu") == 0 &&
                                   sName.CompareTo("If MODE A Reply") == 0 && modecreplyactionEvent != eActionEvent.MODE_C_REPLY_TO_MODE_A)
                                {
                                    #region ~ Calculate encoded altitude from MODE A reply ~ 

                                    // The locals below carry the value through three forms: the
                                    // octal display text parsed as int, its base-8 value, and the
                                    // container's double result. iDoubleValueConverter is reused
                                    // later as the TryParse output for the panel editor.
                                    int iHexAsInt = 0;
                                    int iValueConverter = 0;
                                    double iDoubleValueConverter = 0.0;
                                    // Receives the decoded altitude text, which becomes the
                                    // InitialValue of the first soft key with CodingID 1 and is
                                    // formatted into that key's grid row. It is also parsed as a
                                    // double for the editor at child index 2 of the panel entry at
                                    // the same index, which assumes panelMenu's children follow
                                    // arrCollection's order.
                                    string sHexConvertorValue = string.Empty;
                                    
                                    // retrieve greycode/HEX value [Octal dispaly convert to Hex value]
                                    if (!int.TryParse(myControl.FormattedValue, out iValueConverter))
                                        iValueConverter = 0;
                                    // The octal digits shown in the editor are re-read in base 8,
                                    // so "1234" gives 1*512 + 2*64 + 3*8 + 4 = 668. Unparseable
                                    // text becomes 0 first, and a digit 8 or 9 would make
                                    // Convert.ToInt32 throw FormatException.
                                    iHexAsInt = Convert.ToInt32(iValueConverter.ToString(), 8);

                                    // The base-8 value and the soft key's MaxBits go to the
                                    // container. The double it returns is rounded to int by
                                    // Convert.ToInt32 before being decoded into altitude text.
                                    iDoubleValueConverter = myContainer.SetModeACode(iHexAsInt, softkeyObject.Control.MaxBits);
                                    
                                    // calculate altitude from mode a code
                                    sHexConvertorValue = myContainer.GetDecodeModeCAltitude(Convert.ToInt32(iDoubleValueConverter));

                                    // select copy of soft key
                                    SoftKey codedSoftKey = (from s in arrCollection.Cast<SoftKey>()
                                                            where s.Control.CodingID == 1
                                                            select s).FirstOrDefault();

                                    // update encoded altitude
                                    codedSoftKey.Control.InitialValue = sHexConvertorValue;

                                    // get index of softkey in collection
                                    int encodedAltitudeSKIndex = (from p in arrCollection.Cast<SoftKey>().Select((s, i) => new { k = s, v = i })
                                                                  where p.k.Control.CodingID == 1
                                                                  select p).FirstOrDefault().v;

                                    // update collection
                                     arrCollection[encodedAltitudeSKIndex] = codedSoftKey;

                                    // retrieve the DGV that was the control sender
                                    DataGridViewRow objDataGridViewRow = (DataGridViewRow)codedSoftKey.Control.Sender;

                                    // If DF is not Encoded Altitude verify padding it is required on display string
                                    objDataGridViewRow.Cells[(int)TPGEFields.Value].Value = GetValueFormatted(codedSoftKey.Control.DisplayFormat, sHexConvertorValue, codedSoftKey.Control.DisplayPadding);

                                    // avoid event callback while the panel value is being changed
                                    modecreplyactionEvent = eActionEvent.MODE_C_REPLY_TO_MODE_A;

                                    // update panel menu, retrieve encoded altitude soft key control panel and update numeric edit
                                    ((NumericEdit)panelMenu.Controls[encodedAltitudeSKIndex].Controls[2]).Value = (double.TryParse(sHexConvertorValue, out iDoubleValueConverter)) ? iDoubleValueConverter : 0;

                                    // reset flag
                                    modecreplyactionEvent = eActionEvent.MODE_A_REPLY_TO_MODE_C;
                                    #endregion ~ Calculate encoded altitude from MODE A reply ~ 
                                }
                                break;
                            default:
                                // Every other field name is rendered through GetValueFormatted
                                // with the soft key's display format and padding.
                                dataGridViewSender.Cells[(int)TPGEFields.Value].Value = GetValueFormatted(softkeyObject.Control.DisplayFormat, myControl.FormattedValue, softkeyObject.Control.DisplayPadding);

                                // This is the reverse direction: on the same menu, an edit to "If
                                // MODE C Reply" recomputes the Mode A reply, under the same flag
                                // guard.
                                if (collectionMenus[currentMenu].ToString().CompareTo("Frame Details Menu") == 0 &&
                                   sName.CompareTo("If MODE C Reply") == 0 && modecreplyactionEvent != eActionEvent.MODE_C_REPLY_TO_MODE_A)
                                {
                                    #region ~ Calculate Mode A Reply from Mode C altitude ~

                                    int myValueConverter = 0;
                                    double myDoubleValueConverter = 0.0;
                                    int myEncodedAltitude = 0;
                                    // Receives the Mode A code text. The soft key with CodingID 15
                                    // stores it left-padded to four characters ("17" becomes
                                    // "0017"), while its grid cell goes through GetValueFormatted
                                    // and its panel editor gets the parsed double.
                                    string sHexConvertorValue = string.Empty;

                                    // Unparseable altitude text is encoded as 0; the second
                                    // argument is always the constant 1.
                                    myEncodedAltitude = myContainer.GetEncodeAltitude((int.TryParse(myControl.FormattedValue, out myValueConverter)) ? myValueConverter : 0, 1);

                                    // The encoded altitude and the soft key's MaxBits produce the
                                    // Mode A code as text.
                                    sHexConvertorValue = myContainer.GetModeACode(myEncodedAltitude, softkeyObject.Control.MaxBits);

                                    // select copy of soft key
                                    SoftKey codedSoftKey = (from s in arrCollection.Cast<SoftKey>()
                                                            where s.Control.CodingID == 15
                                                            select s).FirstOrDefault();

                                    // update soft key object
                                    codedSoftKey.Control.InitialValue = sHexConvertorValue.PadLeft(4, '0');

                                    // get index of softkey in collection
                                    int modeareplySKIndex = (from p in arrCollection.Cast<SoftKey>().Select((s, i) => new { k = s, v = i })
                                                             where p.k.Control.CodingID == 15
                                                             select p).FirstOrDefault().v;

                                    // update collection
                                    arrCollection[modeareplySKIndex] = codedSoftKey;

                                    // retrieve the DGV that was the control sender
                                    DataGridViewRow objDataGridViewRow = (DataGridViewRow)codedSoftKey.Control.Sender;

                                    // If DF is not Encoded Altitude verify padding it is required on display string
                                    objDataGridViewRow.Cells[(int)TPGEFields.Value].Value = GetValueFormatted(codedSoftKey.Control.DisplayFormat, sHexConvertorValue, codedSoftKey.Control.DisplayPadding);

                                    // avoid event callback
                                    modecreplyactionEvent = eActionEvent.MODE_C_REPLY_TO_MODE_A;

                                    // update panel menu
                                    (((NumericEdit)panelMenu.Controls[modeareplySKIndex].Controls[1])).Value = (double.TryParse(sHexConvertorValue, out myDoubleValueConverter)) ? myDoubleValueConverter : 0;
                                    // The Mode A panel entry takes its value in child 1 and shows
                                    // the padded code as text in child 0, unlike the
                                    // encoded-altitude entry whose editor is child 2. Both rely on
                                    // panelMenu children sharing arrCollection's indices.
                                    panelMenu.Controls[modeareplySKIndex].Controls[0].Text = sHexConvertorValue.PadLeft(4, '0');

                                    // reset flag
                                    modecreplyactionEvent = eActionEvent.MODE_A_REPLY_TO_MODE_C;
                                    #endregion ~ Calculate Mode A Reply from Mode C altitude ~
                                }
                                break;
                        }

                        // Write changed values to the container dataset
                        // update waypoint parameter name and value,
                        // waypoint name and extension code values
                        if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
                            collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
                        {
                            // For the waypoint and behavioral-parameter menus,
                            // UpdateBDSRegisterParameterValue runs after the grid cell above has
                            // been written.
                            UpdateBDSRegisterParameterValue();
                        }
					}

                    // set ACP element
					arrCollection[iControlID] = softkeyObject;
					// Stores the edited soft key back at its slot and the list back under its
					// page, so later page lookups see the new InitialValue.
					collectionSoftkeyByMenuSplittedinPages[iPageID] = arrCollection;

					// Update the associated source collection since the written value
					// might have been clipped by constraints on the max value
					UpdateSourceCollection(softkeyObject);

					// bind containers to the control
					if (myControl.DataBindings != null &&
						myControl.DataBindings.Count > 0 &&
						myControl.DataBindings[0] != null &&
						iDatasetTableID >= 0 &&
						iDatasetRowID >= 0)
					{
						// Writes only when the first-row cell of the tagged table differs as text
						// from the editor's value, or when the event reports a changed value.
						// Rows[0] is always used, and iDatasetRowID picks the column from
						// ItemArray.
						if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.Value.ToString() ||
							e.NewValue != e.OldValue)
						{
							// Parameter-value editors write only on the waypoint menus, and only
							// while the matching waypoints view is not changing rows; on other
							// menus nothing is written.
							if (softkeyObject.Name.Contains("Parameter Value"))
							{
								if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
									collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
								{
									if (!tcasWaypoints.ChangingRow)
									{
										// WriteValue pushes the editor value into the bound data
										// source. AcceptChanges then commits every pending change
										// in currentDataSet, not just this cell.
										myControl.DataBindings["Value"].WriteValue();
										currentDataSet.AcceptChanges();
									}
								}
								// "Video Waypoints Menu" uses tcasVTWaypoints.ChangingRow for the
								// same guard.
								if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0)
								{
									if (!tcasVTWaypoints.ChangingRow)
									{
										myControl.DataBindings["Value"].WriteValue();
										currentDataSet.AcceptChanges();
									}
								}
							}
							else if (softkeyObject.Name.Contains("PSP1") ||
								softkeyObject.Name.Contains("PSP2") ||
								softkeyObject.Name.Contains("PSP1") ||
								softkeyObject.Name.Contains("PWP1") ||
								softkeyObject.Name.Contains("PWP2") ||
								softkeyObject.Name.Contains("PWP3") ||
								softkeyObject.Name.Contains("PWP4"))
							{
								// PSP and PWP editors write only while tpgeXPDRTx is not loading
								// its page.
								if (!tpgeXPDRTx.LoadingPage)
								{
									myControl.DataBindings["Value"].WriteValue();
									currentDataSet.AcceptChanges();
								}
							}
							else
							{
								// TCAS IIntruder Dataset dasn't any sense for working with the pagination feature 
								if (softkeyObject.Name.Contains("Number"))
								{
									// For intruder number and reference bindings, the intruder
									// view is told before the write that the change comes from an
									// external source and that its paged button options need
									// refreshing. Only the first flag is cleared after the write.
									if (softkeyObject.Control.Binding.Contains("Display.INumber") || 
										softkeyObject.Control.Binding.Contains("Display.IReference"))
                                    {
                                        if (tcasIntruder != null)
                                        {
                                            tcasIntruder.LoadingFromExternalSource = true;
                                            tcasIntruder.RefreshSplitCollectionButtonOptionsInPages = true;
                                        }
									}
								}

								// Outside the special cases, the write happens only while the
								// "Value" binding is active.
								if (myControl.DataBindings["Value"].IsBinding)
								{
									myControl.DataBindings["Value"].WriteValue();
									currentDataSet.AcceptChanges();
								}

								// TCAS IIntruder Dataset dasn't any sense for working with the pagination feature 
								if (softkeyObject.Name.Contains("Number"))
								{
									if (softkeyObject.Control.Binding.Contains("Display.INumber") || 
										softkeyObject.Control.Binding.Contains("Display.IReference"))
									{
                                        if (tcasIntruder != null)
                                        {
                                            tcasIntruder.LoadingFromExternalSource = false;
                                        }
                                    }
								}
							}
						}
					}
				}
				// No soft page defined, simple operation
				else if (myControl.DataBindings != null &&
						myControl.DataBindings.Count > 0 &&
						myControl.DataBindings[0] != null &&
						iDatasetTableID >= 0 &&
						iDatasetRowID >= 0)
				{
					// The fallback path compares only the dataset text with the control value;
					// unlike the soft-key path, it ignores the event's old and new values.
					if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.Value.ToString())
					{
						myControl.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					}
				}
			}

			// Reached whether or not anything was written, so the refresh signal fires for
			// negative tag IDs too; an exception thrown above skips it.
			doRefresh.Set();
		}

		/// <summary>
		/// Handle onvalueChanged event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Numeric Editor</param>
		/// <param name="AfterChangeNumericValueEventArgs"></param>
		private void HandleControlMinMaxNumEditAfterChangeValue(object sender, EventArgs e)
		{
			// Follows the same flow as the NumericEdit handler for a NumericUpDown, without the
			// Mode A/Mode C pairing or the menu-specific write guards.
			NumericUpDown myControl = (NumericUpDown)sender;
			string[] controlTagArray = myControl.Tag.ToString().Split(',');
			int iPageID = Convert.ToInt16(controlTagArray[0]);
			int iControlID = Convert.ToInt16(controlTagArray[1]);
			int iDatasetTableID = Convert.ToInt16(controlTagArray[2]);
			int iDatasetRowID = Convert.ToInt16(controlTagArray[3]);
			int iHitIndex = 0;

			if (iPageID >= 0 && iControlID >= 0)
			{
                // The lookup key here is only the text after the last underscore, with no space
                // replacement, so "nud_Range_Max" gives "Max".
                if (IsSoftKeyInPage((byte)iPageID, myControl.Name.Substring(myControl.Name.LastIndexOf('_') + 1), ref iHitIndex))
                {
                    ArrayList arrCollection = (ArrayList)collectionSoftkeyByMenuSplittedinPages[iPageID];
                    SoftKey softkeyObject = (SoftKey)arrCollection[iControlID];
                    if (softkeyObject.Control.Format.ToUpper().Contains("numeric".ToUpper()))
                    {
                        // Stores the decimal value's own text, which keeps its scale: 5.50m gives
                        // "5.50".
                        softkeyObject.Control.InitialValue = myControl.Value.ToString();
                    }

					// update these values down into the softkey object
					if (softkeyObject.Control.Sender != null &&
						softkeyObject.Control.Sender.GetType().Name == "DataGridViewRow")
					{
						DataGridViewRow dataGridViewSender = (DataGridViewRow)softkeyObject.Control.Sender;
						// The grid cell gets the same text passed through GetValueFormatted with
						// the soft key's display format and padding.
						dataGridViewSender.Cells[(int)TPGEFields.Value].Value = GetValueFormatted(softkeyObject.Control.DisplayFormat, myControl.Value.ToString(), softkeyObject.Control.DisplayPadding);
					}

					arrCollection[iControlID] = softkeyObject;
					collectionSoftkeyByMenuSplittedinPages[iPageID] = arrCollection;

					// Update the associated source collection since the written value
					// might have been clipped by constraints on the max value
					UpdateSourceCollection(softkeyObject);

					// bind containers to the control
					if (myControl.DataBindings != null &&
						myControl.DataBindings.Count > 0 &&
						myControl.DataBindings[0] != null &&
						iDatasetTableID >= 0 &&
						iDatasetRowID >= 0)
					{
						// Written only when the first-row dataset cell and the control value
						// differ as text.
						if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.Value.ToString())
						{
							myControl.DataBindings["Value"].WriteValue();
							currentDataSet.AcceptChanges();
						}
					}
				}
				// No soft page defined, simple operation
				else if (myControl.DataBindings != null &&
					myControl.DataBindings.Count > 0 &&
					myControl.DataBindings[0] != null &&
					iDatasetTableID >= 0 &&
					iDatasetRowID >= 0)
				{
					if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.Value.ToString())
					{
						myControl.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					}
				}
			}

			// Signals doRefresh after every non-throwing call, including when no slot matched.
			doRefresh.Set();
		}

        /// <summary>
        /// Handle keypress event for Control Numeric Editor Controllers.
        /// Control basic internal keyboard sent (a-z 0-9 ...)
        /// </summary>
        /// <param name="sender">Numeric Editor</param>
        /// <param name="Key press event arguments"></param>
        private void HandleControlNumKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            NumericEdit myControl = (NumericEdit)sender;
            Regex RegHexadecimalInput = new Regex("[0-9a-fA-F]+");
            Regex RegbinaryInput = new Regex("[0-1]+");
            Regex RegOctalInput = new Regex("[0-7]+");
            Regex RegDecimalInput = new Regex("[0-9]+");
            // Only the fifth tag field matters here; a tag with fewer than five fields throws
            // IndexOutOfRangeException.
            string[] controlTagArray = myControl.Tag.ToString().Split(',');
            if (controlTagArray[4].Contains("hexadecimal"))
            {
                // Setting Handled to true swallows the key, so for "hexadecimal" tags only 0-9,
                // a-f and A-F reach the editor. Tags with any other format accept every key.
                e.Handled = !RegHexadecimalInput.Match(e.KeyChar.ToString()).Success;
            }
        }

        /// <summary>
        /// Handle keypress event for Control Numeric Editor Controllers.
        /// Control basic internal keyboard sent (a-z 0-9 ...)
        /// </summary>
        /// <param name="sender">Numeric Editor</param>
        /// <param name="Key press event arguments"></param>
        private void HandleControlMinMaxNumKeyPress(object sender, KeyPressEventArgs e)
        {
            NumericUpDown myControl = (NumericUpDown)sender;
            Regex RegHexadecimalInput = new Regex("[0-9a-fA-F]+");
            Regex RegbinaryInput = new Regex("[0-1]+");
            Regex RegOctalInput = new Regex("[0-7]+");
            Regex RegDecimalInput = new Regex("[0-9]+");
            string[] controlTagArray = myControl.Tag.ToString().Split(',');
            if (controlTagArray[4].Contains("hexadecimal"))
            {
                // The same hexadecimal key filter applies to the up-down boxes, using their fifth
                // tag field.
                e.Handled = !RegHexadecimalInput.Match(e.KeyChar.ToString()).Success;
            }
        }

        /// <summary>
		/// Handle Down (Dec.) event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Small down increment button</param>
		/// <param name="e">Event EventArgs" object instance</param>
		/// <param name="container">NumericEdit container</param>
		private void HandleClickDownIncrementEvent(object sender, EventArgs e, object container)
		{
		}

		/// <summary>
		/// Handle Down (Dec.) event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Small down increment button</param>
		/// <param name="e">Event EventArgs" object instance</param>
		/// <param name="container">NumericEdit container</param>
		private void HandleControlClickMinMaxDownIncrement(object sender, EventArgs e, object container)
		{
		}
		
		/// <summary>
		/// Handle Up (Plus) event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Small up increment button</param>
		/// <param name="e">Event EventArgs" object instance</param>
		/// <param name="container">NumericEdit container</param>
		private void HandleClickUpIncrementEvent(object sender, EventArgs e, object container)
		{
		}

		/// <summary>
		/// Handle Up (Plus) event for Numeric Editor Controllers
		/// </summary>
		/// <param name="sender">Small up increment button</param>
		/// <param name="e">Event EventArgs" object instance</param>
		/// <param name="container">NumericEdit container</param>
		private void HandleControlClickMinMaxUpIncrement(object sender, EventArgs e, object container)
		{
		}

        private void HandleClickDownDiscreteIncrementEvent(object sender, EventArgs e, object container)
        {
        }
        private void HandleClickUpDiscreteIncrementEvent(object sender, EventArgs e, object container)
        {
        }

        /// <summary>
		/// Handle onSelected changed event for comboBox Controllers
		/// </summary>
		/// <param name="sender">Combobox</param>
		/// <param name="eventargs"></param>
		private void HandleListSelectedIndexChangedEvent(object sender, EventArgs e)
		{
			// The enum type is kept to turn eIType.STATIC into its name text, which is compared
			// with the intruder type combo's selected item.
			Type eTypeControl = typeof(AlvaLor.eIType);
            ComboBox myControl = (ComboBox)sender;
            string[] controlTagArray = myControl.Tag.ToString().Split(',');

            int iPageID = Convert.ToInt16(controlTagArray[0]);
            int iControlID = Convert.ToInt16(controlTagArray[1]);
            int iDatasetTableID = Convert.ToInt16(controlTagArray[2]);
            int iDatasetRowID = Convert.ToInt16(controlTagArray[3]);
            int iHitIndex = 0;
            // Becomes true only when the selection has just been written to the dataset. It lets
            // the waypoint parameter update run even when the waypoints view is not changing rows.
            bool blContinue = false;

			if (iPageID >= 0 && iControlID >= 0)
			{
				// As in the up-down handler, the lookup key is the name text after the last
				// underscore.
				if (IsSoftKeyInPage((byte)iPageID, myControl.Name.Substring(myControl.Name.LastIndexOf('_') + 1), ref iHitIndex))
				{
					ArrayList arrCollection = (ArrayList)collectionSoftkeyByMenuSplittedinPages[iPageID];
					SoftKey softkeyObject = (SoftKey)arrCollection[iControlID];

					// On the intruders menu, a static intruder with mode index 4 may not pick item
					// 2 of the reply-antenna list. The user is told so, and the soft key, grid and
					// source collection are left unchanged.
					if (collectionMenus[currentMenu].ToString().Contains("Intruders Menu") &&
						softkeyObject.Name.Contains("Reply Antenna") &&
						softkeyObject.Control.Binding.Contains("Display.ReplyAntenna") &&
						tcasIntruder != null &&
						tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eTypeControl, eIType.STATIC) &&
						tcasIntruder.cboMode.SelectedIndex == 4 &&
						myControl.SelectedIndex == 2)
					{
                        MessageBox.Show("Selection not available for Static Intruder", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // ReadValue reloads SelectedItem from the bound data source, undoing the
                        // rejected selection before the dataset commits.
                        myControl.DataBindings["SelectedItem"].ReadValue();
                        currentDataSet.AcceptChanges();
                    }
					else
					{
						// Format is tested for null before upper-casing, so soft keys without a
						// format skip this block and go straight to the store-back below.
						if (softkeyObject.Control.Format != null && softkeyObject.Control.Format.ToUpper().Contains("discrete".ToUpper()))
						{
							// The offset in the Items property is used for
							// those menu CEs that have not been collection
                            if (softkeyObject.Control.NItems > 0)
							{
								// With NItems above zero, the combo holds plain items and the
								// item's text is stored. With none, each item is a DataRowView and
								// the row's second column (index 1) is stored instead.
								if (myControl.SelectedItem != null)
                                    softkeyObject.Control.InitialValue = myControl.SelectedItem.ToString();
							}
							else
							{
								if (myControl.SelectedItem != null)
                                {
                                    softkeyObject.Control.InitialValue = ((DataRowView)(myControl.SelectedItem)).Row[1].ToString();
                                
                                    // Mode, BINumber and InterrogationMode sources mirror the
                                    // selected index into another view's mask combo. For Mode, the
                                    // target is the interrogation-table view on "Interrogation
                                    // Table Menu" and the transmitter view otherwise.
                                    if (softkeyObject.Control.Source.Contains("Display.Mode"))
                                    {
                                        if (collectionMenus[currentMenu].ToString().CompareTo("Interrogation Table Menu") == 0)
                                            tpgeXPDRSDXITable.cboMasks.SelectedIndex = myControl.SelectedIndex;

                                        else
                                            transmitterScreen.cboMasks.SelectedIndex = myControl.SelectedIndex;
                                    }

                                    if (softkeyObject.Control.Source.Contains("Display.BINumber"))
                                    {
                                        tpgemultiBlock.cboMasks.SelectedIndex = myControl.SelectedIndex;
                                    }

                                    if (softkeyObject.Control.Source.Contains("Display.InterrogationMode"))
                                    {
                                        tpgeXPDRTx.cboMasks.SelectedIndex = myControl.SelectedIndex;
                                    }
                                }
							}

							// update these values down into the softkey object
							if (softkeyObject.Control.Sender != null &&
								myControl.SelectedItem != null &&
								softkeyObject.Control.Sender.GetType().Name == "DataGridViewRow")
							{
                                DataGridViewRow dataGridViewSender = (DataGridViewRow)softkeyObject.Control.Sender;
                                // The listed coding IDs show the item text in the Value cell. IDs
                                // 32, 33 and 34 show the text in both the Value cell and the cell
                                // at index 8. Every other ID shows the selected index in Value and
                                // the text in cell 8, so picking the third item "Off" gives "2"
                                // and "Off".
                                if (softkeyObject.Control.CodingID == 105 ||
                                    softkeyObject.Control.CodingID == 110 ||
                                    softkeyObject.Control.CodingID == 107 ||
                                    softkeyObject.Control.CodingID == 108 || 
                                    softkeyObject.Control.CodingID == 103 || 
                                    softkeyObject.Control.CodingID == 115 || 
                                    softkeyObject.Control.CodingID == 101 || 
                                    softkeyObject.Control.CodingID == 117 || 
                                    softkeyObject.Control.CodingID == 104)
                                {
                                    dataGridViewSender.Cells[(int)TPGEFields.Value].Value = myControl.SelectedItem.ToString();

                                    if (softkeyObject.Control.CodingID == 117)
                                    {
                                        // Coding ID 117 picks one of two GPS antenna soft keys by
                                        // a case-insensitive match of the item against "LATERAL";
                                        // any other text selects "GPS Antenna Long.".
                                        SoftKey selectedSoftkey = FindSoftkeyNameinPages((myControl.SelectedItem.ToString().ToUpper().CompareTo("LATERAL") == 0) ? "GPS Antenna Lateral" : "GPS Antenna Long.");
                                        // A non-empty control name is taken to mean the key was
                                        // found, and its own grid row is then refreshed from its
                                        // InitialValue.
                                        if(selectedSoftkey.Control.Name != null && selectedSoftkey.Control.Name.Length > 0)
                                        {
                                            dataGridViewSender = (DataGridViewRow)selectedSoftkey.Control.Sender;
                                            dataGridViewSender.Cells[(int)TPGEFields.Value].Value = selectedSoftkey.Control.InitialValue;
                                        }

                                        if(TPGEMLatDUATADSBFields != null)
                                        {
                                            // Column 1 is set for lateral and column 2 otherwise,
                                            // with the other one cleared, so exactly one of the
                                            // two flags is true in each field table after
                                            // AcceptChanges.
                                            TPGEMLatDUATADSBFields.dataSetTxFields.Tables[0].Rows[0][(myControl.SelectedItem.ToString().ToUpper().CompareTo("LATERAL") == 0) ? 1 : 2] = true;
                                            TPGEMLatDUATADSBFields.dataSetTxFields.Tables[0].Rows[0][(myControl.SelectedItem.ToString().ToUpper().CompareTo("LATERAL") == 0) ? 2 : 1] = false;
                                            TPGEMLatDUATADSBFields.dataSetTxFields.Tables[0].AcceptChanges();
                                        }
                                        if (TPGEMLatUATADSBFields != null)
                                        {
                                            TPGEMLatUATADSBFields.dataSetTxFields.Tables[0].Rows[0][(myControl.SelectedItem.ToString().ToUpper().CompareTo("LATERAL") == 0) ? 1 : 2] = true;
                                            TPGEMLatUATADSBFields.dataSetTxFields.Tables[0].Rows[0][(myControl.SelectedItem.ToString().ToUpper().CompareTo("LATERAL") == 0) ? 2 : 1] = false;
                                            TPGEMLatUATADSBFields.dataSetTxFields.Tables[0].AcceptChanges();
                                        }
                                        // Runs only after both field tables hold the new choice.
                                        ThruCollectionForEnablingSoftKeys();
                                    }
                                }
                                else if (softkeyObject.Control.CodingID == 32 ||
                                         softkeyObject.Control.CodingID == 33 || softkeyObject.Control.CodingID == 34)
                                {
                                    dataGridViewSender.Cells[(int)TPGEFields.Value].Value = myControl.SelectedItem.ToString();
                                    dataGridViewSender.Cells[8].Value = myControl.SelectedItem.ToString();
                                }
                                else
                                {
                                    dataGridViewSender.Cells[(int)TPGEFields.Value].Value = myControl.SelectedIndex.ToString();
                                    dataGridViewSender.Cells[8].Value = myControl.SelectedItem.ToString();
                                }
                            }
						}

						// Stores the soft key and its page list back, as in the numeric handlers,
						// before UpdateSourceCollection reads it.
						arrCollection[iControlID] = softkeyObject;
						collectionSoftkeyByMenuSplittedinPages[iPageID] = arrCollection;

						// Update the associated source collection since the written value
						// might have been clipped by constraints on the max value
						UpdateSourceCollection(softkeyObject);

						// bind containers to the control
						if (myControl.DataBindings != null)
						{
							// A selection is written only when a binding exists, an item is
							// selected and both dataset IDs are non-negative. Otherwise, a
							// CodingID 117 key only triggers RefreshPanelMenuSoftKeys.
							if (myControl.DataBindings.Count > 0 && 
								myControl.DataBindings[0] != null && 
								myControl.SelectedItem != null &&
								iDatasetTableID >= 0 && 
								iDatasetRowID >= 0)
							{
								// Compares the selected item's text with the first-row dataset
								// cell; a write sets blContinue.
								if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.SelectedItem.ToString())
								{
									myControl.DataBindings["SelectedItem"].WriteValue();
									currentDataSet.AcceptChanges();

									// indicates to proceed if the ChangeRow flag was set active
									blContinue = true;
								}

								// Update waypoint parameter value. Retrieve parameter value based
								// on the system setting mode as follows - *** CN 5.0 Only ***
								// 0,18 = DMode
								// 1 = IMode
								// 2 = GMode (not applicable)
								// 3 = USER
								if (collectionMenus[currentMenu].ToString().CompareTo("Waypoints Menu") == 0 ||
									collectionMenus[currentMenu].ToString().CompareTo("Behavioral Parameters Menu") == 0)
								{
									// On the waypoint menus, a parameter-name combo whose source
									// is Display.IMode refreshes the parameter-value soft key when
									// the selection was just written or the waypoints view is
									// changing rows.
									if (softkeyObject.Name.Contains("Parameter Name") &&
										softkeyObject.Control.Binding.Contains("Display.ParameterName") &&
										softkeyObject.Control.Source.Contains("Display.IMode"))
									{
										// The first condition should be sufficient in order to invoque 
										// the update of the parameter value of the selected waypoint
										if (blContinue || (tcasWaypoints != null && tcasWaypoints.ChangingRow))
										{
											// The selected text's position in the soft key's Items
											// picks the matching WaypointsBDSInfo entry, so the
											// second item maps to WaypointsBDSInfo[1]. Text not in
											// Items gives -1 and a null element array.
											int iSelectedIndex = softkeyObject.Control.Items.IndexOf(myControl.SelectedItem.ToString());
											object[] arrElements = (iSelectedIndex >= 0) ? (object[])mytools.WaypointsBDSInfo[iSelectedIndex] : null;
											// assign the parameter value to the arrElements structure
											if (arrElements != null &&
												tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value != null)
											{
												// Arrays are reference types, so writing column 7 of
												// the selected grid row into element 4 changes the
												// array held in WaypointsBDSInfo itself.
												arrElements[4] = tcasWaypoints.dgdWaypoints[7, WaypointGridRowSelectedIndex()].Value.ToString();
											}
											
											// The element array, which may be null, goes on with
											// the page, menu text, control index and selected
											// text.
											DefineParameterValueSoftKey(iPageID, "Intruders Menu", iControlID, myControl.SelectedItem.ToString(), arrElements, 1);
										}
									}
								}

								// Update waypoint parameter value for video units only
								if (collectionMenus[currentMenu].ToString().CompareTo("Video Waypoints Menu") == 0)
								{
									// The video waypoints menu follows the same flow with
									// tcasVTWaypoints, its own selected-row index and
									// DefineVTParameterValueSoftKey, with the ChangingRow test
									// folded into one condition.
									if (softkeyObject.Name.Contains("Parameter Name") &&
										softkeyObject.Control.Binding.Contains("Display.ParameterName") &&
										softkeyObject.Control.Source.Contains("Display.IMode") &&
										(blContinue || (tcasVTWaypoints != null && tcasVTWaypoints.ChangingRow)))
									{
										int iSelectedIndex = softkeyObject.Control.Items.IndexOf(myControl.SelectedItem.ToString());
										object[] arrElements = (iSelectedIndex >= 0) ? (object[])mytools.WaypointsBDSInfo[iSelectedIndex] : null;
										// assign the parameter value to the arrElements structure
										if (arrElements != null &&
											tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value != null)
										{
											arrElements[4] = tcasVTWaypoints.dgdWaypoints[7, VTWaypointGridRowSelectedIndex()].Value.ToString();
										}

										DefineVTParameterValueSoftKey(iPageID, "Video Blocks Definition Menu", iControlID, myControl.SelectedItem.ToString(), arrElements, 1);
									}
								}
							}
							else if (softkeyObject.Control.CodingID == 117)
							{
								RefreshPanelMenuSoftKeys(true);
							}
						}
					}
				}
				// No soft page defined, simple operation
				else if (myControl.DataBindings != null &&
					myControl.DataBindings.Count > 0 &&
					myControl.DataBindings[0] != null &&
					myControl.SelectedItem != null &&
					iDatasetTableID >= 0 &&
					iDatasetRowID >= 0)
				{
					// For combos not found on the page, the selection is written when its text
					// differs from the first-row dataset cell.
					if (currentDataSet.Tables[iDatasetTableID].Rows[0].ItemArray[iDatasetRowID].ToString() != myControl.SelectedItem.ToString())
					{
						myControl.DataBindings["SelectedItem"].WriteValue();
						currentDataSet.AcceptChanges();
						blContinue = true;
					}
				}
			}

			// Signals doRefresh after every non-throwing call, including a rejected
			// static-intruder selection.
			doRefresh.Set();
		}
    }
}
