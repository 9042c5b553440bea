// A soft key of the touch screen's menus: its name, the page it opens and its parent, and the field control it edits.
using System.Collections;

namespace PelsaDex
{
    public class SoftKey
    {
        public string Name = "";
        public string Hyperlink = "";
        public string ParentName = "";
        public SoftKeyControl Control = new SoftKeyControl();

        /// <summary>
        /// The control a soft key edits: which one (Name), the mask field it stands for (start bit,
        /// bits, LSB, format, padding, coding) and its values, and the grid row or control it
        /// writes back to (Sender).
        /// </summary>
        public class SoftKeyControl
        {
            public string Name = "";
            public string Format = "";
            public string DisplayFormat = "";
            public int DisplayPadding;
            public string InitialValue = "";
            public string DInitialValue = "";
            public string FirstInitialValue = "";
            public string Unit = "";
            public string Note = "";
            public string Precision = "";
            public string Step = "";
            public string CoercionInterval = "";
            public int StartBit;
            public int MaxBits;
            public double LSB;
            public int CodingID;
            public int NItems;
            public ArrayList Items;
            public ArrayList ItemsValue;
            public bool Editable;
            public bool Visible;
            public bool RelativeBoolControl;
            public object Sender;
            public string Enable = "";
            public string Binding = "";
            public string Source = "";
            public string SVisible = "";
        }
    }
}
