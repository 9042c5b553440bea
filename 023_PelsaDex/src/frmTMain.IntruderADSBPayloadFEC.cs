/*
 * Keeps an intruder's stored data in step as the user edits the Air Identification, ADS-B message,
 * ground-uplink payload, FEC parity, status and altitude combo controls on the intruder page. Each
 * handler reads the control's Tag, whose second part is a table number and third a column name,
 * and skips its work unless both are usable. It then writes the edited value into the bound data
 * or into row 0 of tcasIntruder.dataSetIntruder. If an intruder type is chosen, it hands the value
 * to a Changing... method, and ChangingUATADSBData in turn stores the ADS-B mask field under the
 * Dynamic or Static record and may call ChangingUATOffSet to recompute the UAT offset. TextChanged
 * handlers also run while a new page's initial values load, whereas Validated and
 * SelectedIndexChanged handlers act only once loading is over; the ADS-B, payload and FEC
 * Validated handlers left-pad text with '0' to MaxLength, while their TextChanged counterparts
 * store it as typed.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AlvaLor;
using DorbeVan;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Handler events

        //Air Identification Fields
        private void HandleEventAirIdentificationOnTextChanged(object sender, EventArgs e)
        {
            // The cast requires the sender to be a TextBox, and the Tag must hold at least three
            // comma-separated parts, or indexing stags throws.
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            // Convert.ToInt16 throws on a non-numeric table number, so a malformed Tag fails here
            // before any of the checks below; a negative number is what turns the handler off.
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            // Work is done only for a non-empty box, once the page has finished loading, and while
            // the Text binding is active; an empty box therefore leaves the bound data untouched
            // rather than clearing it.
            if ((tberer >= 0) && (tagstr.Length > 0) && (txtBox.Text.Length > 0) && 
                (!tcasIntruder.LoadingPage) && (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
                // WriteValue pushes the typed text into the bound data source at once instead of
                // waiting for validation; no AcceptChanges follows here, unlike in the Validated
                // handler.
                txtBox.DataBindings["Text"].WriteValue();

                //If tab intruder info is selected, updates the byte column in the database
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // Passes the mode index, the intruder number and reference, the numAA value
                    // and the selected channel, with 31 and 29 as the two field numbers. The
                    // decimal-to-short and decimal-to-uint casts throw OverflowException if a
                    // spinner holds a value out of range, and a channel combo with no selection
                    // throws on ToString.
                    ChangingIntruderIdent(tcasIntruder.cboType.SelectedItem.ToString(),
                        tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        (uint)tcasIntruder.numAA.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(),
                        31, 29, txtBox.Text, CreatingIntruderPage);
                }

                // Restores the hand cursor when touch controls are active, otherwise the default
                // one; every handler here that sets the wait cursor ends this way.
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Same path as the TextChanged handler, but it calls AcceptChanges on the whole
        /// currentDataSet after writing, so pending changes in every table of that set are marked
        /// as committed.
        /// </summary>
        private void HandleEventAirIdentificationOnValidated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            // Text length is not checked here, so leaving the box empty still writes an empty
            // value and forwards it to ChangingIntruderIdent.
            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && 
                (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
                txtBox.DataBindings["Text"].WriteValue(); 
                currentDataSet.AcceptChanges();

                //If tab intruder info is selected, updates the byte column in the database
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderIdent(tcasIntruder.cboType.SelectedItem.ToString(),
                        tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        (uint)tcasIntruder.numAA.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(),
                        31, 29, txtBox.Text, CreatingIntruderPage);
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        //ADS-B Message
        private void ChangingUATOffSet(string itype, short inumber, short ireference, string channel, string value)
        {
            //Update Calculated Offset Fld in Data only
            if (value.Length > 0)
            {
                // Recomputes the UAT offset after an ADS-B message change. With a message, the
                // message is parsed into mask fields and applied either to the open intruder page
                // or, without a page, to the scenario's stored payload. With an empty message,
                // only the offset is recomputed, from the page's position spinners or, without a
                // page, from the stored Dynamic or Static intruder record.
                string MaskData = "";
                // Message length picks the mask definition: up to 36 characters selects 431,
                // anything longer selects 432. For example, a 34-character message uses 431 and a
                // 68-character one uses 432.
                int uatfecmode = ((value.Length <= 36) ? 431 : 432);
                //Get the fields definition of the Mode S Mask
                DataTable dtflds = myContainer.GetMaskIDFieldsCollection(uatfecmode, mytools.GetBytes(mytools.GetBinFormat(value, value.Length)));
                // With an intruder page open, the parsed fields go to that page; otherwise they go
                // straight into the scenario's stored UAT payload together with the own-aircraft
                // position from mytools.
                if (tcasIntruder != null)
                {
                    // The true flag and MSAddressHexFormat are passed through unchanged; MaskData
                    // is handed by reference so the call can fill it.
                    tcasIntruder.UpdateUATTargetFromADSBMessage(dtflds, true, MSAddressHexFormat, ref MaskData);
                    // The offset spinner is recalculated only when the override box is clear, so a
                    // checked override keeps the user's typed offset. The inputs are the
                    // own-aircraft latitude, longitude and altitude from mytools and the page's
                    // intruder latitude, longitude and altitude.
                    if (!tcasIntruder.chkUATOffsetOverride.Checked)
                        tcasIntruder.numOffset.Value = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        tcasIntruder.numLatitude.Value, tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value);
                }
                else currentScenario.UpdateUATLongBasicPayLoad(itype, inumber, ireference, channel, dtflds, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude);
            }
            else
            {
                // With an empty message no mask fields are parsed; only the offset is refreshed.
                if (tcasIntruder != null)
                {
                    //Update Calcualted OffSet Fld in Data only
                    if (!tcasIntruder.chkUATOffsetOverride.Checked)
                        tcasIntruder.numOffset.Value = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        tcasIntruder.numLatitude.Value, tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value);
                }
                else
                {
                    //Update Calculated Offset Fld in Data and Page
                    Type etype = typeof(eIType);
                    // Without a page, the position is read from the stored intruder record, so the
                    // page number must first be mapped to the record number for its type.
                    int inumdfref = 0;
                    DataRow r;
                    double tempvalue = 0;
                    // itype is compared with the enum member name, so only the exact strings
                    // "Dynamic" and "Static" match; any other type leaves the offset unchanged.
                    if (itype == Enum.GetName(etype, eIType.Dynamic))
                    {
                        inumdfref = currentScenario.GetINumber(eIType.eDynamic, inumber, ireference, channel);
                        // Dynamic intruders are read from table 3, and columns 40, 41 and 8 go
                        // into the positions where the page version passes latitude, longitude and
                        // altitude. A cell that does not parse as a double counts as 0.0, so an
                        // empty cell yields zero rather than an error.
                        r = currentScenario.GetIntruderRecord(3, inumdfref);
                        // The computed offset is written as a string through
                        // ChangingIntruderField, with 84 as both field numbers and the record
                        // number rather than the page number.
                        ChangingIntruderField("Dynamic", (short)inumdfref, ireference, channel, 84, 84,
                            currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                (Double.TryParse(r[40].ToString(), out tempvalue) ? tempvalue : 0.0),
                                (Double.TryParse(r[41].ToString(), out tempvalue) ? tempvalue : 0.0),
                                (Double.TryParse(r[8].ToString(), out tempvalue) ? tempvalue : 0.0)).ToString());
                    }
                    if (itype == Enum.GetName(etype, eIType.Static))
                    {
                        inumdfref = currentScenario.GetINumber(eIType.eStatic, inumber, ireference, channel);
                        // Static intruders are read from table 2, with columns 38, 39 and 6 in the
                        // same three positions.
                        r = currentScenario.GetIntruderRecord(2, inumdfref);
                        ChangingIntruderField("Static", (short)inumdfref, ireference, channel, 84, 84, 
                            currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                (Double.TryParse(r[38].ToString(), out tempvalue) ? tempvalue : 0.0),
                                (Double.TryParse(r[39].ToString(), out tempvalue) ? tempvalue : 0.0),
                                (Double.TryParse(r[6].ToString(), out tempvalue) ? tempvalue : 0.0)).ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Stores one ADS-B mask field under the intruder's Dynamic or Static record number, which
        /// GetINumber derives from page number, reference and channel. Then, for field 5 only and
        /// only when not building a new page, it refreshes the UAT offset, so field 6 never
        /// triggers an offset update. If itype matches neither name, nothing is stored, but the
        /// offset step still runs.
        /// </summary>
        private void ChangingUATADSBData(string itype, short inumber, short ireference, short mnumber, string channel, int ifield, string value, bool newpage)
        {
            Type etype = typeof(eIType);

            //Update ADS-B Mask in TargetMask Database
            if (itype == Enum.GetName(etype, eIType.Dynamic))
                currentScenario.UpdateUATADSBData(eIType.eDynamic,
                    currentScenario.GetINumber(eIType.eDynamic, inumber, ireference, channel), mnumber, ifield, value);

            // The two type checks are separate ifs, but since itype can equal only one name, at
            // most one update happens.
            if (itype == Enum.GetName(etype, eIType.Static))
                currentScenario.UpdateUATADSBData(eIType.eStatic,
                    currentScenario.GetINumber(eIType.eStatic, inumber, ireference, channel), mnumber, ifield, value);

            // Callers pass true only while an intruder page is being created, and some of them
            // pass false for particular payload indexes even then; a true value stores the field
            // but skips the offset.
            if (!newpage)
            {
                if (ifield == 5)
                {
                    // The offset is reset when no UAT test mode is selected or when the selected
                    // mode is anything other than eUATADSBMsg1090ES_Relative; in that one mode the
                    // current offset is kept.
                    if ((currentScenario.cboUATTestMode.SelectedItem == null) || 
                        ((currentScenario.cboUATTestMode.SelectedItem != null)&&
                        (currentScenario.cboUATTestMode.SelectedIndex != (int)eUATTESTMode.eUATADSBMsg1090ES_Relative) 
                        ))
                    {//Reset Ofset for new ADSB information
                        // The message value itself is passed, so an empty message makes
                        // ChangingUATOffSet take its offset-only path.
                        ChangingUATOffSet(itype, inumber, ireference, channel, value);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors a typed ADS-B message into column 91 of the intruder page's first row, then into
        /// the stored mask as field 5. Unlike the Validated handler, it also runs during the
        /// initial load of a new page, so initial values reach the stored data.
        /// </summary>
        private void HandleEventADSBMsgOnTextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            if ((tberer >= 0) && (tagstr.Length > 0))
            {
                if ((!tcasIntruder.LoadingPage) || (tcasIntruder.InitialLoadingPage))
                {//change data whenever the Initial value specified on new page                        

                    // Both a non-empty box and an active Text binding are needed, so clearing the
                    // box stores nothing until it is validated.
                    if ((txtBox.Text.Length > 0) && (txtBox.DataBindings["Text"].IsBinding))
                    {
                        this.Cursor = Cursors.WaitCursor;
                    
                        //Update Dataset Tables[0] Data
                        if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][91].ToString().CompareTo(txtBox.Text) != 0)
                        {                         
                            // The cell is written only when its current text differs, and it
                            // receives the text as typed; the padded form goes only to the mask
                            // below. AcceptChanges right after marks the row unchanged, so the
                            // edit is not reported as pending.
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][91] = txtBox.Text;
                            //Data must remain sync in Datasource and Page databinding
                            tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();
                        }

                        //Update Full Mask value, if new page only offset value calculated from latitute
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // Field 5 receives the text left-padded with '0' to MaxLength; "1A" in
                            // a box with MaxLength 6 becomes "00001A". newpage is false for
                            // payload indexes 11 and 12 even while a page is being created, so for
                            // those the offset is recalculated at once.
                            ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                1, currentScenario.cboChannel.SelectedItem.ToString(),
                                5, txtBox.Text.PadLeft(txtBox.MaxLength, '0'),
                                (CreatingIntruderPage) &&
                                ((tcasIntruder.cboPayload.SelectedIndex != 11) &&
                                (tcasIntruder.cboPayload.SelectedIndex != 12)));
                        }
                    
                        this.Cursor = ActivatedTouchCtrls? Cursors.Hand : Cursors.Default;
                    }
                }//else skip
            }
        }
        /// <summary>
        /// Handles the ground-uplink payload boxes bound to the odd columns 225 to 235. The column
        /// index is looked up by name in currentDataSet's table and then used unchanged as the
        /// column index in the intruder page's first row, so the two tables must share that layout.
        /// A column outside those six, or a name not found (IndexOf gives -1), writes nothing, yet
        /// the mask update below still runs.
        /// </summary>
        private void HandleEventRSBPayloadOnTextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];
            // Tables[tberer] is indexed before the tberer >= 0 check below, so the table number
            // must already be a valid index here.
            int colidx = currentDataSet.Tables[tberer].Columns.IndexOf(tagstr);
            if ((tberer >= 0) && (tagstr.Length > 0))
            {
                if ((!tcasIntruder.LoadingPage) || (tcasIntruder.InitialLoadingPage))
                {//change data whenever the Initial value specified on new page                            

                    // Empty text or an inactive binding skips both the row write and the mask
                    // update.
                    if ((txtBox.Text.Length > 0) && (txtBox.DataBindings["Text"].IsBinding))
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // Each case repeats the same compare-then-write step for one column.
                        switch (colidx)
                        {
                            case 225:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][225].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    // BeginEdit and EndEdit wrap the write as one row edit; no
                                    // AcceptChanges follows, so the row stays marked as modified,
                                    // unlike in the ADS-B message handlers.
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][225] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 227:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][227].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][227] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 229:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][229].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][229] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 231:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][231].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][231] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 233:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][233].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][233] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 235:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][235].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][235] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                        }

                        //Updates Datasource and Database Transponder Data
                        //Full mask value updated, if selected new page only offset value calculated from latitute
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // Mask field 5 gets the value built by
                            // tcasIntruder.GetGndUplinkMatrixPL, not this box's text, so an edit
                            // to one box resends the whole value that method returns. Here newpage
                            // drops to false only for payload index 14.
                            ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                1, currentScenario.cboChannel.SelectedItem.ToString(),
                                5, tcasIntruder.GetGndUplinkMatrixPL(),
                                (CreatingIntruderPage) && (tcasIntruder.cboPayload.SelectedIndex != 14));
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }//else skip
            }
        }
        /// <summary>
        /// Commits an ADS-B message when the box is left: column 91 always gets the zero-padded
        /// text, even if unchanged, followed by AcceptChanges, and the same padded text goes to
        /// mask field 5. Unlike the TextChanged version it also acts on an empty box, storing a
        /// string of MaxLength zeros.
        /// </summary>
        private void HandleEventADSBMsgOnValidated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
            
                //Update Page and Dataset Data
                tcasIntruder.dataSetIntruder.Tables[0].Rows[0][91] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                // AcceptChanges touches only the page dataset's first table; currentDataSet is not
                // committed here.
                tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();

                //Update Full Mask value, if new page only offset value calculated from latitute
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        1, currentScenario.cboChannel.SelectedItem.ToString(),
                        5, txtBox.Text.PadLeft(txtBox.MaxLength, '0'),
                        (CreatingIntruderPage) &&
                        ((tcasIntruder.cboPayload.SelectedIndex != 11) &&
                        (tcasIntruder.cboPayload.SelectedIndex != 12)));
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Validated counterpart of the payload handler: writes the zero-padded text into the
        /// matching odd column from 225 to 235 without comparing first, then sends
        /// GetGndUplinkMatrixPL's value as field 5.
        /// </summary>
        private void HandleEventRSBPayloadOnValidated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];
            int colidx = currentDataSet.Tables[tberer].Columns.IndexOf(tagstr);
            // Empty text is not excluded here, so clearing a box stores MaxLength zeros in its
            // column.
            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;

                switch (colidx)
                {
                    case 225:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][225] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 227:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][227] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 229:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][229] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 231:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][231] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 233:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][233] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 235:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][235] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                }

                //Updates Datasource and Database Transponder Data
                //Full mask value updated, if selected new page only offset value calculated from latitute
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // Same newpage rule as the TextChanged handler: only payload index 14 allows
                    // the offset recalculation while a page is being created.
                    ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        1, currentScenario.cboChannel.SelectedItem.ToString(),
                        5, tcasIntruder.GetGndUplinkMatrixPL(),
                        (CreatingIntruderPage) && (tcasIntruder.cboPayload.SelectedIndex != 14));
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        //FEC Parity fields
        private void HandleEventFECParityOnTextChanged(object sender, EventArgs e)
        {
            // Mirrors the FEC parity text into column 92 and into mask field 6. It needs no active
            // binding and changes no cursor. Because the field is 6, ChangingUATADSBData never
            // recalculates the offset from here, whatever newpage is.
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            if ((tberer >= 0) && (tagstr.Length > 0))
            {
                if ((!tcasIntruder.LoadingPage) || (tcasIntruder.InitialLoadingPage))
                {//change data whenever the Initial value specified on new page
                      
                    if (txtBox.Text.Length > 0)
                    {
                        //Page fields Tables[0] Updates for the ADS-B message
                        if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][92].ToString().CompareTo(txtBox.Text) != 0)
                        {
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][92] = txtBox.Text;
                            //Data must remain sync in Datasource and Page databinding
                            tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();
                        }
                        //Updates Datasource and Database Transponder Data
                        //Full mask value updated, if selected new page only offset value calculated from latitute
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // The FEC handlers pass CreatingIntruderPage unchanged as newpage,
                            // with no payload-index exception.
                            ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                1, currentScenario.cboChannel.SelectedItem.ToString(),
                                6, txtBox.Text.PadLeft(txtBox.MaxLength, '0'), CreatingIntruderPage);
                        }
                    }
                }//else skip
            }
        }
        private void HandleEventRSBFECOnTextChanged(object sender, EventArgs e)
        {
            // Handles the FEC boxes bound to the even columns 226 to 236, with the same name
            // lookup and row-write rules as the payload handler, but the mask gets field 6 from
            // GetGndUplinkMatrixFEC.
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];
            int colidx = currentDataSet.Tables[tberer].Columns.IndexOf(tagstr);
            if ((tberer >= 0) && (tagstr.Length > 0))
            {
                if ((!tcasIntruder.LoadingPage) || (tcasIntruder.InitialLoadingPage))
                {//change data whenever the Initial value specified on new page
                    // Unlike the payload handler, this one neither checks the Text binding nor
                    // sets the wait cursor.
                    if (txtBox.Text.Length > 0)
                    {
                        switch (colidx)
                        {
                            case 226:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][226].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][226] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 228:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][228].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][228] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 230:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][230].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][230] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 232:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][232].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][232] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 234:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][234].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][234] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                            case 236:
                                if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][236].ToString().CompareTo(txtBox.Text) != 0)
                                {
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0][236] = txtBox.Text;
                                    tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                                }
                                break;
                        }

                        //Updates Datasource and Database Transponder Data
                        //Full mask value updated, if selected new page only offset value calculated from latitute
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                1, currentScenario.cboChannel.SelectedItem.ToString(),
                                6, tcasIntruder.GetGndUplinkMatrixFEC(), CreatingIntruderPage);
                        }
                    }
                }//else skip
            }
        }
        /// <summary>
        /// Validated version of the FEC parity handler: writes the padded text to column 92
        /// unconditionally, calls AcceptChanges, and sends the same padded text as field 6.
        /// </summary>
        private void HandleEventFECParityOnValidated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            // Runs only once loading is over and the Text binding is active; text length is not
            // checked, so an empty box becomes all zeros.
            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
            
                //Page fields Tables[0] Updates for the ADS-B message
                tcasIntruder.dataSetIntruder.Tables[0].Rows[0][92] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();

                //Updates Datasource and Database Transponder Data
                //Full mask value updated, if selected new page only offset value calculated from latitute
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        1, currentScenario.cboChannel.SelectedItem.ToString(),
                        6, txtBox.Text.PadLeft(txtBox.MaxLength, '0'), CreatingIntruderPage);
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Validated version of the uplink FEC handler: writes padded text into the matching even
        /// column with no prior comparison, then sends GetGndUplinkMatrixFEC's value as field 6.
        /// </summary>
        private void HandleEventRSBFECOnValidated(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = txtBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];
            int colidx = currentDataSet.Tables[tberer].Columns.IndexOf(tagstr);
            // Same gate as the payload Validated handler; an empty box again becomes a run of
            // zeros.
            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && (txtBox.DataBindings["Text"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
            
                switch(colidx)
                {
                    case 226:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][226] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 228:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][228] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 230:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][230] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 232:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][232] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 234:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][234] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                    case 236:
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].BeginEdit();
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0][236] = txtBox.Text.PadLeft(txtBox.MaxLength, '0');
                        tcasIntruder.dataSetIntruder.Tables[0].Rows[0].EndEdit();
                        break;
                }

                //Updates Datasource and Database Transponder Data
                //Full mask value updated, if selected new page only offset value calculated from latitute
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // GetGndUplinkMatrixFEC is called after the row write, so the column just set
                    // already holds its padded text when it runs.
                    ChangingUATADSBData(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        1, currentScenario.cboChannel.SelectedItem.ToString(),
                        6, tcasIntruder.GetGndUplinkMatrixFEC(), CreatingIntruderPage);
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        //Status comboBox
        private void ChangingIntruderSL(string itype, int imode, short inumber, short ireference, string channel, int idfield, int isfield, string value, bool newpage)
        {
            // Stores the status value in table 3 under idfield for Dynamic or in table 2 under
            // isfield for Static, after GetINumber maps the page number to the record number.
            // inumber is overwritten by that mapping, so the DF16 reply update below receives the
            // record number; if itype matches neither name, it receives the page number unchanged.
            Type etype = typeof(eIType);

            if (itype == Enum.GetName(etype, eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.eDynamic, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            }

            if (itype == Enum.GetName(etype, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.eStatic, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            }

            // The DF16 reply update is skipped while a new page is being built.
            if (!newpage)
            {
                this.UpdateIntruderDF16Replies(inumber, itype, false);
            }
        }
        /// <summary>
        /// Commits a status combo selection: WriteValue and AcceptChanges on currentDataSet, then
        /// ChangingIntruderSL with field 27 for Dynamic and 25 for Static and the selected item's
        /// text. A combo with no selection throws on ToString at that call.
        /// </summary>
        private void HandleEventSLOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboBox = (ComboBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = cboBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            if ((tberer >= 0) && (tagstr.Length > 0) && (!tcasIntruder.LoadingPage) && (cboBox.DataBindings["SelectedItem"].IsBinding))
            {
                this.Cursor = Cursors.WaitCursor;
                // SelectedItem is written through the binding first so the data source holds the
                // new value before AcceptChanges marks it committed.
                cboBox.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                //If tab intruder info is selected, updates the byte column in the database
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderSL(tcasIntruder.cboType.SelectedItem.ToString(),
                        tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(),
                        27, 25, cboBox.SelectedItem.ToString(), CreatingIntruderPage);
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        //Air Identification altitude
        private void HandleEventRIAQ0OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Commits this combo's selection like the status combo, but without a wait cursor, and
            // forwards it straight to ChangingIntruderField with 28 and 26 in the positions where
            // ChangingIntruderSL takes its Dynamic and Static fields; no newpage flag is involved.
            ComboBox cboBox = (ComboBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = cboBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            // Selections made while the page is loading are ignored, so values set by loading the
            // page are not written back.
            if ((tberer >= 0) && (tagstr.Length > 0) && 
                (!tcasIntruder.LoadingPage) && (cboBox.DataBindings["SelectedItem"].IsBinding))
            {
                cboBox.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                //If tab intruder info is selected, updates the byte column in the database
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(),
                        28, 26, cboBox.SelectedItem.ToString());
                }
            }
        }
        /// <summary>
        /// Same as the RIAQ0 handler, differing only in the field numbers 29 and 27, one above each
        /// of that handler's.
        /// </summary>
        private void HandleEventRIAQ1OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboBox = (ComboBox)sender;
            //Tag = "TabltNm,Tablenumber,Tablecolumnname"
            //Get the name of the tagged column
            string[] stags = cboBox.Tag.ToString().Split(',');
            int tberer = Convert.ToInt16(stags[1]);
            string tagstr = stags[2];

            if ((tberer >= 0) && (tagstr.Length > 0) &&
                (!tcasIntruder.LoadingPage) && (cboBox.DataBindings["SelectedItem"].IsBinding))
            {
                cboBox.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                //If tab intruder info is selected, updates the byte column in the database
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                        (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(),
                        29, 27, cboBox.SelectedItem.ToString());
                }
            }
        }
        #endregion
    }
}
