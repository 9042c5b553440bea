/*
 * Declares named delegate types for handlers whose parameters are a sender plus plain EventArgs,
 * WinForms grid-cell or key arguments, or background-work arguments. A method group of matching
 * shape converts to them. One grid content-click type also takes a message id and a byte value
 * before its cell arguments, so it cannot hold a plain DataGridView cell handler, and whoever
 * invokes it must supply both extra values. Each type is distinct: delegate instances of two types
 * with equal signatures do not convert to each other.
 */
using System;
using System.Windows.Forms;

namespace CYVIDOR
{
    //=========================================================================
    // DELEGATES
    //=========================================================================
    public delegate void dgdMessage_CellContentClick(object sender, int messageid, byte value, DataGridViewCellEventArgs e);
    public delegate void cmDefaults_TextChanged(object sender, EventArgs e);
    public delegate void cmdSetSelectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSetUnselectAll_OnTextChanged(object sender, EventArgs e);
    public delegate void dgdSDXReply_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void cmdSDXDefault_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSDXLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSDXSave_OnTextChanged(object sender, EventArgs e);
    public delegate void chkSDXStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSDXCapture_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSDXScopeTrigger_OnCheckedChanged(object sender, EventArgs e);
    public delegate void cboSDXTestMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXGatingType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXPulseChar_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXTrigger_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXQuad_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXPort_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void chkSDXITableEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSDXITableSync_OnCheckedChanged(object sender, EventArgs e);
    public delegate void cboSDXITableMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXITablePMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXITableMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSDXInterrType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void chkSDXInterference_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSDXDouble_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkSDXBurst_OnCheckedChanged(object sender, EventArgs e);
    public delegate void cmdSDXITableAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSDXITableRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void dgdSDXITableTransmitter_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);
    public delegate void SDXITabledgdTransmitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    /// <summary>
    /// KeyEventArgs carries the key and modifier state, and a handler can set its Handled property
    /// to mark the key as processed.
    /// </summary>
    public delegate void SDXITabledgdTransmitter_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void SDXITabledgdTransmitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void chkSuppressionOut_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// Mirrors the DoWorkEventHandler parameters, so one method can serve both. Input arrives
    /// through e.Argument, a value goes back through e.Result, and e.Cancel marks the work as
    /// cancelled.
    /// </summary>
    public delegate void backSDXRateData_OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e);
    /// <summary>
    /// The only type here without a sender or event arguments: callers pass the two flags directly,
    /// and what they select depends on the method bound to it.
    /// </summary>
    public delegate void ReTransmission(bool itable, bool interpulse);
}
