/*
 * Keeps the squitter grid's rows and the field soft keys in step with the user's edits on the main
 * form. Each grid row stores a frame as hex text in column 6, plus the df, ci and aa values in
 * columns 9, 8 and 3. The helpers turn that hex into a binary string with mytools.GetBinFormat,
 * read or replace bit ranges by character position, re-encode the result and write the hex and CRC
 * back. CreateMEFieldsDetailSoftkeys unpacks the selected row into bytes and finds a partner
 * position row to supply latitude and longitude. It then asks myContainer for a field table and
 * turns each visible field into a configured SoftKey, filling dgdTxFields row for row. The
 * handlers show a wait cursor while they work and then restore Hand or Default according to
 * ActivatedTouchCtrls.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;
using DorbeVan;

namespace PelsaDex
{
    public partial class frmTMain
    {
        #region Handle Control events

        /// <summary>
        /// Writes a new afca into every grid row's frame and into column 37 of the first intruder
        /// dataset row. For each row the frame is decoded to binary, characters 5 to 7 are replaced
        /// with afca as a three-character binary string, and the result is re-encoded. The grid's
        /// afca, CRC and hex columns are then refreshed. The value fills exactly three characters
        /// only for afca 0 to 7. For example, 5 becomes "101" and 2 becomes "010".
        /// </summary>
        private void ThruMSSquitterGridForChangingAFCA(byte afca)
        {
            string binTx = "";
            byte ci = 0;
            byte df = 0;
            UInt32 aa = 0;
            UInt32 crc = 0;

            // Output buffer that Encoding_ByMode fills by ref; the same array is reused for every
            // row.
            ushort[] encodedFrame = new ushort[14];

            // The dataset is updated before any grid row changes, so it holds the new value even
            // if a later row fails to convert.
            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][37] = Convert.ToInt16(afca);

            // Every row is rewritten, not only the selected one, so all frames carry the same
            // afca.
            for (int i = 0; i < tcasModeSSquitter.dgdSquitter.Rows.Count; i++)
            {
                // Each column is read as text and converted, so an empty or non-numeric cell
                // throws a FormatException and stops the loop part-way.
                df = Convert.ToByte(tcasModeSSquitter.dgdSquitter[9, i].Value.ToString());
                ci = Convert.ToByte(tcasModeSSquitter.dgdSquitter[8, i].Value.ToString());
                aa = Convert.ToUInt32(tcasModeSSquitter.dgdSquitter[3, i].Value.ToString());
                // df is passed along with the hex text so GetBinFormat can produce the binary
                // string for that frame length.
                binTx = mytools.GetBinFormat(tcasModeSSquitter.dgdSquitter[6, i].Value.ToString(), df);
                // Remove(5, 3) drops the zero-based characters 5, 6 and 7, and Insert puts the
                // padded afca bits in the same place. The string length stays the same when afca
                // fits in three bits.
                binTx = binTx.Remove(5, 3).Insert(5, Convert.ToString(afca, 2).PadLeft(3, '0'));

                // binTx and crc come back by ref, and the three writes below rely on those updated
                // values.
                mytools.Encoding_ByMode(ci, df, aa, mytools.OwnModeSAA, ref binTx, ref encodedFrame, ref crc);
                //garanzia che l'AFCA venga inserita correttamente
                tcasModeSSquitter.dgdSquitter[2, i].Value = afca.ToString();
                // The CRC is shown as six upper-case hex digits; for example, a crc of 0xABC is
                // written as "000ABC".
                tcasModeSSquitter.dgdSquitter[5, i].Value = (Convert.ToString(crc, 16)).PadLeft(6, '0').ToUpper();
                // The hex written back is built from the re-encoded binary, so the next pass over
                // column 6 reads the new afca.
                tcasModeSSquitter.dgdSquitter[6, i].Value = mytools.GetHexFormat(binTx);
            }
        }
        /// <summary>
        /// Runs after the df numeric control changes. The grid is rebuilt only when the new value
        /// differs from column 1 of the first grid row, and the soft keys are refreshed after every
        /// qualifying change.
        /// </summary>
        private void HandleEventDFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // A wait cursor covers the grid rebuild, which can walk every row.
            Cursor = Cursors.WaitCursor;

            var c = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // Tag holds comma-separated parts. Index 1 is an id and index 2 a mask name, so a Tag
            // with fewer than three parts throws here.
            var parameters = c.Tag.ToString().Split(',');
            int id = Convert.ToInt16(parameters[1]);
            string maskname = parameters[2];
            // Changes from controls with a negative id or an empty mask name are ignored, apart
            // from the cursor reset.
            if (id >= 0 && maskname.Length > 0)
            {
                // Only row 0 is compared. An empty grid skips the rebuild, and (byte)c.Value drops
                // any fractional part before the comparison.
                if (tcasModeSSquitter.dgdSquitter.Rows.Count > 0 && Convert.ToByte(tcasModeSSquitter.dgdSquitter[1, 0].Value.ToString()) != (byte)c.Value)
                {
                    // Hands the intruder panel's current settings and the new value to
                    // ThruMSSquitterGridForChangingDF. The value is cast to byte, and the two
                    // boolean literals are passed as true then false.
                    ThruMSSquitterGridForChangingDF((short)tcasIntruder.numIntruder.Value,
                        tcasIntruder.cboType.SelectedItem.ToString(),
                        tcasIntruder.cboMode.SelectedIndex,
                        tcasIntruder.cboPosType.SelectedIndex,
                        (uint)tcasIntruder.numAA.Value,
                        tcasIntruder.cboDO260.SelectedIndex,
                        tcasIntruder.chkGround.Checked,
                        (byte)c.Value,
                        true,
                        false, (short)tcasIntruder.numIMF.Value);
                }
                // Runs whether or not the grid was rebuilt, so the soft keys reflect the current
                // selection.
                ThruCollectionForEnablingSoftKeys();
            }
            // Restores the touch-mode cursor or the default cursor; this line runs even when the
            // Tag check skipped the work.
            Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

        }
        /// <summary>
        /// A cell click changes the current row, so the soft keys are rebuilt from the newly
        /// selected frame.
        /// </summary>
        private void HandleEventExtendedGridOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ThruCollectionForEnablingSoftKeys();
            Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Runs after the afca control changes. It pushes the control's value into its bound data,
        /// commits the dataset, then rewrites every grid frame with the new value.
        /// </summary>
        private void HandleEventAFCAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            var c = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // Same Tag layout as the df handler: index 1 is the id and index 2 the mask name.
            var parameters = c.Tag.ToString().Split(',');
            int id = Convert.ToInt16(parameters[1]);
            string maskname = parameters[2];
            if (id >= 0 && maskname.Length > 0)
            {
                // Needs a binding on the "Value" property. WriteValue pushes the control's value
                // to the data source before the dataset is committed.
                c.DataBindings["Value"].WriteValue();
                // AcceptChanges marks the pending edits as unchanged, so the value written just
                // above counts as committed data.
                currentDataSet.AcceptChanges();
                // The control's double value is cast to byte; fractions are dropped before the
                // bits are built.
                ThruMSSquitterGridForChangingAFCA((byte)c.Value);
            }
            Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a squitter row acts like pressing the cmdMEFields button; nothing
        /// happens if the squitter panel is not created.
        /// </summary>
        private void HandleEventSquitterDataGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tcasModeSSquitter != null)
            {
                HandleOnClickOnButtonOptionEvent(tcasModeSSquitter.cmdMEFields, new EventArgs());
            }
        }

        /// <summary>
        /// Finds latitude and longitude from another position row in the grid. Both outputs start
        /// at 0 and stay 0 unless the given mask name is a position kind and another row matches. A
        /// matching row must also be a position kind and differ from the caller in both mask id
        /// (column 10) and row id (column 7). The first such row wins. With imode 1 and itype 2,
        /// two 12-bit fields are read at characters 64 and 76. Otherwise two 17-bit fields are read
        /// at 54 and 71.
        /// </summary>
        private void GetLatLongPartner(string maskname, int maskid, long rowid, int imode, int itype, ref int vlat, ref int vlong)
        {
            vlat = 0;
            vlong = 0;
            // ToUpper makes the three substring tests case-insensitive.
            if (maskname.ToUpper().Contains("AIRBORNE POSITION") || maskname.ToUpper().Contains("SURFACE POSITION") || maskname.ToUpper().Contains("NO POSITION INFORMATION"))
            {
                for (int vm32 = 0; vm32 < tcasModeSSquitter.dgdSquitter.Rows.Count; vm32++)
                {
                    // The parameter is reused to hold each row's name; the caller's name was only
                    // needed for the test above.
                    maskname = tcasModeSSquitter.dgdSquitter[0, vm32].Value.ToString();
                    if (maskname.ToUpper().Contains("AIRBORNE POSITION") || maskname.ToUpper().Contains("SURFACE POSITION") || maskname.ToUpper().Contains("NO POSITION INFORMATION"))
                    {
                        // Both ids must differ. A row sharing either the caller's mask id or its
                        // row id is skipped.
                        if (maskid != Convert.ToInt32(tcasModeSSquitter.dgdSquitter[10, vm32].Value.ToString()) && rowid != Convert.ToInt64(tcasModeSSquitter.dgdSquitter[7, vm32].Value.ToString()))
                        {
                            var vdf32 = Convert.ToInt16(tcasModeSSquitter.dgdSquitter[9, vm32].Value.ToString());
                            // The frame must decode to at least 88 characters, since the widest
                            // reads below end at character 87.
                            var vbin32 = mytools.GetBinFormat(tcasModeSSquitter.dgdSquitter[6, vm32].Value.ToString(), vdf32);
                            if (imode == 1)
                            {
                                if (itype == 2)
                                {
                                    // Characters 64 to 75 and 76 to 87 are parsed as base-2
                                    // numbers; for example, "000000000101" gives 5.
                                    vlat = Convert.ToInt32(vbin32.Substring(64, 12), 2);
                                    vlong = Convert.ToInt32(vbin32.Substring(76, 12), 2);
                                }
                                else
                                {
                                    // Two 17-bit fields at characters 54 to 70 and 71 to 87, also
                                    // ending at character 87.
                                    vlat = Convert.ToInt32(vbin32.Substring(54, 17), 2);
                                    vlong = Convert.ToInt32(vbin32.Substring(71, 17), 2);
                                }
                            }
                            else
                            {

                                vlat = Convert.ToInt32(vbin32.Substring(54, 17), 2);
                                vlong = Convert.ToInt32(vbin32.Substring(71, 17), 2);
                            }
                            // Stops at the first matching row, so later rows are never consulted.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds a partner position row whose single flag bit differs from the one in source, and
        /// takes latitude and longitude from that row. The flag is character 63 for imode 1 with
        /// itype 2, otherwise character 53. In each case it is the character just before the field
        /// that is read. Any row with the same flag, including a row identical to source, is passed
        /// over. Only airborne and surface names count here; "no position information" rows are not
        /// considered. Outputs stay 0 when nothing matches.
        /// </summary>
        private void GetBDSLatLongPartner(string maskname, string source, int imode, int itype, ref int vlat, ref int vlong)
        {
            byte vCPR = 0;
            vlat = 0;
            vlong = 0;
            if (maskname.ToUpper().Contains("AIRBORNE POSITION") || maskname.ToUpper().Contains("SURFACE POSITION"))
            {
                if (imode == 1)
                {
                    if (itype == 2)
                    {
                        // Convert.ToByte with base 2 turns the one-character string into 0 or 1.
                        vCPR = Convert.ToByte(source.Substring(63, 1), 2);
                    }
                    else
                    {
                        vCPR = Convert.ToByte(source.Substring(53, 1), 2);
                    }
                }
                else
                {
                    vCPR = Convert.ToByte(source.Substring(53, 1), 2);
                }
                // Rows are scanned in grid order, and the first row with the opposite flag is
                // used.
                for (int vm32 = 0; vm32 < tcasModeSSquitter.dgdSquitter.Rows.Count; vm32++)
                {
                    maskname = tcasModeSSquitter.dgdSquitter[0, vm32].Value.ToString();
                    if (maskname.ToUpper().Contains("AIRBORNE POSITION") || maskname.ToUpper().Contains("SURFACE POSITION"))
                    {
                        var vdf32 = Convert.ToInt16(tcasModeSSquitter.dgdSquitter[9, vm32].Value.ToString());
                        // Each candidate frame is decoded the same way as source so the character
                        // positions line up.
                        var vbin32 = mytools.GetBinFormat(tcasModeSSquitter.dgdSquitter[6, vm32].Value.ToString(), vdf32);
                        byte vnCPR = 0;
                        if (imode == 1)
                        {
                            if (itype == 2)
                            {
                                vnCPR = Convert.ToByte(vbin32.Substring(63, 1), 2);
                            }
                            else
                            {
                                vnCPR = Convert.ToByte(vbin32.Substring(53, 1), 2);
                            }
                        }
                        else
                        {
                            vnCPR = Convert.ToByte(vbin32.Substring(53, 1), 2);
                        }
                        // Pairing happens only between rows whose flag bits differ, for example a
                        // row with 0 and one with 1.
                        if (vCPR != vnCPR)
                        {
                            if (imode == 1)
                            {
                                if (itype == 2)
                                {
                                    vlat = Convert.ToInt32(vbin32.Substring(64, 12), 2);
                                    vlong = Convert.ToInt32(vbin32.Substring(76, 12), 2);
                                }
                                else
                                {
                                    vlat = Convert.ToInt32(vbin32.Substring(54, 17), 2);
                                    vlong = Convert.ToInt32(vbin32.Substring(71, 17), 2);
                                }
                            }
                            else
                            {
                                vlat = Convert.ToInt32(vbin32.Substring(54, 17), 2);
                                vlong = Convert.ToInt32(vbin32.Substring(71, 17), 2);
                            }
                            // The first differing row ends the search.
                            break;
                        }
                    }
                }
            }
        }
        #endregion       

        #region Soft Keys

        /// <summary>
        /// Builds one SoftKey for each visible field of the selected grid row's frame and fills the
        /// matching dgdTxFields rows with value, minimum and maximum text. Returns an empty list
        /// when no row is current. Fields whose format code is not handled by the switch produce no
        /// soft key. Hidden fields get no soft key, and their grid rows are hidden.
        /// </summary>
        private ArrayList CreateMEFieldsDetailSoftkeys()
        {
            //Creazione dei soft keys 
            Type enumType = typeof(eFieldFormats);
            SoftKey vSoftKey;
            ArrayList vlistSoftKeys = new ArrayList();
            // 14 bytes hold the 112-bit frame, 8 bits per byte.
            byte[] vbMessage = new byte[14];
            DataTable vdtCollection;
            bool vvis, vedit, vvar;
            // Reused scratch value for parsed field values and for Double.TryParse.
            double vd = 0;

            // Selector passed to GetListOFAttributtes, chosen by CodingID in the list-field
            // branch.
            int vcod = 0;
            int latitude = 0;
            int longitude = 0;

            if (tcasModeSSquitter.dgdSquitter.CurrentRow != null)
            {
                //<<information del DO 260>>
                myContainer.SetDO260(tcasIntruder != null ? tcasIntruder.cboDO260.SelectedIndex + 1 : 1);
                byte _df = Convert.ToByte(tcasModeSSquitter.dgdSquitter[9, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString());
                byte _ci = Convert.ToByte(tcasModeSSquitter.dgdSquitter[8, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString());
                string _tx = tcasModeSSquitter.dgdSquitter[6, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString();
                string _binTx = mytools.GetBinFormat(_tx, _df);
                int ibyte = 0;
                // Shorter binary strings get leading zeros so the packing loop can read 112
                // characters. For example, a 56-character frame becomes 56 zeros followed by the
                // frame.
                if (_binTx.Length < 112)
                {
                    _binTx = _binTx.PadLeft(112, '0');
                }
                // Fourteen passes, at vb 0, 8 and so on up to 104. Each slice of 8 characters is
                // read as base 2, so "10000001" becomes 129.
                for (int vb = 0; vb < 112; vb += 8)
                {
                    vbMessage[ibyte++] = Convert.ToByte(_binTx.Substring(vb, 8), 2);
                }       
                
                int mkID = Convert.ToInt16(tcasModeSSquitter.dgdSquitter[10, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString());
                // The cboMode and cboPosType selection indexes become imode and itype, which
                // choose the bit positions of the partner's fields.
                GetLatLongPartner(tcasModeSSquitter.dgdSquitter[0, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString(),
                                  mkID,
                                  Convert.ToInt64(tcasModeSSquitter.dgdSquitter[7, tcasModeSSquitter.dgdSquitter.CurrentRow.Index].Value.ToString()),
                                  tcasIntruder.cboMode.SelectedIndex,
                                  tcasIntruder.cboPosType.SelectedIndex,
                                  ref latitude, ref longitude);

                // The mask id, packed frame bytes, the two fixed numbers and the partner
                // coordinates go to myContainer, which returns one table row per field.
                vdtCollection = myContainer.GetMaskIDMEFieldsCollection(mkID, vbMessage, 33, 88, latitude, longitude);

                // dgdTxFields is refreshed from the same table first, so row vm of the table and
                // row vm of the grid describe the same field below.
                tcasModeSSquitterME.RefreshFieldsDataTable(eOwnerFieldDetails.MSquitter, vdtCollection);

                // Table columns as used here: 1 name, 2 value, 3 unit, 4 start bit, 5 bit count, 6
                // format name, 7 LSB, 8 note, 9 minimum, 10 maximum, 11 precision, 12 coding id,
                // 13 editable, 14 visible, 15 variant flag and 16 relative flag.
                for (int vm = 0; vm < vdtCollection.Rows.Count; vm++)
                {
                    // Convert.ToBoolean on text accepts only "True" or "False" in any case; other
                    // text throws.
                    vvis = Convert.ToBoolean(vdtCollection.Rows[vm][14].ToString());
                    vedit = Convert.ToBoolean(vdtCollection.Rows[vm][13].ToString());
                    vvar = Convert.ToBoolean(vdtCollection.Rows[vm][15].ToString());
                    if (vvis)
                    {
                        // The format name in column 6 is parsed as an eFieldFormats member and its
                        // value used as a byte. Any value other than 0, 1, 2, 3, 5 or 6 falls
                        // through the switch with no soft key, and the grid row is left as it is.
                        byte vct = Convert.ToByte(Enum.Parse(enumType, vdtCollection.Rows[vm][6].ToString()));
                        switch (vct)
                        {
                            case 0:
                            case 1:
                                {
                                    vSoftKey = new SoftKey();
                                    // When the variant flag is set, the UCtrlIField control is
                                    // chosen and linked to the relative flag from column 16.
                                    if (vvar)
                                    {
                                        vSoftKey.Control.Name = "UCtrlIField";
                                        vSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(vdtCollection.Rows[vm][16].ToString());
                                    }
                                    else
                                    {
                                        vSoftKey.Control.Name = "UCtrlField";
                                    }
                                    vSoftKey.Name = vdtCollection.Rows[vm][1].ToString();
                                    vSoftKey.Control.StartBit = Convert.ToInt16(vdtCollection.Rows[vm][4].ToString());
                                    vSoftKey.Control.MaxBits = Convert.ToInt16(vdtCollection.Rows[vm][5].ToString());
                                    vSoftKey.Control.DisplayFormat = vdtCollection.Rows[vm][6].ToString();
                                    vSoftKey.Control.LSB = Convert.ToDouble(vdtCollection.Rows[vm][7].ToString());
                                    // The stored value is parsed according to its format, then
                                    // reformatted with the column 11 precision to form the initial
                                    // text.
                                    vd = mytools.FieldValue(vdtCollection.Rows[vm][2].ToString(), vdtCollection.Rows[vm][6].ToString());
                                    vSoftKey.Control.InitialValue = mytools.FieldFormat(vd, vdtCollection.Rows[vm][6].ToString(), vdtCollection.Rows[vm][11].ToString());
                                    vSoftKey.Control.Precision = vdtCollection.Rows[vm][11].ToString();
                                    vSoftKey.Control.Unit = vdtCollection.Rows[vm][3].ToString();
                                    vSoftKey.Control.Note = vdtCollection.Rows[vm][8].ToString();
                                    vSoftKey.Control.CodingID = Convert.ToInt16(vdtCollection.Rows[vm][12].ToString());

                                    // A new SoftKey may already carry an Items list; one is
                                    // created only when missing.
                                    if (vSoftKey.Control.Items == null)
                                    {
                                        vSoftKey.Control.Items = new ArrayList();
                                    }
                                    // Some coding ids get fixed limits instead of the table's
                                    // minimum and maximum.
                                    switch (vSoftKey.Control.CodingID)
                                    {
                                        case 1://Altitude
                                            // With swhAC at 0, limits are -1000 to 50175 in steps
                                            // of 25. With swhAC at 1, they are -1000 to 126700
                                            // (2534 * 50) in steps of 100. Other values add no
                                            // limits.
                                            byte bVRate = Convert.ToByte(tcasIntruder.swhAC.Value);
                                            switch (bVRate)
                                            {
                                                case 0://Intervallo 25 ft
                                                    vSoftKey.Control.Items.Add((-50 * 20).ToString());
                                                    vSoftKey.Control.Items.Add((50175).ToString());
                                                    vSoftKey.Control.Step = (25).ToString();
                                                    vSoftKey.Control.CoercionInterval = (25).ToString();
                                                    break;
                                                case 1://Intervallo 100 ft
                                                    vSoftKey.Control.Items.Add((-50 * 20).ToString());
                                                    vSoftKey.Control.Items.Add((2534 * 50).ToString());
                                                    vSoftKey.Control.Step = (100).ToString();
                                                    vSoftKey.Control.CoercionInterval = (100).ToString();
                                                    break;
                                            }
                                            break;
                                        case 4://Altitude feet                                                 
                                        case 8://Airspeed
                                            // Velocity type index 2 or 4 gives limits 0 to 4088;
                                            // any other index gives 0 to 1022, both with step 1.
                                            var V_hdg = tcasIntruder.cboVelocityType.SelectedIndex;
                                            switch (V_hdg)
                                            {
                                                case 2:
                                                case 4:
                                                    vSoftKey.Control.Items.Add(((double)0).ToString());
                                                    vSoftKey.Control.Items.Add(((double)4088).ToString());
                                                    vSoftKey.Control.Step = "1";
                                                    break;
                                                default:
                                                    vSoftKey.Control.Items.Add(((double)0).ToString());
                                                    vSoftKey.Control.Items.Add((1022).ToString());
                                                    vSoftKey.Control.Step = "1";
                                                    break;
                                            }
                                            break;
                                        default:
                                            // Other coding ids take their limits from table
                                            // columns 9 and 10.
                                            vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                            vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                            vSoftKey.Control.Step = "1";
                                            break;
                                    }
                                    vSoftKey.Control.NItems = 2;
                                    // Padding is the bit count divided by four, rounded up. For
                                    // example, 12 bits gives 3 and 17 bits gives ceil(4.25) = 5.
                                    vSoftKey.Control.DisplayPadding = Convert.ToInt16(Math.Ceiling((vSoftKey.Control.MaxBits / 4.0f)));
                                    vSoftKey.Control.Format = "numeric";
                                    // These name and start-bit combinations are always read-only,
                                    // whatever the table's editable flag says.
                                    if ((vSoftKey.Name.ToUpper().Contains("CPR FORMAT") && (vSoftKey.Control.StartBit == 54 || vSoftKey.Control.StartBit == 64))
                                        || vSoftKey.Name.ToUpper().Contains("ICAO/MODE A FLAG")
                                        || (vSoftKey.Name.ToUpper().Contains("ADDRESS ANNOUNCED") && vSoftKey.Control.StartBit == 65))
                                    {
                                        vSoftKey.Control.Editable = false;
                                    }
                                    else
                                    {
                                        vSoftKey.Control.Editable = vedit;
                                    }
                                    vSoftKey.Control.Visible = vvis;
                                    // Ties the soft key to the grid row with the same index, which
                                    // the earlier refresh keeps in step.
                                    vSoftKey.Control.Sender = tcasModeSSquitterME.dgdTxFields.Rows[vm];

                                    // Column 2 gets the raw value text, while columns 9 and 10 get
                                    // the limits formatted with the field's display format and
                                    // padding.
                                    tcasModeSSquitterME.dgdTxFields[2, vm].Value = vdtCollection.Rows[vm][2].ToString();
                                    tcasModeSSquitterME.dgdTxFields[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][9].ToString(), vSoftKey.Control.DisplayPadding);
                                    tcasModeSSquitterME.dgdTxFields[10, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][10].ToString(), vSoftKey.Control.DisplayPadding);
                                    vlistSoftKeys.Add(vSoftKey);
                                    break;
                                }
                            // Octal fields keep the raw value text as their initial value and take
                            // their padding from column 11 rather than from the bit count.
                            case 2://OCTAL FIELDS  

                                vSoftKey = new SoftKey();
                                vSoftKey.Control.Name = "UCtrlOctalField";
                                vSoftKey.Name = vdtCollection.Rows[vm][1].ToString();
                                vSoftKey.Control.StartBit = Convert.ToInt16(vdtCollection.Rows[vm][4].ToString());
                                vSoftKey.Control.MaxBits = Convert.ToInt16(vdtCollection.Rows[vm][5].ToString());
                                vSoftKey.Control.DisplayFormat = vdtCollection.Rows[vm][6].ToString();
                                vSoftKey.Control.LSB = Convert.ToDouble(vdtCollection.Rows[vm][7].ToString());
                                vSoftKey.Control.InitialValue = vdtCollection.Rows[vm][2].ToString();
                                vSoftKey.Control.Unit = vdtCollection.Rows[vm][3].ToString();
                                vSoftKey.Control.Note = vdtCollection.Rows[vm][8].ToString();

                                if (vSoftKey.Control.Items == null)
                                {
                                    vSoftKey.Control.Items = new ArrayList();
                                }
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                vSoftKey.Control.Precision = vdtCollection.Rows[vm][11].ToString();
                                vSoftKey.Control.CodingID = Convert.ToInt16(vdtCollection.Rows[vm][12].ToString());
                                vSoftKey.Control.NItems = 2;
                                vSoftKey.Control.Step = "1";
                                vSoftKey.Control.DisplayPadding = Convert.ToInt16(vdtCollection.Rows[vm][11].ToString());
                                vSoftKey.Control.Format = "numeric";
                                vSoftKey.Control.Editable = vedit;
                                vSoftKey.Control.Visible = vvis;
                                vSoftKey.Control.Sender = tcasModeSSquitterME.dgdTxFields.Rows[vm];
                                tcasModeSSquitterME.dgdTxFields[2, vm].Value = vSoftKey.Control.InitialValue;
                                tcasModeSSquitterME.dgdTxFields[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][9].ToString(), vSoftKey.Control.DisplayPadding);
                                // The maximum is padded with spaces to the padding width instead
                                // of going through GetValueFormatted.
                                tcasModeSSquitterME.dgdTxFields[10, vm].Value = vdtCollection.Rows[vm][10].ToString().PadLeft(vSoftKey.Control.DisplayPadding);
                                vlistSoftKeys.Add(vSoftKey);
                                break;

                            // Character fields use the same control choice as numeric fields, with
                            // UCtrlICharField when the variant flag is set.
                            case 3://Character                                 
                                vSoftKey = new SoftKey();
                                if (vvar)
                                {
                                    vSoftKey.Control.Name = "UCtrlICharField";
                                    vSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(vdtCollection.Rows[vm][16].ToString());
                                }
                                else
                                {
                                    vSoftKey.Control.Name = "UCtrlCharField";
                                }
                                vSoftKey.Name = vdtCollection.Rows[vm][1].ToString();
                                vSoftKey.Control.StartBit = Convert.ToInt16(vdtCollection.Rows[vm][4].ToString());
                                vSoftKey.Control.MaxBits = Convert.ToInt16(vdtCollection.Rows[vm][5].ToString());
                                vSoftKey.Control.DisplayFormat = vdtCollection.Rows[vm][6].ToString();
                                vSoftKey.Control.LSB = Convert.ToDouble(vdtCollection.Rows[vm][7].ToString());
                                vSoftKey.Control.InitialValue = vdtCollection.Rows[vm][2].ToString();
                                vSoftKey.Control.Unit = vdtCollection.Rows[vm][3].ToString();
                                vSoftKey.Control.Note = vdtCollection.Rows[vm][8].ToString();

                                if (vSoftKey.Control.Items == null)
                                {
                                    vSoftKey.Control.Items = new ArrayList();
                                }
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                vSoftKey.Control.Precision = vdtCollection.Rows[vm][11].ToString();
                                vSoftKey.Control.CodingID = Convert.ToInt16(vdtCollection.Rows[vm][12].ToString());
                                vSoftKey.Control.NItems = 2;
                                vSoftKey.Control.Step = "1";
                                // Integer division: 6 bits gives a padding of 1 and 48 bits gives
                                // 12.
                                vSoftKey.Control.DisplayPadding = vSoftKey.Control.MaxBits / 4;
                                vSoftKey.Control.Format = "numeric";
                                vSoftKey.Control.Editable = vedit;
                                vSoftKey.Control.Visible = vvis;
                                vSoftKey.Control.Sender = tcasModeSSquitterME.dgdTxFields.Rows[vm];
                                tcasModeSSquitterME.dgdTxFields[2, vm].Value = vSoftKey.Control.InitialValue;
                                tcasModeSSquitterME.dgdTxFields[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][9].ToString(), vSoftKey.Control.DisplayPadding);
                                tcasModeSSquitterME.dgdTxFields[10, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][10].ToString(), vSoftKey.Control.DisplayPadding);
                                vlistSoftKeys.Add(vSoftKey);
                                break;
                            // Enumerated fields: myContainer fills the entries and their values.
                            // The field then becomes either a text list or a numeric entry whose
                            // list ends with the soft key name and two limits.
                            case 5://Denominatore
                                {
                                    vSoftKey = new SoftKey();
                                    vSoftKey.Name = vdtCollection.Rows[vm][1].ToString();
                                    vSoftKey.Control.CodingID = Convert.ToInt16(vdtCollection.Rows[vm][12].ToString());
                                    if (vSoftKey.Control.Items == null)
                                    {
                                        vSoftKey.Control.Items = new ArrayList();
                                    }
                                    if (vSoftKey.Control.ItemsValue == null)
                                    {
                                        vSoftKey.Control.ItemsValue = new ArrayList();
                                    }
                                    switch (vSoftKey.Control.CodingID)
                                    {
                                        case 24:
                                            // Coding id 24 uses selector 3 only when DO260 index 2
                                            // is chosen, coding id 34 uses the index plus one, and
                                            // all others use 0.
                                            vcod = tcasIntruder.cboDO260.SelectedIndex == 2 ? 3 : 0;
                                            break;
                                        case 34:
                                            vcod = tcasIntruder.cboDO260.SelectedIndex + 1;
                                            break;
                                        default:
                                            vcod = 0;
                                            break;
                                    }
                                    // Items and ItemsValue are passed by ref, which C# allows only
                                    // for fields, so the lists are replaced or filled in place.
                                    myContainer.GetListOFAttributtes(vSoftKey.Control.CodingID, vcod, ref vSoftKey.Control.Items, ref vSoftKey.Control.ItemsValue);
                                    vSoftKey.Control.MaxBits = Convert.ToInt16(vdtCollection.Rows[vm][5].ToString());
                                    vSoftKey.Control.Step = "1";
                                    vSoftKey.Control.DisplayFormat = "D";
                                    vSoftKey.Control.DisplayPadding = vSoftKey.Control.MaxBits / 4;
                                    // A text list is chosen when IsStrictlyList accepts the entry
                                    // count for this bit width, or for coding ids 32, 33 and 34
                                    // whatever the count.
                                    if (mytools.IsStrictlyList(vSoftKey.Control.Items.Count, vSoftKey.Control.MaxBits) || (vSoftKey.Control.CodingID == 32 || vSoftKey.Control.CodingID == 33 || vSoftKey.Control.CodingID == 34))
                                    {
                                        vSoftKey.Control.Name = "UCtrlDiscreteText";
                                        vSoftKey.Control.Format = "discrete";
                                        // The text list starts from the note in column 8 rather
                                        // than from the raw value.
                                        vSoftKey.Control.InitialValue = vdtCollection.Rows[vm][8].ToString();
                                        tcasModeSSquitterME.dgdTxFields[2, vm].Value = vdtCollection.Rows[vm][2].ToString();
                                        tcasModeSSquitterME.dgdTxFields[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][9].ToString(), vSoftKey.Control.DisplayPadding);
                                        tcasModeSSquitterME.dgdTxFields[10, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][10].ToString(), vSoftKey.Control.DisplayPadding);
                                        //Se discreto testuale, il peso non conta
                                    }
                                    else
                                    {
                                        vSoftKey.Control.Name = "UCtrlDiscreteNumeric";
                                        // The name is appended after any listed entries, ahead of
                                        // the two limits added below.
                                        vSoftKey.Control.Items.Add(vSoftKey.Name);
                                        if (tcasIntruder != null)
                                        {
                                            switch (vSoftKey.Control.CodingID)
                                            {
                                                case 1://Altitude
                                                    byte bVRate = Convert.ToByte(tcasIntruder.swhAC.Value);

                                                    switch (bVRate)
                                                    {
                                                        case 0://Intervallo 25 ft
                                                            vSoftKey.Control.Items.Add((-50 * 20).ToString());
                                                            vSoftKey.Control.Items.Add((50175).ToString());
                                                            vSoftKey.Control.Step = (25).ToString();
                                                            vSoftKey.Control.CoercionInterval = (25).ToString();
                                                            break;
                                                        case 1://Intervallo 100 ft
                                                            vSoftKey.Control.Items.Add((-50 * 20).ToString());
                                                            vSoftKey.Control.Items.Add((2534 * 50).ToString());
                                                            vSoftKey.Control.Step = (100).ToString();
                                                            vSoftKey.Control.CoercionInterval = (100).ToString();
                                                            break;
                                                    }
                                                    break;
                                                case 24://velocita media nota di rapporto
                                                    // Coding id 24 takes its limits from the intruder
                                                    // speed control's range.
                                                    vSoftKey.Control.Items.Add(tcasIntruder.numSpeed.Range.Minimum.ToString());
                                                    vSoftKey.Control.Items.Add(tcasIntruder.numSpeed.Range.Maximum.ToString());
                                                    vSoftKey.Control.Step = "1";
                                                    break;
                                                default:
                                                    vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                                    vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                                    vSoftKey.Control.Step = "1";
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                            vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                            vSoftKey.Control.Step = "1";
                                        }
                                        // The last two entries are the limits just added. For
                                        // example, with three listed entries, Items holds six
                                        // entries and positions 4 and 5 are the limits.
                                        tcasModeSSquitterME.dgdTxFields[9, vm].Value = vSoftKey.Control.Items[vSoftKey.Control.Items.Count - 2];
                                        tcasModeSSquitterME.dgdTxFields[10, vm].Value = vSoftKey.Control.Items[vSoftKey.Control.Items.Count - 1];
                                        vSoftKey.Control.DisplayPadding = vSoftKey.Control.MaxBits / 4;
                                        vSoftKey.Control.Format = "numericdiscrete";
                                        vSoftKey.Control.InitialValue = vdtCollection.Rows[vm][2].ToString();
                                        // A note that parses as a number, or an empty note, leaves
                                        // the name as the display value and blanks column 8. A
                                        // non-numeric note becomes the display value and is shown
                                        // in column 8.
                                        if (vdtCollection.Rows[vm][8].ToString().Length > 0)
                                        {
                                            if (Double.TryParse(vdtCollection.Rows[vm][8].ToString(), out vd))
                                            {
                                                vSoftKey.Control.DInitialValue = vSoftKey.Name;
                                                tcasModeSSquitterME.dgdTxFields[2, vm].Value = vSoftKey.Control.InitialValue;
                                                tcasModeSSquitterME.dgdTxFields[8, vm].Value = "";
                                            }
                                            else
                                            {
                                                vSoftKey.Control.DInitialValue = vdtCollection.Rows[vm][8].ToString();
                                                tcasModeSSquitterME.dgdTxFields[2, vm].Value = vSoftKey.Control.InitialValue;
                                                tcasModeSSquitterME.dgdTxFields[8, vm].Value = vSoftKey.Control.DInitialValue;
                                            }
                                        }
                                        else
                                        {
                                            vSoftKey.Control.DInitialValue = vSoftKey.Name;
                                            tcasModeSSquitterME.dgdTxFields[2, vm].Value = vSoftKey.Control.InitialValue;
                                            tcasModeSSquitterME.dgdTxFields[8, vm].Value = "";
                                        }
                                    }
                                    // Unlike the other branches, the entry count reflects the
                                    // whole list rather than a fixed 2.
                                    vSoftKey.Control.NItems = vSoftKey.Control.Items.Count;
                                    vSoftKey.Control.StartBit = Convert.ToInt16(vdtCollection.Rows[vm][4].ToString());
                                    vSoftKey.Control.Precision = vdtCollection.Rows[vm][11].ToString();
                                    vSoftKey.Control.LSB = Convert.ToDouble(vdtCollection.Rows[vm][7].ToString());
                                    vSoftKey.Control.Unit = vdtCollection.Rows[vm][3].ToString();
                                    vSoftKey.Control.Note = vdtCollection.Rows[vm][8].ToString();
                                    // Coding id 28 is always read-only; the others follow the
                                    // table's editable flag.
                                    vSoftKey.Control.Editable = vSoftKey.Control.CodingID == 28 ? false : vedit;
                                    vSoftKey.Control.Visible = vvis;
                                    vSoftKey.Control.Sender = tcasModeSSquitterME.dgdTxFields.Rows[vm];
                                    vlistSoftKeys.Add(vSoftKey);
                                    break;
                                }
                            // Hex fields are shown with the "O" format and precision "0", and take
                            // their padding from column 11.
                            case 6://Campo Hex
                                vSoftKey = new SoftKey();
                                if (vvar)
                                {
                                    vSoftKey.Control.Name = "UCtrlIField";
                                    vSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(vdtCollection.Rows[vm][16].ToString());
                                }
                                else
                                {
                                    vSoftKey.Control.Name = "UCtrlField";
                                }
                                vSoftKey.Name = vdtCollection.Rows[vm][1].ToString();
                                vSoftKey.Control.StartBit = Convert.ToInt16(vdtCollection.Rows[vm][4].ToString());
                                vSoftKey.Control.MaxBits = Convert.ToInt16(vdtCollection.Rows[vm][5].ToString());
                                // The display format is fixed here instead of using column 6,
                                // while the initial value below is still parsed with column 6.
                                vSoftKey.Control.DisplayFormat = "O";
                                vSoftKey.Control.LSB = Convert.ToDouble(vdtCollection.Rows[vm][7].ToString());
                                vd = mytools.FieldValue(vdtCollection.Rows[vm][2].ToString(), vdtCollection.Rows[vm][6].ToString());
                                vSoftKey.Control.InitialValue = mytools.FieldFormat(vd, vdtCollection.Rows[vm][6].ToString(), vdtCollection.Rows[vm][11].ToString());
                                vSoftKey.Control.Unit = vdtCollection.Rows[vm][3].ToString();
                                vSoftKey.Control.Note = vdtCollection.Rows[vm][8].ToString();

                                if (vSoftKey.Control.Items == null)
                                {
                                    vSoftKey.Control.Items = new ArrayList();
                                }
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][9].ToString());
                                vSoftKey.Control.Items.Add(vdtCollection.Rows[vm][10].ToString());
                                vSoftKey.Control.Precision = "0";
                                vSoftKey.Control.CodingID = Convert.ToInt16(vdtCollection.Rows[vm][12].ToString());
                                vSoftKey.Control.NItems = 2;
                                vSoftKey.Control.Step = "1";
                                vSoftKey.Control.DisplayPadding = Convert.ToInt16(vdtCollection.Rows[vm][11].ToString());
                                vSoftKey.Control.Format = "numeric";
                                vSoftKey.Control.Editable = vedit;
                                vSoftKey.Control.Visible = vvis;
                                vSoftKey.Control.Sender = tcasModeSSquitterME.dgdTxFields.Rows[vm];
                                tcasModeSSquitterME.dgdTxFields[2, vm].Value = vdtCollection.Rows[vm][2].ToString();
                                tcasModeSSquitterME.dgdTxFields[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][9].ToString(), vSoftKey.Control.DisplayPadding);
                                tcasModeSSquitterME.dgdTxFields[10, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, vdtCollection.Rows[vm][10].ToString(), vSoftKey.Control.DisplayPadding);
                                vlistSoftKeys.Add(vSoftKey);
                                break;
                        }
                    }
                    else
                    {
                        // Hidden fields get no soft key; their grid row is hidden instead.
                        tcasModeSSquitterME.dgdTxFields.Rows[vm].Visible = vvis;
                    }
                }
                // Clears the selection left over from filling the grid, so no field appears
                // selected.
                tcasModeSSquitterME.dgdTxFields.ClearSelection();
            }
            // Soft keys follow the table's row order, limited to visible fields with a handled
            // format.
            return vlistSoftKeys;
        }
        #endregion
    }
}
