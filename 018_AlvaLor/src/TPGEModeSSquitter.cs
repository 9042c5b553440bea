/*
 * A user control that lists squitter messages in dgdSquitter and register entries in dgdExtended.
 * Its DF and AFCA edits are bound to row 0 of the Display table, and feature flags live in row 0
 * of the Enable table. Each handler adjusts those flags, then forwards its sender and arguments to
 * a public event, and does nothing when no subscriber is attached. UpdateCurrentMessageFromDetails
 * decodes the selected squitter row's frame through the container and TPGEUtility, and for
 * extended messages also rebuilds the matching register row.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Windows.Forms;
using NationalInstruments.UI;
using DorbeVan;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGEModeSSquitter : UserControl
    {
        /// <summary>
        /// Supplies the stored encoding frame for a row id to UpdateCurrentMessageFromDetails; set
        /// by the constructor.
        /// </summary>
        private TPGEContainer myContainer;
        private TPGEUtility myTools = new TPGEUtility();

        #region User Events and Delegates

        public event numDF_OnAfterChangeValue EventDFOnAfterChangeValue;
        public event numAFCA_OnAfterChangeValue EventAFCAOnAfterChangeValue;
        public event dgdExtended_OnCellClick EventExtendedGridOnCellClick;
        public event dgdSquitter_OnCellDoubleClick EventSquitterDataGridOnCellDoubleClick;
        public event dgdSquitter_OnKeyDown EventExtendedGridOnKeyDown;

        #endregion

        #region Constructors and Destructors

        public TPGEModeSSquitter(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Enables the MEFields and BDSRegisters flags (Enable columns 3 and 4) only if the
        /// squitter grid already has rows, so call it after filling the grid. Both tables must
        /// already hold a row 0, or Rows[0] throws. AcceptChanges commits the values, and ReadValue
        /// refreshes numAFCA from its bound column.
        /// </summary>
        public void InitializeControls(byte df)
        {
            dataSetModeSSquitter.Tables[0].Rows[0][0] = (short)df;
            dataSetModeSSquitter.Tables[1].Rows[0][3] = (dgdSquitter.Rows.Count > 0);
            dataSetModeSSquitter.Tables[1].Rows[0][4] = (dgdSquitter.Rows.Count > 0);
            dataSetModeSSquitter.AcceptChanges();
            numAFCA.DataBindings["Value"].ReadValue();
        }

        /// <summary>
        /// Does nothing when no row is current or the container returns an empty frame. Columns 3
        /// (parsed as hex), 8, 9 and 10 of the current row supply the address, two type bytes and
        /// the container row id, and decoded results go to columns 4 to 6.
        /// </summary>
        public void UpdateCurrentMessageFromDetails(uint ownaddress)
        {
            string strword;
            byte MsgType = 0;
            byte NumBlks = 0;
            byte mvtype = 0;
            string mvstr = "";
            UInt32 addr = 0;
            string reg = "";
            string sqt = "Type ";

            if (dgdSquitter.CurrentRow != null)
            {
                UInt32 addrsqt = Convert.ToUInt32(dgdSquitter[3, dgdSquitter.CurrentRow.Index].Value.ToString(), 16);
                Byte aftype = Convert.ToByte(dgdSquitter[9, dgdSquitter.CurrentRow.Index].Value.ToString());
                Byte aa = Convert.ToByte(dgdSquitter[8, dgdSquitter.CurrentRow.Index].Value.ToString());
                int rowid = Convert.ToInt16(dgdSquitter[10, dgdSquitter.CurrentRow.Index].Value.ToString());
                ArrayList Src = myContainer.GetEncodingFrame(rowid);

                if (Src.Count > 0)
                {
                    // SplitFrameMessage returns its results through the ref arguments; the address
                    // is shown as six upper-case hex digits, e.g. 0xABC becomes 000ABC.
                    myTools.SplitFrameMessage(addrsqt, ownaddress, aa, aftype, Src[1].ToString(), ref MsgType, ref NumBlks, ref mvstr, ref addr, ref reg);
                    dgdSquitter[4, dgdSquitter.CurrentRow.Index].Value = mvstr.ToUpper();
                    dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value = Convert.ToString(addr, 16).PadLeft(6, '0').ToUpper();
                    dgdSquitter[6, dgdSquitter.CurrentRow.Index].Value = reg;
                    if (MsgType == myTools.ExtendedDF)
                    {
                        // The name checks run in order, so a later match wins: a name containing
                        // both AIRBORNE POSITION and IDENTIFICATION ends with 8. A name matching
                        // none leaves 0 and skips the register update.
                        mvtype = 0;
                        if (dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("AIRBORNE POSITION") || dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("HVA POSITION"))
                            mvtype = 5;
                        if (dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("SURFACE POSITION"))
                            mvtype = 6;
                        if (dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("VELOCITY OVER GROUND") || dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("AIRSPEED AND HEADING") || dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("HVA VELOCITY"))
                            mvtype = 9;
                        if (dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString().ToUpper().Contains("IDENTIFICATION"))
                            mvtype = 8;
                        if (mvtype >= 5 && mvtype <= 9)
                        {
                            if (dgdExtended.Rows.Count > 0)
                            {
                                // Uses the first register row whose column 0 equals mvtype;
                                // setting idx to Rows.Count ends the loop there.
                                for (int idx = 0; idx < dgdExtended.Rows.Count; idx++)
                                {
                                    if (Convert.ToByte(dgdExtended[0, idx].Value.ToString()) == mvtype)
                                    {
                                        aftype = Convert.ToByte(dgdExtended[7, idx].Value.ToString());
                                        aa = Convert.ToByte(dgdExtended[6, idx].Value.ToString());
                                        reg = myTools.GetBinFormat(dgdExtended[4, idx].Value.ToString(), aftype);
                                        // Overlays the 56-wide binary form of mvstr on the 56
                                        // characters from index 32, so the register bit string
                                        // needs at least 88 characters.
                                        reg = reg.Remove(32, 56).Insert(32, myTools.GetBinFormat(mvstr, 56));
                                        if (mvtype == 8)
                                        {
                                            strword = dgdExtended[1, idx].Value.ToString();
                                            // Replaces the text after "Type " with the first five
                                            // overlaid bits read as binary, e.g. 00100 gives Type
                                            // 4, in both the register and squitter names. Each
                                            // name must contain that marker, or IndexOf returns -1
                                            // and Remove throws.
                                            dgdExtended[1, idx].Value = strword.Remove(strword.IndexOf(sqt)) + sqt + Convert.ToByte(reg.Substring(32, 5), 2).ToString();
                                            strword = dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value.ToString();
                                            dgdSquitter[0, dgdSquitter.CurrentRow.Index].Value = strword.Remove(strword.IndexOf(sqt)) + sqt + Convert.ToByte(reg.Substring(32, 5), 2).ToString();
                                        }
                                        // The rebuilt string goes back through hex and
                                        // SplitFrameMessage, overwriting mvstr, addr and reg with
                                        // the decoded form of the new frame.
                                        myTools.SplitFrameMessage(addrsqt, ownaddress, aa, aftype, myTools.GetHexFormat(reg), ref MsgType, ref NumBlks, ref mvstr, ref addr, ref reg);
                                        dgdExtended[2, idx].Value = mvstr.ToUpper();
                                        dgdExtended[3, idx].Value = Convert.ToString(addr, 16).PadLeft(6, '0').ToUpper();
                                        dgdExtended[4, idx].Value = reg;
                                        idx = dgdExtended.Rows.Count;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Events Methods

        private void numDF_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDFOnAfterChangeValue != null)
            {
                // DF 18 or 19 clears both the Extended and MV flags; 17, the only other value the
                // coerced edit allows, sets Extended but leaves MV unchanged.
                if (numDF.Value == 19 || numDF.Value == 18)
                { dataSetModeSSquitter.Tables[1].Rows[0][0] = false; dataSetModeSSquitter.Tables[1].Rows[0][1] = false; }
                else
                    dataSetModeSSquitter.Tables[1].Rows[0][0] = true;
                EventDFOnAfterChangeValue(sender, e);
            }
        }

        private void numAFCA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventAFCAOnAfterChangeValue != null)
                EventAFCAOnAfterChangeValue(sender, e);
        }

        private void dgdExtended_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventExtendedGridOnCellClick != null)
            {
                // A header click has RowIndex -1 and skips the flag update but is still forwarded.
                // A default register disables MV; any other enables it.
                if (e.RowIndex >= 0)
                {
                    if (myTools.IsDefaultBDSRegister(Convert.ToInt16(dgdExtended[0, e.RowIndex].Value.ToString())))
                        dataSetModeSSquitter.Tables[1].Rows[0][1] = false;
                    else
                        dataSetModeSSquitter.Tables[1].Rows[0][1] = true;
                }
                EventExtendedGridOnCellClick(sender, e);
            }
        }

        private void dgdSquitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventSquitterDataGridOnCellDoubleClick != null)
                EventSquitterDataGridOnCellDoubleClick(sender, e);
        }

        private void dgdSquitter_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F is not forwarded; every other key on the squitter grid is.
            if (EventExtendedGridOnKeyDown != null && !(e.Alt && e.KeyCode == Keys.F))
                EventExtendedGridOnKeyDown(sender, e);
        }

        #endregion

    }
}
