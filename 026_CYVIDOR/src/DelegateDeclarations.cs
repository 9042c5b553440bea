/*
 * Declares void delegate types that take a sender plus either a NationalInstruments.UI event-args
 * type or plain System.EventArgs, so a method of matching shape can be held and invoked through a
 * typed reference.
 */
using System;

namespace CYVIDOR
{
    /// <summary>
    /// Most delegates here take AfterChangeNumericValueEventArgs. A method bound to one must accept
    /// exactly these two parameters, in this order, and return void.
    /// </summary>
    public delegate void numSDXAA_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Object and System.Object are the same type because of the using directive, so the mixed
    /// spellings across these declarations give identical signatures.
    /// </summary>
    public delegate void numSDXBurstSpacing_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXFreq_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXIPerBurst_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXITableAAInt_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXITableAAOrig_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXITableFreq_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXITablePRF_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXITablePower_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXInterrScopeOffset_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXPRF_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXPwrBottom_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXSPR_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// This one takes plain System.EventArgs. A method written for the AfterChangeValue shape
    /// cannot bind to it, even though the name prefix is shared.
    /// </summary>
    public delegate void numSDXSPR_OnVisibleChanged(System.Object sender, System.EventArgs e);
    public delegate void numSDXtriggerLevel_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSDXWS_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numSuppresionPerc_OnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void swhSDXBurst_OnInteractionModeChanged(System.Object sender, System.EventArgs e);
    /// <summary>
    /// Both ActionEventArgs delegates have the same signature. Because they are separate delegate
    /// types, an instance of one still cannot be assigned to a variable of the other without
    /// wrapping.
    /// </summary>
    public delegate void swhSDXBurst_OnStateChanged(System.Object sender, NationalInstruments.UI.ActionEventArgs e);
    public delegate void swSDXTopBottom_OnStateChanged(System.Object sender, NationalInstruments.UI.ActionEventArgs e);
}
