/*
 * Reads measurement data from `myContainer` and pushes it to the transponder, receiver,
 * trap/hilite and ATE-line screens, mostly through `RefreshControls` with an event code and an
 * optional `DataTable`. The reply delay and jitter reads also fold each positive average into the
 * running extremes kept on `tpgeXPDRSDX`. Several `BackgroundWorker` loops share state with the UI
 * thread through fields. Data export pages received rows into an export store until the scenario
 * stops and no new rows arrive. Page refresh is gated by `doRefresh`, ABTG replay sends
 * length-prefixed records at a timed rate, and a compiling indicator pulses once per second. Each
 * `Begin...` method sets up that state before starting its worker, and each completed handler
 * releases connections, readers and stopwatches.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Xml.Linq;
using System.Linq;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;



using TPGEUtilities;
using DorbeVan;
using AlvaLor;
using CYVIDOR;
using TalsaVex;
using GarneVik;
using TPGEExportData;

using UATencoding;
using TPGEMessage;
using TPGEReedSol;
using SYTATIX;
using SoltaVel;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Replacement text for "TTG" in receiver type names when `CorrectRcvrType` finds a release
        /// that is not TTG7000/5000 and not RGS2000NG.
        /// </summary>
        private const string ATCCommand = "ATC";
        /// <summary>
        /// Fixed column indexes read from pseudo intruder rows in `ReCreateMSPositionSquitters`, in
        /// place of the `eITracksCol` positions used for real intruder rows.
        /// </summary>
        private const int PseudoModeSCol = 38;
        private const int PseudoXCol = 40;
        private const int PseudoYCol = 41;
        private const int PseudoHCol = 8;
        private const int PseudoAboveSurfaceCol = 48;
        #region ATGMode

        /// <summary>
        /// Started by `picOSK_Click`; its `Exited` handler clears `IsOSKOpen` so the keyboard can
        /// be launched again.
        /// </summary>
        public Process procOSK;
        private PictureBox picERROR;
        /// <summary>
        /// Started by `picHelp_Click` with `UserManualName`; while `IsHelpOpen` is set, a click
        /// restores its window instead of starting another process.
        /// </summary>
        public Process procHelp;
        /// <summary>
        /// Runs `backExportData_DoWork` with an `ArrayList` of filename and source byte built by
        /// `BeginExportDataProcess`.
        /// </summary>
        public BackgroundWorker backExportData;
        public BackgroundWorker backABTGReplay;
        public BackgroundWorker backQueueStatusIndicator;
        public BackgroundWorker backExternalCmdsCompile;

        bool IsHelpOpen;

        /// <summary>
        /// Chooses between `GetLastUpdateRcvdSquitters` (true) and `GetRcvdSquitters` (false) in
        /// `FromUIToDB_ReadLastRcvdSquitters`.
        /// </summary>
        private bool UpdateRcvrData;
        private bool UpdateATELines;
        /// <summary>
        /// Passed to `GetRcvdSquitters` as `Int16` through `Convert`, so true becomes 1 and false
        /// becomes 0.
        /// </summary>
        private bool IsRcvdSetToRelativeTime;
        /// <summary>
        /// Set when the replay worker finishes, after the reader is closed and the stop button
        /// reads "Stopping".
        /// </summary>
        private bool ReplayJustCompleted;
        /// <summary>
        /// One-shot flag for the refresh loop: when set, the next authorised refresh sends
        /// `GoStatus` instead of `GoRefreshMain`, and the flag is cleared.
        /// </summary>
        private bool RefreshPagesNoBack;
        public bool IsOSKOpen;
        /// <summary>
        /// verify if the configfile is ffs add-ins based
        /// </summary>
        public bool IsFFSAddIns;

        public TPGETCASRcvr tcasrcvrScreen;
        public TPGETCASRcvrTrap tcasrcvrTrap;
        public TPGETCASRcvrTrap tcasrcvrHigh;
        public TPGEATELines tcasATELines;


        /// <summary>
        /// Replay source read as a sequence of records, each an `Int16` byte count followed by that
        /// many bytes; null means no replay can start.
        /// </summary>
        private BinaryReader br_abtgreader;
        /// <summary>
        /// Averaging counts passed with every reply delay/jitter query to `myContainer`.
        /// </summary>
        private ushort avgCountJitter;
        private ushort avgCountDelay;

        public string UserManualName;

        /// <summary>
        /// Source of the running export; it is acknowledged to the kernel on completion unless it
        /// equals `EVMENIAFileStatus.Close`, and is reset to `Close` after the acknowledgement.
        /// </summary>
        private byte sourceACKExportData;
        /// <summary>
        /// Times the interval between replay records against `tcasATGMode.RePlayingRate`, in
        /// milliseconds.
        /// </summary>
        private Stopwatch cwatch = new Stopwatch();
        /// <summary>
        /// Times the one-second pulse of the compiling status indicator.
        /// </summary>
        private Stopwatch swatchcompiling = new Stopwatch();

        /// <summary>
        /// Auto-reset event: each `Set` releases exactly one pass of `backRefreshPages_DoWork` and
        /// then returns to unsignalled.
        /// </summary>
        private AutoResetEvent doRefresh = new AutoResetEvent(false);
             


        #endregion
        #region FromUIToDB ...

        /// <summary>
        /// Queries the averaged reply delay for one slot, shows it on the transponder screen, and
        /// widens the recorded minimum and maximum delay when the average is positive. `DBInput`
        /// uses the slot as given with a maximum of 2. `UTableInput` turns the 1-based slot into a
        /// 0-based index and takes the maximum from the Mode S table count. Any other mode keeps
        /// index 0 and maximum 1 and goes through `getReplyDelaySlot`. Exceptions are caught and
        /// only their message read, so a failed query changes nothing.
        /// </summary>
        private void FromUIToDB_GetReplyDelay(byte mode, int slot, byte type)
        {
            try
            {
                int rseIndex = 0;
                int rseMaxSlot = 1;

                switch (mode)
                {
                    case (byte)RcvdReplyDataMode.DBInput:
                        rseIndex = slot;
                        rseMaxSlot = 2;
                        break;
                    case (byte)RcvdReplyDataMode.UTableInput:
                        // The byte cast wraps out-of-range values: slot 1 gives index 0, while
                        // slot 0 gives (byte)(-1) = 255.
                        rseIndex = (byte)(slot - 1);
                        rseMaxSlot = tpgeXPDRSDX.GetModeSTableCount();
                        break;
                }

                int avgDelay, avgJitter, validCount;
                // `DBInput` is answered by `getReplyDelayDblInt`, which takes no slot count; every
                // other mode uses the slot-based query with `rseMaxSlot`.
                if (mode.Equals((byte)RcvdReplyDataMode.DBInput))
                    myContainer.getReplyDelayDblInt(rseIndex, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);
                else 
                    myContainer.getReplyDelaySlot(rseIndex, rseMaxSlot, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);

                // The delay is displayed even when it is zero or negative; only the min/max
                // bookkeeping below is limited to positive values.
                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.ReplyDelay).ToString(), avgDelay.ToString(), "", null);
                
                // Non-positive averages are left out of the extremes so that slots with no valid
                // reply cannot drag `MinDelay` down to zero.
                if (avgDelay > 0)
                {
                    if(avgDelay > tpgeXPDRSDX.MaxDelay)
                        tpgeXPDRSDX.MaxDelay = avgDelay;
                    if (avgDelay < tpgeXPDRSDX.MinDelay)
                        tpgeXPDRSDX.MinDelay = avgDelay;

                    // Row 1 of ModeMaxMinDelay holds the extended/binary types (UF24, DF16, DF17)
                    // and row 0 holds every other type. Column 1 is max and column 0 is min. Each
                    // row keeps the extremes of its own types' delays.
                    int[] modeMaxMin = tpgeXPDRSDX.ModeMaxMinDelay[new List<byte> { (byte)eModeSType.Mode_S_UF24_BIN_UDS, (byte)eModeSType.Mode_S_DF16_BIN_ES, (byte)eModeSType.Mode_S_DF17_BIN_ES1090 }.Contains(type) ? 1 : 0];
                    // For example, a row holding min 50 and max 80 that receives an average of 95
                    // becomes min 50 and max 95; an average of 40 would instead make it min 40 and
                    // max 80.
                    modeMaxMin[1] = Math.Max(modeMaxMin[1], avgDelay);
                    modeMaxMin[0] = Math.Min(modeMaxMin[0], avgDelay);
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }
        /// <summary>
        /// Same slot lookup as `FromUIToDB_GetReplyDelay`, but only the jitter is shown and folded
        /// into `MinJitter`/`MaxJitter`. There is no per-type row update and no `type` argument.
        /// </summary>
        private void FromUIToDB_GetReplyJitter(byte mode, int slot)
        {
            try
            {
                int rseIndex = 0;
                int rseMaxSlot = 1;

                switch (mode)
                {
                    case (byte)RcvdReplyDataMode.DBInput:
                        rseIndex = slot;
                        rseMaxSlot = 2;
                        break;
                    case (byte)RcvdReplyDataMode.UTableInput:
                        rseIndex = (byte)(slot - 1);
                        rseMaxSlot = tpgeXPDRSDX.GetModeSTableCount();
                        break;
                }

                int avgDelay, avgJitter, validCount;
                if (mode.Equals((byte)RcvdReplyDataMode.DBInput))
                    myContainer.getReplyDelayDblInt(rseIndex, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);
                else 
                    myContainer.getReplyDelaySlot(rseIndex, rseMaxSlot, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);


                // Jitter is meaningless without a measured delay, so it is forced to 0. This keeps
                // it off the display and out of the extremes.
                if (avgDelay <= 0)
                    avgJitter = 0;

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.ReplyJitter).ToString(), avgJitter.ToString(), "", null);

                if (avgJitter > 0)
                {
                    if (avgJitter > tpgeXPDRSDX.MaxJitter)
                        tpgeXPDRSDX.MaxJitter = avgJitter;
                    if (avgJitter < tpgeXPDRSDX.MinJitter)
                        tpgeXPDRSDX.MinJitter = avgJitter;
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }
        /// <summary>
        /// Combines the two reads above from a single query. It sends both the `ReplyDelay` and
        /// `ReplyJitter` events and updates the delay extremes (overall and per-type row) and the
        /// jitter extremes. Jitter is zeroed when the delay is not positive, as in the jitter-only
        /// read.
        /// </summary>
        private void FromUIToDB_GetReplyDelayJitter(byte mode, int slot, byte type)
        {
            try
            {
                int rseIndex = 0;
                int rseMaxSlot = 1;

                switch (mode)
                {
                    case (byte)RcvdReplyDataMode.DBInput:
                        rseIndex = slot;
                        rseMaxSlot = 2;
                        break;
                    case (byte)RcvdReplyDataMode.UTableInput:
                        rseIndex = (byte)(slot - 1);
                        rseMaxSlot = tpgeXPDRSDX.GetModeSTableCount();
                        break;
                }

                int avgDelay, avgJitter, validCount;
                if (mode.Equals((byte)RcvdReplyDataMode.DBInput))
                    myContainer.getReplyDelayDblInt(rseIndex, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);
                else 
                    myContainer.getReplyDelaySlot(rseIndex, rseMaxSlot, avgCountDelay, avgCountJitter, out avgDelay, out avgJitter, out validCount);

                if (avgDelay <= 0)
                    avgJitter = 0;

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.ReplyDelay).ToString(), avgDelay.ToString(), "", null);
                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.ReplyJitter).ToString(), avgJitter.ToString(), "", null);

                if (avgDelay > 0)
                {
                    if (avgDelay > tpgeXPDRSDX.MaxDelay)
                        tpgeXPDRSDX.MaxDelay = avgDelay;
                    if (avgDelay < tpgeXPDRSDX.MinDelay)
                        tpgeXPDRSDX.MinDelay = avgDelay;

                    // Row 1 is chosen for UF24, DF16 and DF17 types and row 0 for all others, as
                    // in `FromUIToDB_GetReplyDelay`.
                    int[] modeMaxMin = tpgeXPDRSDX.ModeMaxMinDelay[new List<byte> { (byte)eModeSType.Mode_S_UF24_BIN_UDS, (byte)eModeSType.Mode_S_DF16_BIN_ES, (byte)eModeSType.Mode_S_DF17_BIN_ES1090 }.Contains(type) ? 1 : 0];
                    modeMaxMin[1] = Math.Max(modeMaxMin[1], avgDelay);
                    modeMaxMin[0] = Math.Min(modeMaxMin[0], avgDelay);
                }
                if (avgJitter > 0)
                {
                    if (avgJitter > tpgeXPDRSDX.MaxJitter)
                        tpgeXPDRSDX.MaxJitter = avgJitter;
                    if (avgJitter < tpgeXPDRSDX.MinJitter)
                        tpgeXPDRSDX.MinJitter = avgJitter;
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }

        /// <summary>
        /// Sends the whole received-reply squitter table with the `LastRcvdReplyFrame` event and no
        /// single-value text.
        /// </summary>
        private void FromUIToDB_GetLastRcvdReplyFrame()
        {
            try
            {
                DataTable dt = myContainer.GetRcvdReplySquitters();

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.LastRcvdReplyFrame).ToString(), null, "", dt);
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }
        /// <summary>
        /// In `UTableInput` mode it also fetches the raw reply bytes for the 0-based slot. The
        /// bytes are formatted as upper-case hex and sent with the `LastRcvdReplyFrameByUTable`
        /// event together with the same table. Every other mode behaves like the parameterless
        /// overload.
        /// </summary>
        private void FromUIToDB_GetLastRcvdReplyFrame(byte mode, int slot)
        {
            try
            {
                DataTable dt;
                dt = myContainer.GetRcvdReplySquitters();

                switch (mode)
                {
                    case (byte)RcvdReplyDataMode.UTableInput:
                        int timeSlot;
                        byte[] squitterHex;
                        // The interrogation grid's row count is passed as the slot count, so the
                        // slot must lie within that grid.
                        myContainer.getReplyDataSlot(slot - 1, tpgeXPDRSDX.dgdInterrTable.RowCount, out timeSlot, out squitterHex);
                        // `BitConverter` gives pairs such as "00-8D-..."; removing the dashes
                        // leaves two hex characters per byte.
                        var squitter = BitConverter.ToString(squitterHex).Replace("-", "");
                        // A frame whose text begins with '0' keeps only its last 14 characters (7
                        // bytes); for example, 14 bytes "00...ABCD" become the final 14
                        // characters. Other text is kept whole, and an empty array gives "". A
                        // leading '0' with fewer than 14 characters makes `Substring` throw; the
                        // catch absorbs it, and no refresh is sent.
                        squitter = squitter.Length > 0 ? (squitter.Substring(0, 1).CompareTo("0") == 0 ? squitter.Substring(squitter.Length - 14) : squitter) : "";
                        RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.LastRcvdReplyFrameByUTable).ToString(), squitter, "", dt);
                        break;
                    default:
                        RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.LastRcvdReplyFrame).ToString(), null, "", dt);
                        break;
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }

        /// <summary>
        /// Sends the per-interrogation reply counts table with the `CountByType` event.
        /// </summary>
        private void FromUIToDB_GetDBLCountByType()
        {
            try
            {
                DataTable dt = myContainer.GeCountByIntReply();

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.CountByType).ToString(), null, "", dt);
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }
        /// <summary>
        /// Same table as `FromUIToDB_GetLastRcvdReplyFrame`, but tagged `LastRcvdReplyFrameDB` so
        /// the transponder screen routes it to its DB view.
        /// </summary>
        private void FromUIToDB_GetDBLLastRcvdReplyFrame()
        {
            try
            {
                DataTable dt = myContainer.GetRcvdReplySquitters();

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.LastRcvdReplyFrameDB).ToString(), null, "", dt);
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }

        /// <summary>
        /// Same squitter table again, tagged `LastRcvdReplyFrameITable` for the interrogation-table
        /// view.
        /// </summary>
        private void FromUIToDB_GetITableLastRcvdReplyFrame()
        {
            try
            {
                DataTable Itable;
                Itable = myContainer.GetRcvdReplySquitters();

                RefreshControls(tpgeTransponder, ((ushort)TransponderEvents.LastRcvdReplyFrameITable).ToString(), null, "", Itable);
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }

        /// <summary>
        /// Fetches either only the latest updates or a full squitter query, depending on
        /// `UpdateRcvrData`. Receiver type names are corrected before the table is sent to the
        /// receiver screen. An empty result sends nothing, so the screen keeps its previous rows.
        /// </summary>
        private void FromUIToDB_ReadLastRcvdSquitters()
        {
            try
            {
                // The relative-time flag is passed as 1 or 0 alongside the fixed arguments 8 and
                // 0.
                DataTable dt = UpdateRcvrData ? myContainer.GetLastUpdateRcvdSquitters() : myContainer.GetRcvdSquitters(8, Convert.ToInt16(IsRcvdSetToRelativeTime), 0);
                if (dt.Rows.Count > 0)
                {
                    dt = CorrectRcvrType(dt);
                    RefreshControls(tcasrcvrScreen, ((ushort)TCASRevcievedEvent.SqittersRcvdChanged).ToString(), null, "", dt);
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }

        /// <summary>
        /// Rewrites column 1 (receiver type text) of the given table in place and returns the same
        /// instance. This happens only when the release is neither TTG7000 nor TTG5000. In that
        /// case each type containing "TTG" has it replaced by "RGS" on RGS2000NG releases, or by
        /// `ATCCommand` otherwise; for example "TTG 1" becomes "ATC 1".
        /// </summary>
        private DataTable CorrectRcvrType(DataTable dt)
        {
            DataTable table = dt;
            bool IsRGS2000OrGT = (mytools.IsTTG7000(TxReleaseNumber) || mytools.IsTTG5000(TxReleaseNumber));
            if (!IsRGS2000OrGT)
            {
                for (int row = 0; row < table.Rows.Count; ++row)
                {
                    // The cast assumes column 1 holds strings; a `DBNull` there makes the cast
                    // throw, and the exception reaches the caller's catch.
                    string rcvrtype = (string)table.Rows[row].ItemArray[1];
                    if (rcvrtype.Contains("TTG"))
                    {
                        if (mytools.IsRGS2000NG(TxReleaseNumber))
                            rcvrtype = rcvrtype.Replace("TTG", "RGS");
                        else
                            rcvrtype = rcvrtype.Replace("TTG", ATCCommand);

                        table.Rows[row][1] = rcvrtype;
                        // Accepting after each edit leaves the changed rows in the Unchanged
                        // state, so the correction is not seen as a pending edit by the bound
                        // screen.
                        table.AcceptChanges();
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Binds the trapped-masks collection to the trap screen's selection grid and titles its
        /// first column. Both header settings need the grid's columns to exist after binding.
        /// </summary>
        private void FromUIToDB_ReadMasksTrappedCollection()
        {
            try
            {
                tcasrcvrTrap.dgdTrapped.DataSource = myContainer.GetMasksTrappedCollection();

                tcasrcvrTrap.dgdTrapped.ColumnHeadersHeight = 40;
                tcasrcvrTrap.dgdTrapped.Columns[0].HeaderText = "Masks Selected";
                tcasrcvrTrap.dgdTrapped.Columns[0].Selected = false;
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }
        /// <summary>
        /// Loads the filter groups into the trap screen for `ABTGR2` or into the hilite screen for
        /// `ABTG`; other formats do nothing. Column 0 (hidden) holds the group key, column 1 the
        /// visible name, and column 2 is hidden. When any group exists, the first row is selected
        /// and its masks are loaded at once, so the masks grid matches the selection.
        /// </summary>
        private void FromUIToDB_ReadFilterGroupsCollection(eMaskFormats maskfrm)
        {
            try
            {
                switch (maskfrm)
                {
                    case eMaskFormats.ABTGR2:
                        tcasrcvrTrap.dgdGroups.Rows.Clear();
                        tcasrcvrTrap.dgdGroups.DataSource = myContainer.GetFilterGroupsCollection(IsFFSAddIns);

                        tcasrcvrTrap.dgdGroups.ColumnHeadersHeight = 40;
                        tcasrcvrTrap.dgdGroups.Columns[0].Visible = false;
                        tcasrcvrTrap.dgdGroups.Columns[1].HeaderText = "Groups";
                        tcasrcvrTrap.dgdGroups.Columns[1].ReadOnly = true;
                        tcasrcvrTrap.dgdGroups.Columns[2].Visible = false;

                        tcasrcvrTrap.dgdGroups.ClearSelection();
                        if (tcasrcvrTrap.dgdGroups.Rows.Count > 0)
                        {
                            tcasrcvrTrap.dgdGroups.Rows[0].Selected = true;
                            tcasrcvrTrap.dgdGroups.CurrentCell = tcasrcvrTrap.dgdGroups.Rows[0].Cells[1];
                            // The group key is read from the hidden column 0 of the first row and
                            // converted to `Int16` via its text; a non-numeric key throws and is
                            // caught below.
                            FromUIToDB_ReadFilteredMasksCollection(Convert.ToInt16(tcasrcvrTrap.dgdGroups[0, 0].Value.ToString()));
                        }
                        break;

                    case eMaskFormats.ABTG:
                        tcasrcvrHigh.dgdGroups.Rows.Clear();
                        tcasrcvrHigh.dgdGroups.DataSource = myContainer.GetFilterGroupsCollection(IsFFSAddIns);

                        tcasrcvrHigh.dgdGroups.ColumnHeadersHeight = 40;
                        tcasrcvrHigh.dgdGroups.Columns[0].Visible = false;
                        tcasrcvrHigh.dgdGroups.Columns[1].HeaderText = "Groups";
                        tcasrcvrHigh.dgdGroups.Columns[1].ReadOnly = true;
                        tcasrcvrHigh.dgdGroups.Columns[2].Visible = false;

                        tcasrcvrHigh.dgdGroups.ClearSelection();
                        if (tcasrcvrHigh.dgdGroups.Rows.Count > 0)
                        {
                            tcasrcvrHigh.dgdGroups.Rows[0].Selected = true;
                            tcasrcvrHigh.dgdGroups.CurrentCell = tcasrcvrHigh.dgdGroups.Rows[0].Cells[1];
                            // The hilite screen loads its masks with `GetHiLiteMasksCollection`
                            // instead of the trap query used for `ABTGR2`.
                            FromUIToDB_ReadHiLiteMasksCollection(Convert.ToInt16(tcasrcvrHigh.dgdGroups[0, 0].Value.ToString()));
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }

        /// <summary>
        /// Binds the masks of one group to the trap grid. The key column is hidden, the mask name
        /// is read-only, and column 2, headed "Trap", stays editable. Selection is cleared so no
        /// row appears chosen after the reload.
        /// </summary>
        private void FromUIToDB_ReadFilteredMasksCollection(Int16 group)
        {
            try
            {
                tcasrcvrTrap.dgdTrap.DataSource = myContainer.GetFilteredMasksCollection(group);

                tcasrcvrTrap.dgdTrap.ColumnHeadersHeight = 40;
                tcasrcvrTrap.dgdTrap.Columns[0].Visible = false;
                tcasrcvrTrap.dgdTrap.Columns[1].HeaderText = "Masks";
                tcasrcvrTrap.dgdTrap.Columns[1].ReadOnly = true;
                tcasrcvrTrap.dgdTrap.Columns[2].HeaderText = "Trap";

                tcasrcvrTrap.dgdTrap.ClearSelection();
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }
        /// <summary>
        /// Counterpart of `FromUIToDB_ReadFilteredMasksCollection` for the hilite screen. It uses
        /// the hilite query and the headers "Mask" and "Hilite".
        /// </summary>
        private void FromUIToDB_ReadHiLiteMasksCollection(Int16 group)
        {
            try
            {
                tcasrcvrHigh.dgdTrap.DataSource = myContainer.GetHiLiteMasksCollection(group);

                tcasrcvrHigh.dgdTrap.ColumnHeadersHeight = 40;
                tcasrcvrHigh.dgdTrap.Columns[0].Visible = false;
                tcasrcvrHigh.dgdTrap.Columns[1].HeaderText = "Mask";
                tcasrcvrHigh.dgdTrap.Columns[1].ReadOnly = true;
                tcasrcvrHigh.dgdTrap.Columns[2].HeaderText = "Hilite";

                tcasrcvrHigh.dgdTrap.ClearSelection();
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }
        /// <summary>
        /// Binds the hilited-masks collection to the hilite screen's selection grid, like
        /// `FromUIToDB_ReadMasksTrappedCollection` does for trapped masks.
        /// </summary>
        private void FromUIToDB_ReadMasksHilitedCollection()
        {
            try
            {
                tcasrcvrHigh.dgdTrapped.DataSource = myContainer.GetMasksHilitedCollection();

                tcasrcvrHigh.dgdTrapped.ColumnHeadersHeight = 40;
                tcasrcvrHigh.dgdTrapped.Columns[0].HeaderText = "Masks Selected";
                tcasrcvrHigh.dgdTrapped.Columns[0].Selected = false;
            }
            catch (Exception e)
            {
                var s = e.Message;
            }
        }

        /// <summary>
        /// Sends the latest ATE lines to the ATE lines screen with no event code; `UpdateATELines`
        /// is passed through to the query.
        /// </summary>
        private void FromUIToDB_ATELInes_ReadLastLines()
        {
            try
            {
                DataTable dt = myContainer.GetLastATELines(UpdateATELines);
                RefreshControls(tcasATELines, null, null, "", dt);
            }
            catch (Exception e)
            {
                var s = e.Message;
            }

        }

        #endregion
        #region Receiver Etc...

        /// <summary>
        /// Empties the ATE lines table and then the receiver log file; in demo mode neither is
        /// touched.
        /// </summary>
        public void ClearRcvrATELinesTable()
        {
            if (!IsDEMO)
            {
                myContainer.TruncateAteLinesTable();
                Receiver_ClearLogFile();
            }
        }

        /// <summary>
        /// Kills every running process with the given name; no match means no action.
        /// </summary>
        public void  ClosePendingProcess(string name)
        {
            Process[] procs = Process.GetProcessesByName(name);
            foreach (Process p in procs)
            {
                p.Kill();
            }
        }

        /// <summary>
        /// `GetProcessById` throws when no process has that id, so the call fails before the null
        /// check is reached.
        /// </summary>
        public void ClosePendingProcessbyID(int id)
        {
            Process p = Process.GetProcessById(id);
            if (p != null)
                p.Kill();
        }

        private void procOSK_Exited(object sender, EventArgs e)
        {
            IsOSKOpen = false;
        }

        /// <summary>
        /// Launches the on-screen keyboard from the system folder through the shell with the
        /// "runas" verb. `IsOSKOpen` takes the return value of `Start`, so a start that reports
        /// false allows another attempt. Launch errors are shown in a message box rather than
        /// thrown.
        /// </summary>
        private void picOSK_Click(object sender, EventArgs e)
        {
            if (!IsOSKOpen)
            {
                try
                {
                    procOSK.StartInfo.WorkingDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                    procOSK.StartInfo.FileName = "osk.exe";
                    procOSK.StartInfo.Verb = "runas";
                    procOSK.StartInfo.UseShellExecute = true;
                    IsOSKOpen = procOSK.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\nContact Administrator", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void procHelp_Exited(object sender, EventArgs e)
        {
            IsHelpOpen = false;
        }

        /// <summary>
        /// First click starts the user manual from the start-up folder through `procHelp`. While
        /// `IsHelpOpen` is set, a click passes the help window handle to `GlobalConst.ShowWindow`
        /// instead of starting a second copy.
        /// </summary>
        private void picHelp_Click(object sender, EventArgs e)
        {
            if (!IsHelpOpen)
            {
                procHelp.StartInfo.WorkingDirectory = Application.StartupPath;
                procHelp.StartInfo.FileName = UserManualName;
                IsHelpOpen = procHelp.Start();
            }
            else
            {
                GlobalConst.ShowWindow(procHelp.MainWindowHandle, 9); 
            }
        }

        private void picERROR_VisibleChanged(object sender, EventArgs e)
        {
            // Result is true only when the error picture is visible and its non-empty `Tag` text
            // contains the decimal code of one of five listed errors; hidden or empty-tag cases
            // give false. Matching is by substring, so a tag listing several codes matches if any
            // of these codes appears in it.
            var ErrorTag = picERROR.Visible ? (picERROR.Tag.ToString().Length > 0 ? (picERROR.Tag.ToString().Contains(((byte)StatusError.eBITBYTE_Erros.BlockingFirmwareFault).ToString()) ||
                                                                                     picERROR.Tag.ToString().Contains(((byte)StatusError.eBITBYTE_Erros.Fault).ToString()) ||
                                                                                     picERROR.Tag.ToString().Contains(((byte)StatusError.eBITBYTE_Erros.NoCommunication).ToString()) ||
                                                                                     picERROR.Tag.ToString().Contains(((byte)StatusError.eBITBYTE_Erros.TxOverPowerFault).ToString()) ||
                                                                                     picERROR.Tag.ToString().Contains(((byte)StatusError.eBITBYTE_Erros.PCBTempFault).ToString()) ? true : false) : false) : false;
            // The kernel receives 1 for a blocking fault and 0 otherwise.
            FromUIToKernel.SystemStatus_FirmwareFault(Convert.ToByte(ErrorTag));
        }

        private void procExec_Exited(object sender, EventArgs e)
        {
        }

        private void procSubSt_Exited(object sender, EventArgs e)
        {
        }
        #endregion
        #region ExportData ...
        /// <summary>
        /// Records the source for the completion acknowledgement, shows the progress bar, and
        /// starts the export worker. The `ArrayList` order is fixed: index 0 is the filename and
        /// index 1 is the source byte, and the worker reads them by position. Calling this while
        /// the worker is busy makes `RunWorkerAsync` throw.
        /// </summary>
        private void BeginExportDataProcess(string filename, byte source)
        {
            sourceACKExportData = source;
            SetMyProgressBar("Exporting data ...", true, true, true);

            ArrayList insertInput = new ArrayList();
            insertInput.Add(filename);
            insertInput.Add(source);
            backExportData.RunWorkerAsync(insertInput);
        }

        /// <summary>
        /// Performs the initial export to `databaseFile` and then copies newly received rows page
        /// by page. `WriteToMasterData` advances `startUTable`/`startITable` by ref. While a
        /// scenario runs, it polls every 10 ms indefinitely. Once no scenario runs, each pass that
        /// adds no rows increments `countIsqkok` without sleeping, and the 100th such consecutive
        /// pass ends the loop. Any pass that adds rows resets the count.
        /// </summary>
        private void backExportData_DoWork(object sender, DoWorkEventArgs e)
        {
            ReportingExportData.databaseFile = ((ArrayList)e.Argument)[0].ToString();
            ReportingExportData.ConnectionString = myContainer.Connectionstring;
            ReportingExportData.ExportData(false);

            int startUTable = 0;
            int startITable = 0;

            int countUsqk = 0;
            int countIsqk = 0;
            int countIsqkok = 0;

            // Both connections stay open for the whole loop; `backExportData_RunWorkerCompleted`
            // closes them.
            myContainer.OpenConnection();
            ReportingExportData.OpenCEConnection();
            while (!e.Cancel)
            {
                // Offsets are remembered before the read so the checks below can tell whether this
                // page advanced either table.
                countUsqk = startUTable;
                countIsqk = startITable;
                using (SqlDataReader dr = myContainer.GetLastDataReceivedPage(startUTable, startITable))
                {
                    if ((dr != null) && (dr.HasRows))
                        ReportingExportData.WriteToMasterData(dr, ref startUTable, ref startITable);
                }
                if (((BackgroundWorker)sender).CancellationPending)
                    e.Cancel = true;
                else
                {
                    if (IsScenarioRunning)
                    {
                        countIsqkok = 0;
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }
                    if ((!IsScenarioRunning) || (((byte)((ArrayList)e.Argument)[1]) == (byte)EVMENIAFileStatus.Close))
                    {
                        // For example, if `startUTable` was 200 before the read and is still 200
                        // after it, and the I-table also did not move, the pass counts as idle.
                        if ((startUTable - countUsqk <= 0) && (startITable - countIsqk <= 0))
                        {
                            if ((startUTable - countUsqk <= 0) && (startITable - countIsqk <= 0))
                            {
                                if (countIsqkok < 100)
                                {
                                    countIsqkok++;
                                    continue;
                                }
                                else
                                {
                                    e.Cancel = true;
                                    continue;
                                }
                            }
                            else
                                e.Cancel = true;
                        }
                        else
                        {
                            countIsqkok = 0;
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }
                    }
                    countIsqkok = 0;
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the export loop ends. It hides the progress bar, writes
        /// "Export" into row 0, column 2 of the receiver screen's squitter table, and closes both
        /// connections. When the source is not `Close`, the kernel is acknowledged and the source
        /// is reset. Finally it releases `doBackProcess` if another step is waiting on it.
        /// </summary>
        private void backExportData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetMyProgressBar("", false, false, false);

            if (tcasrcvrScreen != null)
            {
                tcasrcvrScreen.dataSetTCASRcvd.Tables[((int)eScreenTable.RSquitters)].Rows[0][2] = "Export";
                tcasrcvrScreen.dataSetTCASRcvd.Tables[((int)eScreenTable.RSquitters)].AcceptChanges();
            }

            myContainer.CloseConnection();
            ReportingExportData.CloseCEConnection();

            if (sourceACKExportData != (byte)EVMENIAFileStatus.Close)
            {
                FromUIToKernel.Scenario_ACKExportData(sourceACKExportData, "%");
                sourceACKExportData = (byte)EVMENIAFileStatus.Close;
            }

            if (doBackProcessWaitOne)
                doBackProcess.Set();
        }
        #endregion ExportData
        #region Refresh Mainscreen ...
        /// <summary>
        /// Each `doRefresh` signal allows one pass. A pass acts only when `AuthorizedRefreshPages`
        /// is set and clears that flag first, so one authorisation gives at most one refresh.
        /// `RefreshPagesNoBack` chooses a status refresh over a full main refresh for that single
        /// pass.
        /// </summary>
        private void backRefreshPages_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                doRefresh.WaitOne();
                System.Threading.Thread.Sleep(10);

                if (AuthorizedRefreshPages)
                {
                    AuthorizedRefreshPages = false;
                    if (RefreshPagesNoBack)
                    {
                        RefreshPagesNoBack = false;
                        RefreshControls(mainScreen, ((ushort)MainScreenEvent.GoStatus).ToString(), "", "", null);
                    }
                    else
                        RefreshControls(mainScreen, ((ushort)MainScreenEvent.GoRefreshMain).ToString(), "", "", null);
                }
            }
        }
        #endregion Refresh Mainscreen
        #region ABTG Replayreader ...

        /// <summary>
        /// Only starts when a replay reader is open. It turns the VCOM link on, clears the intruder
        /// grid, and sets the LED to blink at the replay rate. The first record is sent
        /// immediately; the stopwatch is then restarted and the worker sends the rest.
        /// </summary>
        private void BeginRePlaying()
        {
            if (br_abtgreader != null)
            {
                FromUIToKernel.MelriTixTrafficGenerator_VCOMConnectOnOff("ON");

                ABTG_ClearIntruderGrid();

                tcasATGMode.ledRePlaying.OffColor = System.Drawing.Color.DarkGreen;
                tcasATGMode.ledRePlaying.BlinkInterval = new TimeSpan(0, 0, 0, 0, (int)tcasATGMode.RePlayingRate);

                if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
                {
                    // A record is an `Int16` length (little-endian, as `BinaryReader` reads it)
                    // followed by that many bytes; for example, 05 00 then five data bytes.
                    // `ReadBytes` returns fewer bytes at end of stream, and an empty result sends
                    // nothing.
                    short datalen = br_abtgreader.ReadInt16();
                    byte[] StreamData = br_abtgreader.ReadBytes(datalen);
                    if (StreamData.Length > 0)
                        FromUIToKernel.MelriTixTrafficGenerator_MessageHeaderID04(StreamData);
                }

                tcasATGMode.ledRePlaying.Value = true;
                cwatch.Reset();
                cwatch.Start();
                backABTGReplay.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Sends one record each time `cwatch` reaches `RePlayingRate` milliseconds and restarts
        /// the watch. It stops at end of stream or on a cancellation request. The 10 ms sleep sets
        /// the granularity: with a rate of 100, records go out roughly every 100 to 110 ms.
        /// </summary>
        private void DoRePlaying(BackgroundWorker worker, DoWorkEventArgs e)
        {
            short datalen = 0;

            while (!e.Cancel)
            {
                // Restarting the watch before reading keeps the interval measured from the send
                // decision, not from the end of the send.
                if (cwatch.ElapsedMilliseconds >= tcasATGMode.RePlayingRate)
                {
                    cwatch.Reset();
                    cwatch.Start();

                    if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
                    {
                        datalen = br_abtgreader.ReadInt16();
                        byte[] StreamData = br_abtgreader.ReadBytes(datalen);
                        if (StreamData.Length > 0)
                            FromUIToKernel.MelriTixTrafficGenerator_MessageHeaderID04(StreamData);
                    }
                    else
                    {
                        cwatch.Stop();
                        cwatch.Reset();
                        e.Cancel = true;
                    }
                }

                // Checked every pass, so a cancel during a long interval takes effect within about
                // 10 ms.
                if (worker.CancellationPending)
                {
                    cwatch.Stop();
                    cwatch.Reset();
                    e.Cancel = true;
                }

                System.Threading.Thread.Sleep(10);
            }
        }

        private void backABTGReplay_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            DoRePlaying(worker, e);
        }

        /// <summary>
        /// Runs on the UI thread after replay ends by either path. It greys the LED, closes the
        /// reader through `ABTG_CloseStreamReader`, sets the stop button text to "Stopping", and
        /// raises `ReplayJustCompleted`.
        /// </summary>
        private void backABTGReplay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tcasATGMode.ledRePlaying.OffColor = System.Drawing.Color.LightGray;
            ABTG_CloseStreamReader();
            tcasATGMode.cmdStop.Text = "Stopping";
            ReplayJustCompleted = true;          
        }
        #endregion
        #region Queue Status Indicator ...

        /// <summary>
        /// Shows the compiling status at once and starts the pulse worker. The stopwatch is
        /// restarted only when it is not already running, so a repeated start keeps the current
        /// interval.
        /// </summary>
        public void BeginQueueStatusIndicator()
        {
            if (!swatchcompiling.IsRunning)
            {
                swatchcompiling.Reset();
                swatchcompiling.Start();
            }

            RefreshControls(mainScreen, ((ushort)MainScreenEvent.CompilingStatus).ToString(), true.ToString(), "", null);
            backQueueStatusIndicator.RunWorkerAsync();
        }

        /// <summary>
        /// Re-sends the compiling status about once per second until cancelled, polling every 10
        /// ms.
        /// </summary>
        private void backQueueStatusIndicator_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (!e.Cancel)
            {
                if (swatchcompiling.ElapsedMilliseconds >= 1000L)
                {
                    RefreshControls(mainScreen, ((ushort)MainScreenEvent.CompilingStatus).ToString(), true.ToString(), "", null);
                    swatchcompiling.Reset();
                    swatchcompiling.Start();
                }

                if (worker.CancellationPending)
                    e.Cancel = true;

                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Clears the compiling status on the main screen and stops and resets the stopwatch, so
        /// the next `BeginQueueStatusIndicator` starts a fresh interval.
        /// </summary>
        private void backQueueStatusIndicator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RefreshControls(mainScreen, ((ushort)MainScreenEvent.CompilingStatus).ToString(), false.ToString(), "", null);

            swatchcompiling.Stop();
            swatchcompiling.Reset();
 
        }

        /// <summary>
        /// Rebuilds position squitters for every real intruder and then every pseudo intruder in
        /// the current scenario. Each row's bit mode is looked up in `IModeTCASScenario`, and rows
        /// whose mode is absent are skipped. The ADSB index goes to `UpdateMLatUATADSB`; all other
        /// indexes go to `UpdatePositionSquittersOfIntruderByPosition`. Real rows are tagged
        /// "Static" and read `eITracksCol` positions. Pseudo rows are tagged "Dynamic" and read the
        /// fixed `Pseudo...Col` positions for Mode S address, X, Y, H and above-surface.
        /// </summary>
        private void ReCreateMSPositionSquitters()
        {
            Int16 irockv = 0;
            Int16 irowno = 0;
            int iFound = 0;
            double romnd = 0;
            bool boolRomnd = false;

            DataRow[] irows = currentScenario.SelectIntruder("", "", eIType.Real);
            DataRow[] prows = currentScenario.SelectIntruder("", "", eIType.Pseudo);
            foreach (DataRow irow in irows)
            {
                // An unparsable slot id falls back to slot 1.
                irowno = Int16.TryParse(irow[((ushort)eITracksCol.slotid)].ToString(), out irockv) ? irockv : (short)1;
                iFound = Array.FindIndex<string>(mytools.IModeTCASScenario, item => item == irow[((ushort)eITracksCol.bitmode)].ToString());

                if (iFound >= 0)
                {
                    switch (iFound)
                    {
                        case (int)AlvaLor.eModeTCASScenario.ADSB:
                            {
                                UpdateMLatUATADSB(
                                    irowno,
                                    Int16.TryParse(irow[((ushort)eITracksCol.slotid)].ToString(), out irockv) ? irockv : (short)1,
                                    irow[((ushort)eITracksCol.mode_S)].ToString(), "Static",
                                    Array.FindIndex<string>(mytools.SELEXUATPayLoads, item => item == irow[((ushort)eITracksCol.PelrizaUATPayload_I136)].ToString()),
                                    Array.FindIndex<string>(mytools.IUATAGState, item => item == irow[((ushort)eITracksCol.UATAGState)].ToString())
                                    );
                            }
                            break;
                        default:
                            {
                                // Unparsable X, Y or H values become 0, and an unparsable
                                // above-surface flag becomes true.
                                UpdatePositionSquittersOfIntruderByPosition(irowno, iFound, "Static",
                                    Double.TryParse(irow[((ushort)eITracksCol.X)].ToString(), out romnd) ? romnd : 0,
                                    Double.TryParse(irow[((ushort)eITracksCol.Y)].ToString(), out romnd) ? romnd : 0,
                                    Double.TryParse(irow[((ushort)eITracksCol.H)].ToString(), out romnd) ? romnd : 0,
                                    bool.TryParse(irow[((ushort)eITracksCol.AboveSurface)].ToString(), out boolRomnd) ? boolRomnd : true,
                                    mytools.GetModeSType(irow[((ushort)eITracksCol.bitmode)].ToString()),
                                    mytools.GetTISBPosTypeIndex(irow[((ushort)eITracksCol.IFULLGroup19Type)].ToString())
                                    );
                            }
                            break;
                    }
                }
            }

            foreach (DataRow irow in prows)
            {
                irowno = Int16.TryParse(irow[((ushort)eITracksCol.slotid)].ToString(), out irockv) ? irockv : (short)1;
                iFound = Array.FindIndex<string>(mytools.IModeTCASScenario, item => item == irow[((ushort)eITracksCol.bitmode)].ToString());

                if (iFound >= 0)
                {
                    switch (iFound)
                    {
                        case (int)AlvaLor.eModeTCASScenario.ADSB:
                            {
                                // The slot is parsed again with the same fallback, so both slot
                                // arguments carry the same value.
                                UpdateMLatUATADSB(
                                    irowno,
                                    Int16.TryParse(irow[((ushort)eITracksCol.slotid)].ToString(), out irockv) ? irockv : (short)1,
                                    irow[PseudoModeSCol].ToString(), "Dynamic",
                                    Array.FindIndex<string>(mytools.SELEXUATPayLoads, item => item == irow[((ushort)eITracksCol.PelrizaUATPayload_I136)].ToString()),
                                    Array.FindIndex<string>(mytools.IUATAGState, item => item == irow[((ushort)eITracksCol.UATAGState)].ToString())
                                    );
                            }
                            break;
                        default:
                            {
                                // Only the position and above-surface values come from the pseudo
                                // columns; bit mode and TIS-B type are still read through
                                // `eITracksCol`.
                                UpdatePositionSquittersOfIntruderByPosition(irowno, iFound, "Dynamic",
                                Double.TryParse(irow[PseudoXCol].ToString(), out romnd) ? romnd : 0,
                                Double.TryParse(irow[PseudoYCol].ToString(), out romnd) ? romnd : 0,
                                Double.TryParse(irow[PseudoHCol].ToString(), out romnd) ? romnd : 0,
                                bool.TryParse(irow[PseudoAboveSurfaceCol].ToString(), out boolRomnd) ? boolRomnd : true,
                                mytools.GetModeSType(irow[((ushort)eITracksCol.bitmode)].ToString()),
                                mytools.GetTISBPosTypeIndex(irow[((ushort)eITracksCol.IFULLGroup19Type)].ToString())
                                );
                            }
                            break;
                    }
                }
            }
        }

        #endregion

        #region Back and Kernel: CompileScenarioData
        /// <summary>
        /// Marks the current scenario as not compiled (row 0, column 1 of the compiled table),
        /// disables its controls and refreshes the soft keys before compiling starts. The compile
        /// worker is started with the source even when no scenario is loaded.
        /// </summary>
        private void BeginCompileScenarioData(byte source)
        {
            if (currentScenario != null)
            {
                currentScenario.dataSetScenario.Tables[((ushort)eScenVariableCols.ascen_Compiled)].Rows[0][1] = false;
                currentScenario.EnableControls(false);
                ThruCollectionForEnablingSoftKeys();
            }
            backExternalCmdsCompile.RunWorkerAsync(source);
        }
        #endregion
    }
}
