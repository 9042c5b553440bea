// The stepped value control of the own aircraft menu: its name and its value, which the front end refreshes from the 429 own aircraft data (Latitude, Longitude, Altitude, Heading by its name).
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    public class EVMENIAIncrement : UserControl
    {
        public Label ControlName = new Label { Dock = DockStyle.Left, Width = 120 };
        public NumericEdit num = new NumericEdit { Dock = DockStyle.Fill };

        public EVMENIAIncrement()
        {
            Controls.Add(num);
            Controls.Add(ControlName);
            Height = 24;
        }
    }
}
