// The DO-260 generators' ATCRBS pulse page refreshed from the generator's pulse tables (as its Mode S page is), the ATE lines grid filled from the lines the database returns, and a discrete knob's label at a value.
using System.Data;
using System.Linq;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Pushes the ATCRBS delta widths, delta positions and enables of one generator into the
        /// pulse display; the DO-260 test keeps no reply or amplitude for them, so those go as zeros.
        /// </summary>
        private void RefreshDO260GensATCRBSControls(string stxid)
        {
            DataRow[] tblpulseDeltaWidth = tpgeTxDO260.GetATCRBSPulseDeltaWidth(stxid);
            DataRow[] tblpulseDeltaPos = tpgeTxDO260.GetATCRBSPulseDeltaPosition(stxid);
            DataRow[] tblpulseOnOff = tpgeTxDO260.GetATCRBSPulseEnable(stxid);
            object[] zeros = Enumerable.Repeat((object)0, tblpulseDeltaWidth[0].ItemArray.Length).ToArray();
            tpgeTxDO260GensATCRBSPulse.UpdateDisplayTable(new object[] { 0, 0, 0 }, tblpulseDeltaWidth[0].ItemArray, tblpulseDeltaPos[0].ItemArray,
                                                         zeros, tblpulseOnOff[0].ItemArray);
        }

        /// <summary>The ATE lines grid shows the lines given, column for column (mode, address, W/S, quadrant, antenna, time).</summary>
        private void RefreshATELines(DataTable dt)
        {
            tcasATELines.dgdATELines.Rows.Clear();
            foreach (DataRow row in dt.Rows)
                tcasATELines.dgdATELines.Rows.Add(row.ItemArray);
        }

        /// <summary>The label of the knob's division at value ("" when none is there).</summary>
        private string GetTextCustomDivisions(double value, NationalInstruments.UI.ScaleCustomDivisionCollection divisions)
        {
            foreach (NationalInstruments.UI.ScaleCustomDivision division in divisions)
                if (division.Value == value)
                    return division.Text;
            return "";
        }
    }
}
