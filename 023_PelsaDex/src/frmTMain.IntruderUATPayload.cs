/*
 * Handles the UAT payload side of the intruder page. When a payload, air/ground state, NIC, uplink
 * or altitude-type selection changes, the handlers parse the combo box Tag and write the new value
 * to the scenario through the Changing... methods, which for some scenario and channel
 * combinations also refresh the MLAT UAT ADS-B data. CreatePayLoadMsgData builds the stored
 * message for an intruder number, either from a payload mask (indices 0 to 10 and 13) or from the
 * fixed basic, long or ground uplink buffers held by myReedS (11, 12, 14), and can refill the page
 * from the stored row. ReadPayLoadMsgData copies a stored payload and FEC back into the page, and
 * UpdateElementPayLoadMsgData splices a new latitude, longitude or altitude into a stored payload
 * and recomputes its FEC. CreatingIntruderPage is shared state: while it is true, the payload
 * handler reads stored data back instead of rebuilding it, so code that fills the page sets it
 * first.
 */
namespace PelsaDex
{
   
    /// <summary>
    /// The frmTMain is the form for the whole Touch Screen Application
    /// </summary>
    public partial class frmTMain : System.Windows.Forms.Form
    {
      
        /// <summary>
        /// Reads the pay load msg data.
        /// </summary>
        private void ReadPayLoadMsgData(short inumber, string itype, int ipayload)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            AlvaLor.eIType mode = AlvaLor.eIType.TCP;
            // The type name is matched by exact string against the enum member names; a value
            // matching neither Dynamic nor Static leaves the TCP default in place.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                mode = AlvaLor.eIType.TIS;
            }
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                mode = AlvaLor.eIType.TCP;
            }
            // Only payload indices 11, 12 and 14 have anything to read back; every other index
            // leaves the page untouched.
            switch (ipayload)
            {
            case 11:
            case 12:
                {
                    System.Data.DataRow[] msg;
                    // The filter matches rows by INumber only, and when several rows match only
                    // the first one, msg[0], is shown. Column 5 holds the payload text and column
                    // 6 the FEC text, the same columns the populate step of CreatePayLoadMsgData
                    // reads.
                    msg = currentScenario.GetUATADSBFromIntruder(("INumber = " + inumber.ToString()), mode);
                    if (msg.Length > 0)
                    {
                        bool creatingIntruderPage;
                        // The previous flag value is saved and restored below, so the text boxes
                        // are written with the flag true and nested calls that check it, including
                        // HandleEventIPayloadOnSelectedIndexChanged, take their read-back path. An
                        // outer caller that had already set the flag keeps it set.
                        creatingIntruderPage = CreatingIntruderPage;
                        CreatingIntruderPage = true;
                        string fec;
                        string payload;
                        fec = msg[0][6].ToString();
                        payload = msg[0][5].ToString();
                        this.tcasIntruder.txtFECParity.Text = fec;
                        this.tcasIntruder.txtADSBMsg.Text = payload;
                        // Only when UAT test mode index 3 is selected is the data set size
                        // recomputed from the message text just written.
                        if ((currentScenario.cboUATTestMode.SelectedItem != null) && (currentScenario.cboUATTestMode.SelectedIndex == 3))
                        {
                            this.tcasIntruder.SetDataSetSize(this.tcasIntruder.txtADSBMsg.Text);
                        }
                        CreatingIntruderPage = creatingIntruderPage;
                    };
                    break;
                }
            case 14:
                {
                    System.Data.DataRow[] msg;
                    msg = currentScenario.GetUATADSBFromIntruder(("INumber = " + inumber.ToString()), mode);
                    if (msg.Length > 0)
                    {
                        bool creatingIntruderPage;
                        creatingIntruderPage = CreatingIntruderPage;
                        CreatingIntruderPage = true;
                        // The ground uplink case hands FEC and payload text to the page's matrix
                        // setters rather than to the two single text boxes used for 11 and 12.
                        this.tcasIntruder.SetGndUplinkMatrixFEC(msg[0][6].ToString());
                        this.tcasIntruder.SetGndUplinkMatrixPL(msg[0][5].ToString());
                        CreatingIntruderPage = creatingIntruderPage;
                    };
                    break;
                }
            default:
                break;
            }
        }
        
        /// <summary>
        /// Does the pay load MSG data.
        /// </summary>
        private object[] DoPayLoadMsgData(short inumber, AlvaLor.eIType itype, string maskname, int intrudertableIndex, string spayload)
        {
            object[] msg;
            msg = null;
            // Looks up the mask by name; with no matching mask the method returns null without
            // touching the scenario. Column 0 of the first mask row is used as the mask id and
            // column 1 is passed through unchanged.
            System.Data.DataTable mask = myContainer.GetUATPayLoadMaskID(maskname);
            if (mask.Rows.Count > 0)
            {
                // The field collection for that mask id is fetched with a second argument of 1,
                // the same as DoUplinkMsgData uses.
                System.Data.DataTable elements = myContainer.GetUATPLMaskIDFieldsCollection(System.Convert.ToInt16(mask.Rows[0][0]), 1);
                // Rows are selected by Number (not INumber) in the table at intrudertableIndex,
                // which CreatePayLoadMsgData passes as 2 or 3 according to the type.
                System.Data.DataRow[] row = currentScenario.dataSetScenario.Tables[intrudertableIndex].Select("Number = " + inumber);
                // Each matching row produces a message, but msg is overwritten on every pass, so
                // only the last row's result is returned; with no matching rows the result stays
                // null.
                for (int i = 0;(i < row.Length); i++)
                {
                    msg = currentScenario.CreateUATADSBMsg(inumber, itype, System.Convert.ToInt16(mask.Rows[0][0].ToString()), mask.Rows[0][1].ToString(), elements, row[i].ItemArray, spayload);
                };
            };
            return msg;
        }
        
        /// <summary>
        /// Does the uplink MSG data.
        /// </summary>
        private object[] DoUplinkMsgData(short inumber, AlvaLor.eIType itype, string maskname, int intrudertableIndex, string spayload)
        {
            object[] msg;
            msg = null;
            // Same lookup and loop as DoPayLoadMsgData, but each row goes to CreateUATGUplinkMsg.
            // The same rules hold: null when no mask or no row matches, otherwise the last row's
            // result.
            System.Data.DataTable mask = myContainer.GetUATPayLoadMaskID(maskname);
            if (mask.Rows.Count > 0)
            {
                System.Data.DataTable elements = myContainer.GetUATPLMaskIDFieldsCollection(System.Convert.ToInt16(mask.Rows[0][0]), 1);
                System.Data.DataRow[] row = currentScenario.dataSetScenario.Tables[intrudertableIndex].Select("Number = " + inumber);
                for (int i = 0;(i < row.Length); i++)
                {
                    msg = currentScenario.CreateUATGUplinkMsg(inumber, itype, System.Convert.ToInt16(mask.Rows[0][0].ToString()), mask.Rows[0][1].ToString(), elements, row[i].ItemArray, spayload);
                };
            };
            return msg;
        }
        /// <summary>
        /// Creates the pay load MSG data.
        /// </summary>
        private object[] CreatePayLoadMsgData(short inumber, string itype, int ipayload, int iagstate, bool populate, bool remove)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            AlvaLor.eIType mode = AlvaLor.eIType.TCP;
            int intrudertableIndex;
            int indextable;
            double latitude;
            double longitude;
            double altitude;
            object[] msg;
            // Two indexes are kept per type. intrudertableIndex (48 or 49) is the table that
            // stored messages are removed from, and indextable (2 or 3) is the intruder table the
            // mask builders read. If the type matches neither name, both stay 0 and the mode stays
            // TCP.
            intrudertableIndex = 0;
            indextable = 0;
            // The position values start at zero and are filled only through the ref arguments of
            // CreateUATOtherADSBMsg in cases 11, 12 and 14; the populate step uses them only for
            // 11 and 12.
            latitude = 0;
            longitude = 0;
            altitude = 0;
            msg = null;
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                mode = AlvaLor.eIType.TIS;
                intrudertableIndex = 49;
                indextable = 3;
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                mode = AlvaLor.eIType.TCP;
                intrudertableIndex = 48;
                indextable = 2;
            };
            // With remove set, stored rows for this intruder number are deleted before a new
            // message is built. The rows come from GetUATADSBFromIntruder but are removed from
            // table intrudertableIndex, so that lookup must return rows of that same table for the
            // mode.
            if (remove)
            {
                System.Data.DataRow[] row = currentScenario.GetUATADSBFromIntruder(("INumber = " + inumber.ToString()), mode);
                for (int i = 0;(i < row.Length); i++)
                {
                    currentScenario.dataSetScenario.Tables[intrudertableIndex].Rows.Remove(row[i]);
                };
            };
            // Indices 0 to 10 build the mask name from the code number and the air/ground state:
            // iagstate 2 gives Ground and any other value gives Airborne, so ipayload 3 with
            // iagstate 2 looks up the mask "Code 3 Ground". The payload string passed along is
            // SELEXUATPayLoads at the same index, so that array needs an entry for each index
            // used.
            switch (ipayload)
            {
            case 0:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 0 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 1:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 1 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 2:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 2 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 3:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 3 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 4:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 4 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 5:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 5 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 6:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 6 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 7:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 7 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 8:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 8 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 9:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 9 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 10:
                {
                    msg = this.DoPayLoadMsgData(inumber, mode, ("Code 10 " + ((iagstate == 2) ? "Ground" : "Airborne")), indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            // Indices 11, 12 and 14 do not go through a mask. They store the fixed basic, long or
            // ground uplink buffer held by myReedS, with its FEC as hex text, and msg stays null
            // for them. Basic and long compute their FEC from the buffer here, while ground uplink
            // uses the FEC buffer myReedS already holds.
            case 11:
                {
                    currentScenario.CreateUATOtherADSBMsg(inumber, 1, mode, mytools.BasicUATADSB, "Basic ADS-B Message", myReedS.basicadsb, mytools.GetString(myReedS.CalculateBasicADSBFEC(myReedS.basicadsb), "X2", true), "Basic ADS-B", ref latitude, ref longitude, ref altitude);
                    break;
                }
            case 12:
                {
                    currentScenario.CreateUATOtherADSBMsg(inumber, 1, mode, mytools.LongUATADSB, "Long ADS-B Message", myReedS.longadsb, mytools.GetString(myReedS.CalculateLongADSBFEC(myReedS.longadsb), "X2", true), "Long ADS-B", ref latitude, ref longitude, ref altitude);
                    break;
                }
            // Index 13 goes through DoUplinkMsgData with the ground uplink mask, looked up by its
            // fixed name.
            case 13:
                {
                    msg = this.DoUplinkMsgData(inumber, mode, "UAT Ground Uplink", indextable, mytools.SELEXUATPayLoads[ipayload]);
                    break;
                }
            case 14:
                {
                    currentScenario.CreateUATOtherADSBMsg(inumber, 1, mode, mytools.GroundUplinkMaskId, "UAT Ground Uplink Message", myReedS.grounduplinkmpl, mytools.GetString(myReedS.grounduplinkmfec, "X2", true), mytools.SELEXUATPayLoads[ipayload], ref latitude, ref longitude, ref altitude);
                    break;
                }
            // Any index outside 0 to 14 builds nothing and returns null, although rows may already
            // have been removed above.
            default:
                break;
            }
            // The page is refilled only for 11 and 12, from the row just stored and the position
            // returned through the ref arguments.
            if (populate)
            {
                if ((ipayload == 11) || (ipayload == 12))
                {
                    System.Data.DataRow[] data;
                    data = currentScenario.GetUATADSBFromIntruder(("INumber = " + inumber.ToString()), mode);
                    if (data.Length > 0)
                    {
                        // The flag is set while the controls are written, so handlers that check
                        // it do not rebuild the message. Unlike ReadPayLoadMsgData, this block
                        // clears the flag afterwards rather than restoring its earlier value.
                        this.CreatingIntruderPage = true;
                        this.tcasIntruder.txtADSBMsg.Text = data[0][5].ToString();
                        this.tcasIntruder.txtFECParity.Text = data[0][6].ToString();
                        this.tcasIntruder.numLatitude.Value = latitude;
                        this.tcasIntruder.numLongitude.Value = longitude;
                        this.tcasIntruder.numAltitude.Value = altitude;
                        // The offset is recomputed from the own position values in mytools and the
                        // new intruder position only while the override box is unchecked; with it
                        // checked, the offset already entered is kept.
                        if (!this.tcasIntruder.chkUATOffsetOverride.Checked)
                        {
                            this.tcasIntruder.numOffset.Value = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, this.tcasIntruder.numLatitude.Value, this.tcasIntruder.numLongitude.Value, this.tcasIntruder.numAltitude.Value);
                        };
                        this.CreatingIntruderPage = false;
                    };
                };
            };
            return msg;
        }
        /// <summary>
        /// Updates the element pay load MSG data.
        /// </summary>
        private void UpdateElementPayLoadMsgData(string itype, short inumber, short ireference, short mnumber, string channel, byte ipl, TPGEUtilities.eUATPLElements elem, string sdata)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            AlvaLor.eIType mode = AlvaLor.eIType.TCP;
            string query;
            query = "";
            // Dynamic rows are found by intruder number and MNumber together, static rows by
            // intruder number alone. For example, inumber 4 and mnumber 2 give the filter "INumber
            // = 4 AND MNumber = 2". A type matching neither name leaves the filter empty.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                mode = AlvaLor.eIType.TIS;
                query = (("INumber = " + (inumber.ToString() + " AND MNumber = "))+ (mnumber.ToString()));
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                mode = AlvaLor.eIType.TCP;
                query = ("INumber = " + inumber.ToString());
            };
            System.Data.DataRow[] msg;
            msg = currentScenario.GetUATADSBFromIntruder(query, mode);
            // Nothing changes when no stored row matches.
            if (msg.Length > 0)
            {
                System.String strTmp;
                System.String strTmpValue;
                // The stored payload (column 5) and the new value are both converted with
                // GetBinFormat, and the splice positions below index into that converted string,
                // not into the hex text.
                strTmp = mytools.GetBinFormat(msg[0][5].ToString(), msg[0][5].ToString().Length);
                strTmpValue = mytools.GetBinFormat(sdata, sdata.Length);
                // Each element replaces a fixed span of the converted payload with the converted
                // new value, and also stores the raw sdata in its own column (9, 10 or 11) between
                // BeginEdit and EndEdit. For latitude, Remove(136, 96) deletes 96 characters
                // starting at 136 and Insert places the new value at 136; Remove throws if the
                // converted payload is shorter than 232 characters.
                switch (elem)
                {
                case TPGEUtilities.eUATPLElements.LATITUDE:
                    {
                        strTmp = strTmp.Remove(136, 96).Insert(136, strTmpValue);
                        msg[0].BeginEdit();
                        msg[0][9] = sdata;
                        msg[0].EndEdit();
                        break;
                    }
                case TPGEUtilities.eUATPLElements.LONGITUDE:
                    {
                        strTmp = strTmp.Remove(232, 40).Insert(232, strTmpValue);
                        msg[0].BeginEdit();
                        msg[0][10] = sdata;
                        msg[0].EndEdit();
                        break;
                    }
                case TPGEUtilities.eUATPLElements.ALTITUDE:
                    {
                        // Altitude sits at a position that depends on the payload index. ipl 6
                        // replaces 40 characters from 192; every other index replaces 40
                        // characters from 232, which needs a converted payload of at least 272
                        // characters.
                        switch (ipl)
                        {
                        case 6:
                            {
                                strTmp = strTmp.Remove(192, 40).Insert(192, strTmpValue);
                                msg[0].BeginEdit();
                                msg[0][11] = sdata;
                                msg[0].EndEdit();
                                break;
                            }
                        default:
                            {
                                strTmp = strTmp.Remove(232, 40).Insert(232, strTmpValue);
                                msg[0].BeginEdit();
                                msg[0][11] = sdata;
                                msg[0].EndEdit();
                                break;
                            }
                        };
                        break;
                    }
                // Any other element leaves the payload unchanged, but it is still converted back
                // and both columns are rewritten below.
                default:
                    break;
                }
                // Column 5 gets the hex payload and column 6 a freshly computed FEC, so the two
                // match after the edit. The FEC kind is chosen by hex length: 36 characters or
                // fewer use the basic calculation and longer text the long one, so a 36-character
                // payload counts as basic and a 37-character one as long.
                strTmp = mytools.GetHexFormat(strTmp);
                this.ChangingUATADSBData(itype, inumber, ireference, mnumber, channel, 5, strTmp, true);
                this.ChangingUATADSBData(itype, inumber, ireference, mnumber, channel, 6, mytools.GetString(((strTmp.Length <= 36) ? myReedS.CalculateBasicADSBFEC(mytools.GetBytes(mytools.GetBinFormat(strTmp, strTmp.Length))) : myReedS.CalculateLongADSBFEC(mytools.GetBytes(mytools.GetBinFormat(strTmp, strTmp.Length)))), "X2", true), true);
            };
        }
        /// <summary>
        /// Changes the target payload.
        /// </summary>
        private void ChangingTargetPayload(string itype, int imode, int iagstate, short inumber, short ireference, string channel, int idfield, int isfield, string value, int ivalue, bool newpage, bool populate)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            // The type picks both the id space and the target. Dynamic resolves the number as TIS
            // and writes with 3 and idfield; Static resolves it as TCP and writes with 2 and
            // isfield. The resolved inumber, not the one passed in, is used for the write and the
            // MLAT refresh, and a type matching neither name writes nothing.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TIS, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TCP, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            };
            // The MLAT ADS-B data is refreshed only when the caller is not building a new page and
            // the scenario needs it: MLAT1090KHZ on channel value 4 or 5, MLATUAT on 4 only,
            // MLATCTX on any channel, or ONECHANNELMLAT when ivalue is 0 or more and imode is 5.
            // For example, MLATUAT on a channel that maps to 5 skips the refresh, while
            // MLAT1090KHZ on that channel runs it.
            if (!newpage)
            {
                System.Byte pelriza;
                pelriza = mytools.GetPelrizaChannel(channel);
                if (((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLAT1090KHZ) && ((pelriza == 4) || (pelriza == 5))) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATUAT) && (pelriza == 4)) || (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATCTX) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.ONECHANNELMLAT) && (ivalue >= 0) && (imode == 5)))
                {
                    this.UpdateMLatUATADSB(inumber, ireference, channel, itype, ivalue, iagstate);
                };
            };
        }
        /// <summary>
        /// Handles the event i payload on selected index changed.
        /// </summary>
        private void HandleEventIPayloadOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox control;
            control = ((System.Windows.Forms.ComboBox)(sender));
            string[] octets;
            // The Tag must hold at least three comma-separated parts with a short integer second,
            // or the index or Convert.ToInt16 throws. Only a number of 0 or more together with a
            // non-empty name lets the handler act.
            octets = control.Tag.ToString().Split(',');
            int number;
            string name;
            number = System.Convert.ToInt16(octets[1]);
            name = octets[2];
            if (((number >= 0) && (name.Length > 0)))
            {
                // A change made by the user rebuilds the stored payload. While the page is loading
                // or being created, the handler only reads the stored message back into the page.
                if (!this.tcasIntruder.LoadingPage && !this.CreatingIntruderPage)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if (this.tcasIntruder.cboType.SelectedItem != null)
                    {
                        // For 11, 12 and 14 the flag is set before ChangingTargetPayload is
                        // called, so its newpage argument is true and the MLAT refresh there is
                        // skipped. The default case runs with the flag false and can trigger the
                        // refresh. Each case writes the combo's selected text and index under
                        // field index 71 for both types.
                        switch (control.SelectedIndex)
                        {
                        case 11:
                            {
                                bool creatingIntruderPage;
                                creatingIntruderPage = CreatingIntruderPage;
                                CreatingIntruderPage = true;
                                ChangingTargetPayload(this.tcasIntruder.cboType.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), 71, 71, control.SelectedItem.ToString(), control.SelectedIndex, CreatingIntruderPage, true);
                                // The page shows the fixed basic buffer and its FEC straight from
                                // myReedS rather than reading them back from the scenario.
                                this.tcasIntruder.txtADSBMsg.Text = mytools.GetString(myReedS.basicadsb, "X2", false);
                                this.tcasIntruder.txtFECParity.Text = mytools.GetString(myReedS.CalculateBasicADSBFEC(myReedS.basicadsb), "X2", true);
                                CreatingIntruderPage = creatingIntruderPage;
                                break;
                            }
                        case 12:
                            {
                                bool creatingIntruderPage;
                                creatingIntruderPage = CreatingIntruderPage;
                                CreatingIntruderPage = true;
                                ChangingTargetPayload(this.tcasIntruder.cboType.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), 71, 71, control.SelectedItem.ToString(), control.SelectedIndex, CreatingIntruderPage, true);
                                this.tcasIntruder.txtADSBMsg.Text = mytools.GetString(myReedS.longadsb, "X2", false);
                                this.tcasIntruder.txtFECParity.Text = mytools.GetString(myReedS.CalculateLongADSBFEC(myReedS.longadsb), "X2", true);
                                // In UAT test mode index 3 the long message box holds payload and
                                // FEC together, with the FEC text appended to the payload text.
                                if (currentScenario.cboUATTestMode.SelectedIndex == 3)
                                {
                                    this.tcasIntruder.txtADSBMsg.Text = (this.tcasIntruder.txtADSBMsg.Text + this.tcasIntruder.txtFECParity.Text);
                                };
                                CreatingIntruderPage = creatingIntruderPage;
                                break;
                            }
                        case 14:
                            {
                                bool creatingIntruderPage;
                                creatingIntruderPage = CreatingIntruderPage;
                                CreatingIntruderPage = true;
                                ChangingTargetPayload(this.tcasIntruder.cboType.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), 71, 71, control.SelectedItem.ToString(), control.SelectedIndex, CreatingIntruderPage, true);
                                byte[] buffer;
                                byte[] bufferFEC;
                                // The ground uplink buffers are shown as six blocks. Each block
                                // length is half the matching character-size constant, and block k
                                // (1 to 6) copies from offset (k - 1) times that length; with a
                                // length of 10, block 3 takes bytes 20 to 29. Both source arrays
                                // must hold at least six block lengths, or Array.Copy throws.
                                buffer = new byte[((mytools.UATGroundUplinkRSBlockPLChrSize / 2))];
                                bufferFEC = new byte[((mytools.UATGroundUplinkRSBlockFECChrSize / 2))];
                                System.Array.Copy(myReedS.grounduplinkmpl, 0, buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB1Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, 0, bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB1FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmpl, buffer.Length, buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB2Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, bufferFEC.Length, bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB2FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmpl, (2 * buffer.Length), buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB3Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, (2 * bufferFEC.Length), bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB3FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmpl, (3 * buffer.Length), buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB4Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, (3 * bufferFEC.Length), bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB4FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmpl, (4 * buffer.Length), buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB5Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, (4 * bufferFEC.Length), bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB5FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmpl, (5 * buffer.Length), buffer, 0, buffer.Length);
                                this.tcasIntruder.txtRSB6Payload.Text = mytools.GetString(buffer, "X2", false);
                                System.Array.Copy(myReedS.grounduplinkmfec, (5 * bufferFEC.Length), bufferFEC, 0, bufferFEC.Length);
                                this.tcasIntruder.txtRSB6FEC.Text = mytools.GetString(bufferFEC, "X2", false);
                                CreatingIntruderPage = creatingIntruderPage;
                                break;
                            }
                        default:
                            {
                                ChangingTargetPayload(this.tcasIntruder.cboType.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), 71, 71, control.SelectedItem.ToString(), control.SelectedIndex, CreatingIntruderPage, true);
                                break;
                            }
                        };
                    };
                    // The cursor returns to Hand when touch controls are active and to Default
                    // otherwise; the wait cursor is set only on this branch.
                    this.Cursor = (this.ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
                }
                else
                {
                    if (this.tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The read-back uses only the intruder number and type, not the reference
                        // and channel that the change path resolves through GetINumber.
                        ReadPayLoadMsgData(((short)(this.tcasIntruder.numIntruder.Value)), this.tcasIntruder.cboType.SelectedItem.ToString(), control.SelectedIndex);
                    };
                };
                // The MSO range follows the test mode and payload index on every non-loading
                // change, including the read-back path.
                if (!this.tcasIntruder.LoadingPage)
                {
                    this.tcasIntruder.SetMSORange(currentScenario.cboUATTestMode.SelectedIndex, control.SelectedIndex);
                };
                // Unless the change came from an external source, the pending action decides how
                // far it spreads: EVNTELIGIBLEOTHERS refreshes the split collection buttons and
                // EVNTELIGIBLEALL refreshes the split pages at once. The action is then reset to
                // current, so a later change affects only this page unless something sets it
                // again.
                if (!this.tcasIntruder.LoadingFromExternalSource)
                {
                    switch (this.tcasIntruder.actionEvent)
                    {
                    case TPGEUtilities.eActionEvent.EVNTELIGIBLEOTHERS:
                        {
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        }
                    case TPGEUtilities.eActionEvent.EVNTELIGIBLEALL:
                        {
                            ProceedRefreshSplitPages();
                            break;
                        }
                    default:
                        break;
                    };
                    this.tcasIntruder.actionEvent = TPGEUtilities.eActionEvent.EVNTELIGIBLECURRENT;
                };
            };
        }
        /// <summary>
        /// Changes the intruder AG state.
        /// </summary>
        private void ChangingIntruderAGState(string itype, short inumber, short ireference, string channel, int imode, int iagstate, int ipl, int idfield, int isfield, string svalue, bool newpage)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            // Writes the air/ground value the same way ChangingTargetPayload writes the payload:
            // resolve the number by type, write with idfield or isfield, then refresh MLAT data
            // under the same scenario and channel rules. Here ipl is the payload index that
            // ONECHANNELMLAT requires to be 0 or more.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TIS, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, svalue);
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TCP, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, svalue);
            };
            if (!newpage)
            {
                System.Byte pelriza;
                pelriza = mytools.GetPelrizaChannel(channel);
                if (((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLAT1090KHZ) && ((pelriza == 4) || (pelriza == 5))) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATUAT) && (pelriza == 4)) || (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATCTX) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.ONECHANNELMLAT) && (ipl >= 0) && (imode == 5)))
                {
                    this.UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                };
            };
        }
        /// <summary>
        /// Handles the event AG state on selected index changed.
        /// </summary>
        private void HandleEventAGStateOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox control;
            control = ((System.Windows.Forms.ComboBox)(sender));
            string[] octets;
            octets = control.Tag.ToString().Split(',');
            int number;
            string name;
            number = System.Convert.ToInt16(octets[1]);
            name = octets[2];
            // Unlike the payload handler, this one does nothing at all while the page is loading,
            // and its action dispatch runs before the value is written.
            if ((((number >= 0) && (name.Length > 0)) && !this.tcasIntruder.LoadingPage))
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (!this.tcasIntruder.LoadingFromExternalSource)
                {
                    switch (this.tcasIntruder.actionEvent)
                    {
                    case TPGEUtilities.eActionEvent.EVNTELIGIBLEOTHERS:
                        {
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        }
                    case TPGEUtilities.eActionEvent.EVNTELIGIBLEALL:
                        {
                            // For all pages this only sets AuthorizedRefreshPages, where the
                            // payload handler refreshes the split pages at once.
                            this.AuthorizedRefreshPages = true;
                            break;
                        }
                    default:
                        break;
                    };
                    this.tcasIntruder.actionEvent = TPGEUtilities.eActionEvent.EVNTELIGIBLECURRENT;
                };
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    // The payload combo's index goes in as ipl and field index 74 is used for both
                    // types. CreatingIntruderPage is passed as newpage, so the MLAT refresh runs
                    // only outside page creation.
                    ChangingIntruderAGState(this.tcasIntruder.cboType.SelectedItem.ToString(), ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, this.tcasIntruder.cboPayload.SelectedIndex, 74, 74, control.SelectedItem.ToString(), CreatingIntruderPage);
                };
                this.Cursor = (this.ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
            };
        }
        /// <summary>
        /// Changes the intruder NIC.
        /// </summary>
        private void ChangingIntruderNIC(string itype, short inumber, short ireference, string channel, int imode, int iagstate, int ipl, int idfield, int isfield, string svalue, bool newpage)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            // Same write-and-refresh sequence as ChangingIntruderAGState, applied to the NIC
            // value.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TIS, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, svalue);
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TCP, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, svalue);
            };
            if (!newpage)
            {
                System.Byte pelriza;
                pelriza = mytools.GetPelrizaChannel(channel);
                if (((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLAT1090KHZ) && ((pelriza == 4) || (pelriza == 5))) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATUAT) && (pelriza == 4)) || (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATCTX) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.ONECHANNELMLAT) && (ipl >= 0) && (imode == 5)))
                {
                    this.UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                };
            };
        }
        /// <summary>
        /// Handles the event NIC on selected index changed.
        /// </summary>
        private void HandleEventNICOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox control;
            control = ((System.Windows.Forms.ComboBox)(sender));
            string[] octets;
            octets = control.Tag.ToString().Split(',');
            int number;
            string name;
            number = System.Convert.ToInt16(octets[1]);
            name = octets[2];
            // The control needs a binding on SelectedItem: the indexer returns null when none
            // exists, and reading IsBinding then throws.
            if (((((number >= 0) && (name.Length > 0)) && !this.tcasIntruder.LoadingPage) && control.DataBindings["SelectedItem"].IsBinding))
            {
                // The selected item is pushed to the bound data source and currentDataSet accepts
                // its changes before the scenario is updated, so the dataset stops reporting those
                // rows as modified.
                control.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    // Field index 75 is used for both types, with the payload combo's index as
                    // ipl.
                    ChangingIntruderNIC(this.tcasIntruder.cboType.SelectedItem.ToString(), ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, this.tcasIntruder.cboPayload.SelectedIndex, 75, 75, control.SelectedItem.ToString(), CreatingIntruderPage);
                };
            };
        }
        /// <summary>
        /// Changes the intruder uplink FB.
        /// </summary>
        private void ChangingIntruderUplinkFB(string itype, short inumber, short ireference, string channel, int imode, int iagstate, int ipl, int idfield, int isfield, string svalue, bool newpage)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            // Same write-and-refresh sequence as ChangingIntruderNIC, applied to the uplink FB
            // value.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TIS, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, svalue);
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TCP, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, svalue);
            };
            if (!newpage)
            {
                System.Byte pelriza;
                pelriza = mytools.GetPelrizaChannel(channel);
                if (((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLAT1090KHZ) && ((pelriza == 4) || (pelriza == 5))) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATUAT) && (pelriza == 4)) || (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATCTX) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.ONECHANNELMLAT) && (ipl >= 0) && (imode == 5)))
                {
                    this.UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                };
            };
        }
        /// <summary>
        /// Handles the event uplink FB on selected index changed.
        /// </summary>
        private void HandleEventUplinkFBOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox control;
            control = ((System.Windows.Forms.ComboBox)(sender));
            string[] octets;
            octets = control.Tag.ToString().Split(',');
            int number;
            string name;
            number = System.Convert.ToInt16(octets[1]);
            name = octets[2];
            // The binding requirement, write-back and AcceptChanges follow the NIC handler; field
            // index 78 is written for both types.
            if (((((number >= 0) && (name.Length > 0)) && !this.tcasIntruder.LoadingPage) && control.DataBindings["SelectedItem"].IsBinding))
            {
                control.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderUplinkFB(this.tcasIntruder.cboType.SelectedItem.ToString(), ((short)(this.tcasIntruder.numIntruder.Value)), ((short)(this.tcasIntruder.numIReference.Value)), currentScenario.cboChannel.SelectedItem.ToString(), this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboAGState.SelectedIndex, this.tcasIntruder.cboPayload.SelectedIndex, 78, 78, control.SelectedItem.ToString(), CreatingIntruderPage);
                };
            };
        }
        /// <summary>
        /// Changes the target altitude type.
        /// </summary>
        private void ChangingTargetAltitudeType(string itype, int imode, short inumber, short ireference, string channel, int iagstate, int ipl, int idfield, int isfield, string value, bool newpage)
        {
            System.Type typex = typeof(AlvaLor.eIType);
            // Same write-and-refresh sequence as ChangingIntruderAGState, but the parameter order
            // differs: imode comes second, before inumber, and iagstate follows channel.
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TIS, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            };
            if (itype == System.Enum.GetName(typex, AlvaLor.eIType.Static))
            {
                inumber = currentScenario.GetINumber(AlvaLor.eIType.TCP, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            };
            if (!newpage)
            {
                System.Byte pelriza;
                pelriza = mytools.GetPelrizaChannel(channel);
                if (((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLAT1090KHZ) && ((pelriza == 4) || (pelriza == 5))) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATUAT) && (pelriza == 4)) || (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.MLATCTX) || ((currentScenario.ScenarioType == TPGEUtilities.eScenarioType.ONECHANNELMLAT) && (ipl >= 0) && (imode == 5)))
                {
                    this.UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                };
            };
        }
    }
}
