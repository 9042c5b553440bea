/*
 * Keeps the intruder page's aircraft-status fields in step with the scenario data. Each handler
 * reads a table index and a name from the sender's comma-separated Tag and does nothing while the
 * page is loading or the control is unbound. Otherwise it writes the control's value into the page
 * dataset when it differs from the stored column, then pushes it to the scenario through
 * GetINumber and UpdateIntruderData, as an ADSB intruder for the Dynamic type or a UAT one for
 * Static. Some fields go through a Changing... helper that also refreshes squitters, MLAT data or
 * the aircraft-status squitters and BDS registers. The shared flags LoadingPage and
 * CreatingIntruderPage decide whether those follow-up refreshes run.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using SoltaVel;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Events
        /// <summary>
        /// Handles a numeric field whose page value sits in dataset column 187 and is stored in the
        /// scenario as field 162, with no further refresh.
        /// </summary>
        private void HandleEventAOSSILSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            // The Tag must hold at least three comma-separated parts: the second is the dataset
            // table index and the third a name that must not be empty. The first part is not read
            // here, and fewer parts throw on the indexing below.
            string[] sparams = nedtsender.Tag.ToString().Split(',');
            // Convert.ToInt16 throws for a second part that is not a whole number or is outside
            // the short range, before any guard is checked.
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            // The handler acts only when the Tag is usable, the page is not being loaded and the
            // Value binding is active, so values set while the page fills never reach the
            // scenario.
            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                // The wait cursor is restored at the end of the guarded block to the hand cursor
                // if touch controls are active, otherwise to the default cursor.
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[187].ToString() != nedtsender.Value.ToString())
                {
                    // The value is pushed into the bound dataset column only when the stored text
                    // differs from the control's text, and AcceptChanges then commits it so the
                    // row is left with no pending change. The scenario update below runs whether
                    // or not the value changed.
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                // With no type selected, only the page dataset is updated and the scenario is left
                // as it was.
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // The type names are compared with enum names, and the two checks are separate
                    // ifs, so a type name that matches neither Dynamic nor Static updates nothing.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        // GetINumber turns the page's intruder number and reference, together with
                        // the selected channel, into the number used to address the ADSB intruder
                        // in the scenario.
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // The first argument is 3 for ADSB intruders and 2 for UAT ones, the same
                        // values UpdateSquitterOfIntruderByASSubtype uses as intruder table
                        // indices. Field 162 is the scenario field for this value.
                        currentScenario.UpdateIntruderData(3, chaddress, 162, nedtsender.Value.ToString());
                    }
                    // A Static type is addressed as a UAT intruder and writes the same field 162.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 162, nedtsender.Value.ToString());
                    }
                }
                // This restore is skipped when the guard fails, because the wait cursor was never
                // set in that case.
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Works the same way as the handler above, but compares dataset column 189 and writes
        /// scenario field 164.
        /// </summary>
        private void HandleEventAOSAVSizeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[189].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }


                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 164, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 164, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Stores a GPS antenna value for an intruder and, once the page is no longer being
        /// created, may refresh its MLAT data. idfield is used for ADSB intruders and isfield for
        /// UAT ones.
        /// </summary>
        private void ChangingIntruderGPSAntennaAxis(string itype, short inumber, short ireference, string channel, int imode, int iagstate, int ipl, int idfield, int isfield, string svalue, bool newpage)
        {
            Type IntruderType = typeof(eIType);

            if (itype == Enum.GetName(IntruderType, eIType.Dynamic))
            {
                // inumber is overwritten with the scenario number here and in the Static branch,
                // so UpdateMLatUATADSB below gets the converted number. For a type that matches
                // neither branch, the raw page number is passed on.
                inumber = currentScenario.GetINumber(eIType.ADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, svalue);
            }

            if (itype == Enum.GetName(IntruderType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.UAT, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, svalue);

                // UAT intruders also get the value written through UpdateUATADSBData, with the
                // fixed arguments 0 and 8.
                currentScenario.UpdateUATADSBData(eIType.UAT, inumber, 0, 8, svalue);
            }

            // While a page is being created (newpage true), only the stored field is changed and
            // the MLAT refresh is skipped.
            if (!(newpage))
            {
                // GetPelrizaChannel turns the channel text into the byte compared below.
                byte iselexchannel = mytools.GetPelrizaChannel(channel);

                // MLAT data is refreshed for Tisb on channel 4 or 5, AdsbExtended on channel 4,
                // TrafficDisplay on any channel, and AdsbVariousFormat when a payload is selected
                // and the mode index is 5. For example, Tisb on channel 5 refreshes, while
                // AdsbExtended on channel 5 does not.
                if (((currentScenario.ScenarioType == eScenarioType.Tisb) && (iselexchannel == 4 || iselexchannel == 5)) ||
                     ((currentScenario.ScenarioType == eScenarioType.AdsbExtended) && (iselexchannel == 4)) ||
                     (currentScenario.ScenarioType == eScenarioType.TrafficDisplay || (currentScenario.ScenarioType == eScenarioType.AdsbVariousFormat && ipl >= 0 && (imode == 5))))
                {
                    UpdateMLatUATADSB(inumber, ireference, channel, itype, ipl, iagstate);
                }
            }
        }

        /// <summary>
        /// Handles the GPS antenna field: dataset column 190, with scenario field 165 for both
        /// intruder kinds.
        /// </summary>
        private void HandleEventGPSAntennaAxisOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[190].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // CreatingIntruderPage is passed as newpage, so this value written during page
                    // creation skips the MLAT refresh.
                    ChangingIntruderGPSAntennaAxis(tcasIntruder.cboType.SelectedItem.ToString(),
                                                    (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                                    tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex,
                                                    165, 165,
                                                    nedtsender.Value.ToString(), CreatingIntruderPage);
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Stores the field value and, outside page creation, rebuilds the intruder's squitters for
        /// mode index 1 or 2 only. This path passes true as the last argument of
        /// UpdateSquitterOfIntruder, while the position-type path passes false.
        /// </summary>
        private void ChangingIntruderIMF(string itype, int imode, short inumber, short ireference, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type IntruderType = typeof(eIType);

            if (itype == Enum.GetName(IntruderType, eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.ADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            }

            // The Static branch writes to table 2 with isfield, and the Dynamic branch above
            // writes to table 3 with idfield.
            if (itype == Enum.GetName(IntruderType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.UAT, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            }

            if (!(newpage))
            {
                if (imode == 1 || imode == 2)
                {
                    UpdateSquitterOfIntruder(inumber, imode, itype, true);
                }
            }
        }

        /// <summary>
        /// Handles the IMF field: dataset column 191, scenario field 166. In mode index 2 the value
        /// is also copied into scenario field 128.
        /// </summary>
        private void HandleEventIMFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;


                // This mirror step runs before the bound column is written back and compares
                // against a different dataset column (153). ChangingIntruderField gets no
                // page-creation flag.
                if (tcasIntruder.cboMode.SelectedIndex == 2)
                {
                    if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[153].ToString() != nedtsender.Value.ToString())
                    {
                        if (tcasIntruder.cboType.SelectedItem != null)
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                                    (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                                     128, 128, nedtsender.Value.ToString());
                    }
                }

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[191].ToString() != nedtsender.Value.ToString())
                {
                    // Only the bound column (191) is committed here; column 153 is not written by
                    // this handler.
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }


                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // The mode index is passed so that ChangingIntruderIMF can decide whether
                    // squitters are rebuilt.
                    ChangingIntruderIMF(tcasIntruder.cboType.SelectedItem.ToString(),
                                                tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                                166,
                                                166,
                                                nedtsender.Value.ToString(), CreatingIntruderPage);
                }

                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Stores a position-type value. In mode index 1 it first sets the page's AFCA number to
        /// match, and outside page creation it rebuilds squitters for mode index 1 or 2.
        /// </summary>
        private void ChangingIntruderTISBPosType(string itype, int imode, short inumber, short ireference, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type IntruderType = typeof(eIType);

            if (imode == 1)
            {
                // CreatingIntruderPage is saved and forced to true while numAFCA is set from code.
                // Any handler that reads the flag then treats that change as page creation. The
                // saved value, not false, is restored afterwards, so a call made during real page
                // creation leaves the flag set.
                bool isnewpage = CreatingIntruderPage;
                CreatingIntruderPage = true;

                // GetTISBPosTypeIndex maps the selected text to an index. Index 0 sets AFCA to 0,
                // 1 sets it to 2 and 2 sets it to 3, and any other index leaves numAFCA unchanged.
                // For example, index 1 gives AFCA 2.
                byte sPos = mytools.GetTISBPosTypeIndex(value);

                switch (sPos)
                {
                    case 0:
                        tcasIntruder.numAFCA.Value = 0;
                        break;
                    case 2:
                        tcasIntruder.numAFCA.Value = 3;
                        break;
                    case 1:
                        tcasIntruder.numAFCA.Value = 2;
                        break;
                }

                CreatingIntruderPage = isnewpage;
            }

            // The scenario write uses the inumber passed in, which the numAFCA assignment above
            // does not change.
            if (itype == Enum.GetName(IntruderType, eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.ADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            }

            if (itype == Enum.GetName(IntruderType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.UAT, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            }

            if (!(newpage))
            {
                if (imode == 1 || imode == 2)
                {
                    // false is passed here, where the IMF path passes true, so the two paths call
                    // UpdateSquitterOfIntruder differently.
                    UpdateSquitterOfIntruder(inumber, imode, itype, false);
                }
            }
        }

        /// <summary>
        /// Unlike the numeric handlers, this combo-box handler does not check a binding, does not
        /// write a value back into the dataset and does not change the cursor.
        /// </summary>
        private void HandleEventPosTypeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox nedtsender = (ComboBox)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];

            // The same Tag parsing and LoadingPage guard as the numeric handlers apply here.
            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage))
            {
                // Page refresh work is done only for selection changes that do not come from an
                // external source. Those changes leave actionEvent as it is.
                if (!tcasIntruder.LoadingFromExternalSource)
                {
                    //Refresh pages
                    switch (tcasIntruder.actionEvent)
                    {
                        // A generic action refreshes the split collection button options in the
                        // pages at once. A restore action only sets AuthorizedRefreshPages, and
                        // any other value does nothing before the reset.
                        case eActionEvent.generic:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.restore:
                            AuthorizedRefreshPages = true;
                            break;
                    }

                    //reset action
                    tcasIntruder.actionEvent = eActionEvent.none;
                }

                // The selected combo text is passed as the value, and scenario fields 171 are used
                // for both intruder kinds.
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    ChangingIntruderTISBPosType(tcasIntruder.cboType.SelectedItem.ToString(),
                                                    tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                                     171, 171,
                                                    nedtsender.SelectedItem.ToString(), CreatingIntruderPage);
                }
            }
        }

        /// <summary>
        /// Handles the field in dataset column 216, stored as scenario field 187. It triggers no
        /// squitter or MLAT refresh.
        /// </summary>
        private void HandleEventASARAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[216].ToString() != nedtsender.Value.ToString())
                {
                    // The control's Value binding decides which dataset column the write-back
                    // targets; the column index above is used only for the comparison.
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 187, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 187, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the aircraft-status squitters and BDS registers of the intruder shown on the
        /// page. It runs only while the intruder page is on display and the mode index is 0, 1, 2
        /// or 5.
        /// </summary>
        private void UpdateSquitterOfIntruderByASSubtype()
        {
            Type IntruderType = typeof(eIType);
            eIType itype = eIType.UAT;
            int SquitterTableADSBIndex = 0;
            int SquitterTableIndex = 0;
            int BDSSquitterIndex = 0;
            int iaafield = 0;
            int iroll = 0;

            // The intruder number is taken from the page as it is, not converted through
            // GetINumber, and it is used both to fetch squitters and as the Number filter below.
            short index = Convert.ToInt16(tcasIntruder.numIntruder.Value);

            // The Contains check keeps this method from rebuilding data for a page that is not
            // currently displayed.
            if (panelDisplay.Controls.Count > 0 && (panelDisplay.Controls.Contains(tcasIntruder)))
            {
                //Ada Subtype Change
                if (tcasIntruder.cboMode.SelectedIndex == 0 ||
                    tcasIntruder.cboMode.SelectedIndex == 5 || tcasIntruder.cboMode.SelectedIndex == 1 || tcasIntruder.cboMode.SelectedIndex == 2)
                {
                    // For a Dynamic type, the ADSB tables are used: squitters in table 6,
                    // intruders in table 3 and BDS registers in table 8. In the intruder rows, the
                    // id sits in column 32 and the AA value in column 33.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        itype = eIType.ADSB;

                        SquitterTableADSBIndex = 6;
                        SquitterTableIndex = 3;
                        BDSSquitterIndex = 8;
                        //ADSB Intruders
                        iroll = 32;
                        iaafield = 33;
                    }
                    // A Static type uses the UAT set instead: tables 5, 2 and 7, with columns 30
                    // and 31. If neither type matches, every index stays 0 and itype stays UAT.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        itype = eIType.UAT;
                        //UAT Intruders
                        SquitterTableADSBIndex = 5;
                        SquitterTableIndex = 2;
                        BDSSquitterIndex = 7;
                        iroll = 30;
                        iaafield = 31;
                    }

                    DataRow[] drSquitterToRemove;
                    // The squitters come back ordered by MaskID. Each row whose column 3 contains
                    // "AIRCRAFT STATUS", in any case, is removed from the squitter table.
                    drSquitterToRemove = currentScenario.GetSquittersFromIntruder(index, itype, "MaskID ASC");

                    // The loop walks the returned array, not the table's row collection, so
                    // removing rows from the table does not change the array it is iterating.
                    for (int i = 0; i < drSquitterToRemove.Length; i++)
                    {
                        if (drSquitterToRemove[i].ItemArray[3].ToString().ToUpper().Contains("AIRCRAFT STATUS"))
                        {
                            currentScenario.dataSetScenario.Tables[SquitterTableADSBIndex].Rows.Remove(drSquitterToRemove[i]);
                        }
                    }

                    // The same array is reused for BDS registers, where the label being matched is
                    // in column 1.
                    drSquitterToRemove = currentScenario.GetBDSRegisterFromIntruder(index, itype);

                    for (int i = 0; i < drSquitterToRemove.Length; i++)
                    {
                        if (drSquitterToRemove[i].ItemArray[1].ToString().ToUpper().Contains("AIRCRAFT STATUS"))
                        {
                            currentScenario.dataSetScenario.Tables[BDSSquitterIndex].Rows.Remove(drSquitterToRemove[i]);
                        }
                    }

                    DataRow[] drIntruder;
                    DataTable dtPattern;

                    // Every intruder row whose Number equals the page number is rebuilt, so each
                    // row of that intruder gets defaults from its own id.
                    drIntruder = currentScenario.dataSetScenario.Tables[SquitterTableIndex].Select("Number = " + index.ToString());

                    for (int idrow = 0; idrow < drIntruder.Length; idrow++)
                    {
                        // The id in the roll column picks the default squitter pattern from
                        // myContainer. The AA column is passed along with the own-ship position
                        // taken from mytools.
                        short id = Convert.ToInt16(drIntruder[idrow].ItemArray[iroll].ToString());

                        dtPattern = myContainer.GetDefaultSquitters(id);
                        // The fixed arguments 0x61 and true are passed as they are to
                        // CreateDefaultSquitters.
                        currentScenario.CreateDefaultSquitters(index, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, id, Convert.ToInt16(drIntruder[idrow].ItemArray[iaafield].ToString()), drIntruder[idrow].ItemArray, dtPattern, itype, 0x61, true);

                        // Default BDS registers are created only for rows whose column 1 matches
                        // the first entry of AllIntruderModeScenario, using an ordinal CompareTo
                        // check.
                        if (drIntruder[idrow].ItemArray[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0)
                        {
                            currentScenario.CreateDefaultBDSRegisters(index, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, drIntruder[idrow].ItemArray, itype, 0x61);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the AS subtype for ADSB or UAT intruders. Outside page creation it then rebuilds
        /// the aircraft-status squitters and BDS registers of the displayed intruder. The aa,
        /// do260, ground and imode arguments are not read here.
        /// </summary>
        private void ChangingIntruderASSubtype(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type IntruderType = typeof(eIType);

            if (itype == Enum.GetName(IntruderType, eIType.Dynamic))
            {
                inumber = currentScenario.GetINumber(eIType.ADSB, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);
            }

            if (itype == Enum.GetName(IntruderType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.UAT, inumber, ireference, channel);
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);
            }

            // The rebuild reads the page controls again rather than the converted inumber, and it
            // is skipped while a page is being created.
            if (!(newpage))
            {
                UpdateSquitterOfIntruderByASSubtype();
            }
        }

        /// <summary>
        /// Handles the AS subtype field: dataset column 215, scenario field 186 for both intruder
        /// kinds.
        /// </summary>
        private void HandleEventASSubTypeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[215].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // CreatingIntruderPage is passed as newpage, so a change made during page
                    // creation stores the field without rebuilding squitters.
                    ChangingIntruderASSubtype(tcasIntruder.cboType.SelectedItem.ToString(),
                                                tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, (uint)tcasIntruder.numAA.Value,
                                                tcasIntruder.cboDO260.SelectedIndex, tcasIntruder.chkGround.Checked,
                                                currentScenario.cboChannel.SelectedItem.ToString(),
                                                 186, 186,
                                                 nedtsender.Value.ToString(), CreatingIntruderPage);
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as the column 216 handler, but compares dataset column 217 and writes scenario
        /// field 188.
        /// </summary>
        private void HandleEventASRACOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[217].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 188, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 188, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow, but compares dataset column 218 and writes scenario field 189.
        /// </summary>
        private void HandleEventASRATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[218].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 189, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 189, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow, but compares dataset column 219 and writes scenario field 190.
        /// </summary>
        private void HandleEventASMTEOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[219].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 190, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 190, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow, but compares dataset column 220 and writes scenario field 191.
        /// </summary>
        private void HandleEventASTTIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type IntruderType = typeof(eIType);
            NumericEdit nedtsender = (NumericEdit)sender;

            string[] sparams = nedtsender.Tag.ToString().Split(',');
            int index = Convert.ToInt16(sparams[1]);
            string ndbname = sparams[2];
            short chaddress = 0;

            if (index >= 0 && ndbname.Length > 0 && !(tcasIntruder.LoadingPage) && nedtsender.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                //Recupero lo stato del bottone
                if (tcasIntruder.dataSetIntruder.Tables[index].Rows[0].ItemArray[220].ToString() != nedtsender.Value.ToString())
                {
                    nedtsender.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Dynamic))
                    {
                        chaddress = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(3, chaddress, 191, nedtsender.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(IntruderType, eIType.Static))
                    {
                        chaddress = currentScenario.GetINumber(eIType.UAT, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        currentScenario.UpdateIntruderData(2, chaddress, 191, nedtsender.Value.ToString());
                    }
                }
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        #endregion
    }
}
