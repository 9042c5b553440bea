/*
 * Declares delegate types whose parameters match the NationalInstruments.UI after-change numeric
 * value event or a plain EventArgs event. Methods of those shapes can then be stored, passed on
 * and invoked under a named type. Each type is distinct, so delegates of two types with equal
 * parameters do not convert to each other. A matching method group still converts to either.
 */
using System;
using System.Windows.Forms;

namespace CYVIDOR
{
    //=========================================================================
    // DELEGATES
    //=========================================================================
    public delegate void numLatitude_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numLongitude_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Takes plain EventArgs rather than the numeric after-change arguments, so a handler of this
    /// type gets no numeric change data.
    /// </summary>
    public delegate void numLongitude_VisibleChanged(object sender, EventArgs e);
    public delegate void numMaxMessage_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numMaxMessage_VisibleChanged(object sender, EventArgs e);
    public delegate void numCablosBottom_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numCablos_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void numPower_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
}
