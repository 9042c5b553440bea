/*
 * Declares a handler signature receiving the sender and the numeric value event arguments after a
 * change.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NationalInstruments.UI;

using TPGEUtilities;
namespace AlvaLor
{
    public delegate void numAOSADSBReceiverVersion_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
}
