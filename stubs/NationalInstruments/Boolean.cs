// NI Measurement Studio stand-in: Boolean, the base of the on/off controls (Switch, Led).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum BooleanInteractionMode
    {
        SwitchWhenReleased,
        SwitchWhenPressed,
        Indicator
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class Boolean : Control, ISupportInitialize
    {
        private bool _value;
        private Color _onColor = Color.Lime;
        private Color _offColor = Color.DarkGreen;

        protected Boolean()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event ActionEventHandler StateChanged;

        public bool Value
        {
            get { return _value; }
            set { SetValue(value, UI.Action.Default); }
        }

        public Color OnColor
        {
            get { return _onColor; }
            set { _onColor = value; Invalidate(); }
        }

        public Color OffColor
        {
            get { return _offColor; }
            set { _offColor = value; Invalidate(); }
        }

        private BooleanInteractionMode _interactionMode;

        /// <summary>How the mouse works the control; a change raises InteractionModeChanged.</summary>
        public BooleanInteractionMode InteractionMode
        {
            get { return _interactionMode; }
            set
            {
                if (_interactionMode == value)
                    return;
                _interactionMode = value;
                InteractionModeChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler InteractionModeChanged;

        /// <summary>The colour the control shows for its state now.</summary>
        protected Color StateColor
        {
            get { return _value ? _onColor : _offColor; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetValue(bool value, Action action)
        {
            if (value == _value)
                return;
            _value = value;
            Invalidate();
            StateChanged?.Invoke(this, new ActionEventArgs(action));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Enabled && e.Button == MouseButtons.Left && InteractionMode == BooleanInteractionMode.SwitchWhenPressed)
                SetValue(!_value, UI.Action.MouseDown);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The mouse is released before the switch turns: the clicks made while its StateChanged runs reach the controls they are on.
            Capture = false;
            if (Enabled && e.Button == MouseButtons.Left && InteractionMode == BooleanInteractionMode.SwitchWhenReleased && ClientRectangle.Contains(e.Location))
                SetValue(!_value, UI.Action.Mouse);
        }
    }
}
