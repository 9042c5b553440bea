// NI Measurement Studio stand-in: scale divisions (major divisions and named custom divisions) of axes and pointers.
using System.Drawing;

namespace NationalInstruments.UI
{
    public class ScaleMajorDivisions
    {
        public double Interval { get; set; } = 10;
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; } = Color.Gray;
        public bool LabelVisible { get; set; } = true;
        public Font LabelFont { get; set; }
        public bool TickVisible { get; set; } = true;
        public float LineWidth { get; set; } = 1;
    }

    /// <summary>A division at Value labelled with Text.</summary>
    public class ScaleCustomDivision
    {
        public double Value { get; set; }
        public string Text { get; set; } = "";
        public Font LabelFont { get; set; }
        public Color TickColor { get; set; } = Color.Black;
        public float LineWidth { get; set; } = 1;
    }
}
