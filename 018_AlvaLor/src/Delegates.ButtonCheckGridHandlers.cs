/*
 * Declares delegate types named after check boxes (chk), command buttons (cmd) and grids (dgd),
 * each with an event name appended. They hold no state and no logic, and only fix the parameter
 * list that the code raising a notification and the code handling it must share. Two delegate
 * types with the same parameters are still different types, so a variable of one cannot hold an
 * instance of the other, although one method can be converted to both. Each returns void, so
 * handlers combined with += run in the order they were added, no result is gathered, and an
 * exception in one stops those after it.
 */
namespace AlvaLor
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    #endregion Using Directives

    #region Delegates

    /// <summary>
    /// Handler signatures for control events. Most keep the standard Windows Forms (sender,
    /// EventArgs) shape, so a method written for the matching WinForms event fits them without
    /// change. The few that add or drop parameters cannot be bound straight to a framework event
    /// and must be invoked by the control with the extra arguments filled in.
    /// </summary>
    public delegate void chkRandomSpacing_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// The sender arrives typed as object, so a handler that needs the check box has to cast it. An
    /// as cast yields null when something else is passed, while a direct cast throws
    /// InvalidCastException.
    /// </summary>
    public delegate void chkReplyIntFruits_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkReplyToMS_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// chkReply, chkReplyToMS and chkReplyIntFruits have identical parameters but are separate
    /// types. One method can subscribe to each of them, yet an instance of one must be wrapped, for
    /// example new chkReply(handler.Invoke), before it can be stored where another is expected.
    /// </summary>
    public delegate void chkReply_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// The SMLat check box delegates carry no checked state. A handler reads Checked from the
    /// sender and sees whatever value the box holds at the moment of the call.
    /// </summary>
    public delegate void chkSMLatAutoMix_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSMLatBSDI_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSMLatBXBit_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSMLatNoLimit_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSMLatReplyIntFruits_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSMLatStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSTConfBadChip_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSTConfEnergyChip_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSTDO260POnOff_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSTIncludePVDAmplitude_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSUTCGPS_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSceManualWS_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkScenarioDoSquitter_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkScopeTrigger_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSelectDoSquitter_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSelectGround_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkShowDisplay_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSlantRange_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// chkSMLatStartStop, chkStartStop, chkTGStartStop, chkTxStartStop, chkXPDRDBLInterrStartStop
    /// and chkXPDRTxStartStop are distinct types. A handler attached through one is not called when
    /// another is invoked, even if the same method was given to all of them.
    /// </summary>
    public delegate void chkStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkStaticTM_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSupport_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSweep_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTAltNoData_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTBPSNoData_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// chkTGBind here and cmdTGBind_OnClick further down share a base name and a signature, but
    /// they are two types. A field declared with one does not accept an instance of the other.
    /// </summary>
    public delegate void chkTGBind_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTGCapture_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTGStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTHNoData_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTISI_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTPCIPEntries_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTRKReply_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTxBNoLimit_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTxInterlaced_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTxMode_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkTxStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUASRPASAltitudeReport_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// The UAT altitude, latitude and longitude report delegates, like the NoData ones near them,
    /// pass no value. A handler learns which setting changed only from its sender or from the
    /// delegate it was attached to.
    /// </summary>
    public delegate void chkUATAltitudeReport_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUATCallSignNoData_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUATLatitudeReport_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUATLongitudeReport_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// This name ends in CheckedChanged without the On prefix used by its neighbours. Subscribers
    /// refer to the delegate type by name, so renaming it breaks every declaration that uses it.
    /// </summary>
    public delegate void chkUATOffsetOverride_CheckedChanged(object sender, EventArgs e);
    public delegate void chkUATSecondaryAltNoData_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUF0Enable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUTCFlag_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkUTCTime_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkVBEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkVRAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkVTBOSEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkVTHexBinFormat_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkWEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLInterlaced_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLInterrCapture_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLInterrElemEnha_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLInterrStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLInterrSync_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRDBLSynchronized_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRInterfP2_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRTXCapture_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRTXElemEnha_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkXPDRTxStartStop_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// Many cmd delegates are named OnTextChanged yet have the plain (sender, EventArgs) shape.
    /// Nothing in the signature ties them to a text change, so the name alone does not show which
    /// control event raises them.
    /// </summary>
    public delegate void cmdATEExport_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Add and remove actions are declared in pairs as separate types: AddW and RemoveW, BAdd and
    /// BRemove, BDSAdd and BDSRemove, and so on. A single method serving both members of a pair
    /// receives the same arguments from each, so it has to tell them apart by sender.
    /// </summary>
    public delegate void cmdAddW_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdAlign_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdBAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdBDSAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdBDSRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdBRemove_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// cmdBitPattern_OnClick sits among OnTextChanged neighbours with the same parameters. Only the
    /// suffix, not the shape, separates the click delegates from the others here.
    /// </summary>
    public delegate void cmdBitPattern_OnClick(object sender, EventArgs e);
    public delegate void cmdBlockReset_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The extra target argument is passed between sender and EventArgs. Because the order differs
    /// from the standard handler shape, a handler written for Control.Click cannot be attached here
    /// directly.
    /// </summary>
    public delegate void cmdBrowse_OnClick(object sender, object target, EventArgs e);
    /// <summary>
    /// This shares its base name with cmdBrowse_OnClick but has the plain two-parameter shape, so a
    /// method written for one does not convert to the other.
    /// </summary>
    public delegate void cmdBrowse_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdCAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdCRemove_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The touch list's Cancel (TPGEListBoxTouch): it carries a string value and an int index
    /// ahead of the event arguments.
    /// </summary>
    public delegate void cmdCancel_OnClick(object sender, string value, int index, EventArgs e);
    public delegate void cmdClearAllBitsMask_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdClearAllBitsPattern_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdClear_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// cmdCompile_OnClick and cmdCompile_OnTextChanged are two types for the same button name with
    /// identical parameters. Which one a caller invokes decides which set of subscribers runs.
    /// </summary>
    public delegate void cmdCompile_OnClick(object sender, EventArgs e);
    public delegate void cmdCompile_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDMELoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDMEReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDMESave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDO260Load_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDO260Reset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDO260Save_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdDefault_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Only the entered string is passed, with no sender or event arguments. A subscriber cannot
    /// tell which control raised the call from the arguments alone.
    /// </summary>
    public delegate void cmdEnter_OnClick(string value);
    public delegate void cmdExport_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdFECCalculate_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdFactorySetting_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdGPIBReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdGndIAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdGndIRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdHiLiteSelectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdHiLiteUnselectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdHome_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdIPHostRefresh_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdImport_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// This repeats cmdBrowse_OnClick's order of sender, target and EventArgs, so one method with
    /// that list converts to both. The target reaches the handler as an argument instead of being
    /// read from the sender.
    /// </summary>
    public delegate void cmdLBrowse_OnClick(object sender, object target, EventArgs e);
    public delegate void cmdLastState_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Receivers 1 to 4 each get their own load delegate type with identical parameters. A method
    /// shared by the four must rely on the sender, or on which delegate it was attached to, to know
    /// which receiver it is loading.
    /// </summary>
    public delegate void cmdLoadMLat1090Rx1_OnClick(object sender, EventArgs e);
    public delegate void cmdLoadMLat1090Rx2_OnClick(object sender, EventArgs e);
    public delegate void cmdLoadMLat1090Rx3_OnClick(object sender, EventArgs e);
    public delegate void cmdLoadMLat1090Rx4_OnClick(object sender, EventArgs e);
    public delegate void cmdLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdLogging_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdMBAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdMBRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdMSReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeAAllCallDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeAMSAllCallDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeCAllCallDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeCDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeCMSAllCallDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdModeSDefault_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The ip, subnet and gateway strings travel with the event, so the handler receives the values
    /// without reading them back from the control. Their order is fixed by this signature, and
    /// callers and handlers must agree on it.
    /// </summary>
    public delegate void cmdNetDefault_OnTextChanged(object sender, string ip, string subnet, string gateway, EventArgs e);
    /// <summary>
    /// This has the same parameter order as cmdNetDefault_OnTextChanged, so a single method can
    /// subscribe to both.
    /// </summary>
    public delegate void cmdNetSave_OnTextChanged(object sender, string ip, string subnet, string gateway, EventArgs e);
    public delegate void cmdOSAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdOSRemove_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// This matches cmdCancel_OnClick parameter for parameter. A method with this shape can
    /// therefore handle both the Ok and the Cancel delegate.
    /// </summary>
    public delegate void cmdOk_OnClick(object sender, string value, int index, EventArgs e);
    public delegate void cmdOpenPDF_OnClick(object sender, EventArgs e);
    public delegate void cmdPReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdPlay_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRPWAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRPWRemove_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The RTCA table commands (ClearTable, Play, Record, Recording, Stop) parallel the TG set
    /// further down, which has ClearTable, Record, Recording and Stop plus Connect and Disconnect
    /// but no Play. The two sets are independent types and share no subscribers.
    /// </summary>
    public delegate void cmdRTCAClearTable_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRTCAPlay_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRTCARecord_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRTCARecording_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRTCAStop_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Here the container argument comes after EventArgs rather than before it, which is the
    /// reverse of the Browse delegates. Keep that order when invoking, or the arguments will not
    /// line up.
    /// </summary>
    public delegate void cmdRefresh_OnClick(object sender, EventArgs e);
    /// <summary>
    /// This refresh variant also passes a trailing container object, whereas cmdRefresh_OnClick
    /// does not. The two delegates are not interchangeable.
    /// </summary>
    public delegate void cmdRefresh_OnTextChanged(object sender, EventArgs e, object container);
    public delegate void cmdRemoveW_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRemove_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// cmdReport_TextChanged and cmdSSave_TextChanged also lack the On prefix, so a search for the
    /// _On pattern alone misses them.
    /// </summary>
    public delegate void cmdReport_TextChanged(object sender, EventArgs e);
    public delegate void cmdReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSLoad_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Unlike cmdSMLatSave_OnTextChanged, the SMLat load and reset delegates receive no file name,
    /// so a load handler cannot take the path from its arguments.
    /// </summary>
    public delegate void cmdSMLatLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSMLatReset_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The file name is appended after EventArgs, so the save handler receives the path from the
    /// control instead of prompting for it itself.
    /// </summary>
    public delegate void cmdSMLatSave_OnTextChanged(object sender, EventArgs e, string filename);
    public delegate void cmdSMSAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSMSRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSSave_TextChanged(object sender, EventArgs e);
    public delegate void cmdSTDO260GensReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSelectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSetAlignExe_OnClick(object sender, EventArgs e);
    public delegate void cmdSetAllBitsMask_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSetAllBitsPattern_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// cmdSysErrorSave and cmdSysErrorsClear each have an OnEnabledChanged and an OnTextChanged
    /// delegate with the same parameters. Raising one kind leaves the subscribers of the other
    /// untouched.
    /// </summary>
    public delegate void cmdSysErrorSave_OnEnabledChanged(object sender, EventArgs e);
    public delegate void cmdSysErrorSave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSysErrorsClear_OnEnabledChanged(object sender, EventArgs e);
    public delegate void cmdSysErrorsClear_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGBind_OnClick(object sender, EventArgs e);
    public delegate void cmdTGClearTable_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGConnect_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGDisconnect_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGRecord_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGRecording_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGStop_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTruncate_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdUATDataSet_OnClick(object sender, EventArgs e);
    public delegate void cmdUF0Add_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdUF0Remove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdUnselectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdUpdatePKey_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVTAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVTBOSAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVTBOSRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVTRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdVTSelectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRDBLInterrLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRDBLInterrSave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRFactorySetting_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRLastState_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRTxDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRTxLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdXPDRTxSave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdigfxcfg_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// The DataGridView delegates reuse the WinForms event-argument types:
    /// DataGridViewCellEventArgs for cell and row events, KeyEventArgs for key events and the paint
    /// argument types for painting. A handler written for the matching DataGridView event fits them
    /// directly.
    /// </summary>
    public delegate void dgdBDSExtended_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// In the WinForms grid, RowEnter is raised before CurrentRow moves to the entered row. The row
    /// index in the event arguments, not the grid's CurrentRow, identifies the new row.
    /// </summary>
    public delegate void dgdBlock_OnCellClick(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// Cell click and double-click events also fire on header cells, where RowIndex or ColumnIndex
    /// is -1. A handler indexing Rows or Cells with those values should check for -1 first.
    /// </summary>
    public delegate void dgdBlock_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// KeyEventArgs gives KeyCode, Modifiers and the Handled and SuppressKeyPress flags. Setting a
    /// flag affects the grid only when the object passed in is the one the grid's own KeyDown event
    /// supplied.
    /// </summary>
    public delegate void dgdBlock_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdBlock_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdBroadcasts_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdBroadcasts_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdBroadcasts_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdCoordinations_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdCoordinations_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdCoordinations_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// When these are tied to the grid's events, a double click first raises a cell click. The
    /// OnCellClick handler then runs before the OnCellDoubleClick one for the same cell.
    /// </summary>
    public delegate void dgdExtended_OnCellClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdExtended_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdExtended_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdGndInterrogation_OnCellClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdGndInterrogation_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdGndInterrogation_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdGndInterrogation_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// Selection changes come with plain EventArgs that hold no row or cell. The handler reads the
    /// grid's SelectedRows or SelectedCells to find what is selected now.
    /// </summary>
    public delegate void dgdGroups_OnSelectionChanged(object sender, EventArgs e);
    /// <summary>
    /// A grid raises CellValueChanged when a cell's Value is set from code, not only after the user
    /// edits it. Handlers bound through these delegates can therefore run while the grid is being
    /// filled.
    /// </summary>
    public delegate void dgdInterrogation_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdMR1030Interrogation_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdMSSquitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdOSFrame_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdOSFrame_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdOSFrame_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdPosWaypoints_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdRcvr_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// The paint delegates pass the grid's paint arguments, which are only meaningful during the
    /// paint call that raised them. A handler should not keep them for later use.
    /// </summary>
    public delegate void dgdRcvr_OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e);
    public delegate void dgdRcvr_OnKeyDown(object sender, KeyEventArgs e);
    /// <summary>
    /// RowPostPaint is raised after the row's cells are drawn. Anything drawn with e.Graphics
    /// inside e.RowBounds therefore lands on top of the cells.
    /// </summary>
    public delegate void dgdRcvr_OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e);
    /// <summary>
    /// In RowPrePaint, removing flags from e.PaintParts stops the grid drawing those parts of the
    /// row. Setting e.Handled skips the grid's default drawing of the row altogether.
    /// </summary>
    public delegate void dgdRcvr_OnRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e);
    public delegate void dgdSMLatBTransmitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdSMLatBTransmitter_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdSMLatBTransmitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdSMSSquitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdSquitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdSquitter_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdTransmitter_OnCellClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdTransmitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdTransmitter_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdTransmitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdTrap_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// CurrentCellChanged passes plain EventArgs. The grid's CurrentCell, which is null when no
    /// cell is current, tells the handler where the focus moved.
    /// </summary>
    public delegate void dgdTrap_OnCurrentCellChanged(object sender, EventArgs e);
    /// <summary>
    /// For a check box cell, the grid raises CellValueChanged only once the edit is committed. The
    /// dirty-state event is the point where a handler can call CommitEdit so that the value-changed
    /// event follows at once.
    /// </summary>
    public delegate void dgdTrap_OnCurrentCellDirtyStateChanged(object sender, EventArgs e);
    public delegate void dgdUF0_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdUF0_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdVTBOSFrame_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void dgdVTBOSFrame_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdVideoPulse_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdVideoPulse_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdWaypoints_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdXPDRDBLInterrTransmitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// Like the other CellValueChanged delegates, this passes only the row and column index. The
    /// new value has to be read from the grid cell at that position.
    /// </summary>
    public delegate void dgdXPDRDBLTransmitter_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// A double click on a row header gives ColumnIndex -1, so the column index must be checked
    /// before it is used to look up a cell.
    /// </summary>
    public delegate void dgdXPDRReply_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);

    #endregion Delegates
}
