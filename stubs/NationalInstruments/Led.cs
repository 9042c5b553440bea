// NI Measurement Studio stand-in: Led, a lamp that shows an on/off state and can blink while on.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum LedStyle
    {
        Round3D
    }

    public enum LedBlinkMode
    {
        NoBlink,
        BlinkWhenOn
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class Led : Boolean
    {
        private readonly Timer _blinkTimer = new Timer { Interval = 500 };
        private LedBlinkMode _blinkMode;
        private bool _blinkDark;

        public Led()
        {
            InteractionMode = BooleanInteractionMode.Indicator;
            _blinkTimer.Tick += (s, e) => { _blinkDark = !_blinkDark; Invalidate(); };
            StateChanged += (s, e) => UpdateBlink();
        }

        /// <summary>
        /// LedStyle is stored only. The lamp is always drawn as a flat filled circle, whereas
        /// Measurement Studio draws the chosen style, such as a shaded Round3D lamp.
        /// </summary>
        public LedStyle LedStyle { get; set; }

        public LedBlinkMode BlinkMode
        {
            get { return _blinkMode; }
            set { _blinkMode = value; UpdateBlink(); }
        }

        /// <summary>The blink period while blinking (the timer's interval).</summary>
        public TimeSpan BlinkInterval
        {
            get { return TimeSpan.FromMilliseconds(_blinkTimer.Interval); }
            set { _blinkTimer.Interval = Math.Max(1, (int)value.TotalMilliseconds); }
        }

        private void UpdateBlink()
        {
            _blinkTimer.Enabled = _blinkMode == LedBlinkMode.BlinkWhenOn && Value;
            _blinkDark = false;
            Invalidate();
        }

        /// <summary>The size it has when its creator sets none (the designers set theirs).</summary>
        protected override Size DefaultSize
        {
            get { return new Size(32, 32); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle lamp = new Rectangle(0, 0, Math.Min(Width, Height) - 1, Math.Min(Width, Height) - 1);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(_blinkDark ? OffColor : StateColor))
                e.Graphics.FillEllipse(b, lamp);
            e.Graphics.DrawEllipse(Pens.DimGray, lamp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _blinkTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
