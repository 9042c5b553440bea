// NI Measurement Studio stand-in: Switch, an on/off toggle the user flips with the mouse.
using System.Drawing;

namespace NationalInstruments.UI
{
    public enum SwitchStyle
    {
        HorizontalToggle,
        HorizontalToggle3D
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class Switch : Boolean
    {
        private SwitchStyle _switchStyle;

        /// <summary>Text shown beside the switch.</summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public SwitchStyle SwitchStyle
        {
            get { return _switchStyle; }
            set { _switchStyle = value; Invalidate(); }
        }

        /// <summary>The size it has when its creator sets none (the designers set theirs).</summary>
        protected override Size DefaultSize
        {
            get { return new Size(64, 32); }
        }

        /// <summary>A slot with the lever on the right when on, on the left when off.</summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle slot = new Rectangle(0, Height / 4, Width - 1, Height / 2);
            using (Brush b = new SolidBrush(StateColor))
                e.Graphics.FillRectangle(b, slot);
            e.Graphics.DrawRectangle(Pens.Black, slot);
            Rectangle lever = new Rectangle(Value ? Width / 2 : 0, 0, Width / 2 - 1, Height - 1);
            e.Graphics.FillRectangle(Brushes.Silver, lever);
            if (_switchStyle == SwitchStyle.HorizontalToggle3D)
                System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, lever);
            else
                e.Graphics.DrawRectangle(Pens.Black, lever);
        }
    }
}
