// The calibration history screen: its grid shows the table the front end binds to it (date, result).
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGECalibration : UserControl
    {
        public DataGridView dgdCal;

        public TPGECalibration()
        {
            dgdCal = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(dgdCal);
        }
    }
}
