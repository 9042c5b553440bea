// NI Measurement Studio stand-in: the change events of the controls and what caused a change.
using System;

namespace NationalInstruments.UI
{
    /// <summary>What caused a value change: code (Default) or the user.</summary>
    public enum Action
    {
        Default = 0,
        Mouse = 1,
        MouseDown = 2,
        MouseClick = 3,
        Hold = 4,
        ValueChanging = 5,
        Commit = 6,
        Custom = 7
    }

    public class ActionEventArgs : EventArgs
    {
        public ActionEventArgs(Action action)
        {
            Action = action;
        }

        public Action Action { get; }
    }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public class AfterChangeNumericValueEventArgs : ActionEventArgs
    {
        public AfterChangeNumericValueEventArgs(double oldValue, double newValue, Action action) : base(action)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; }
        public double NewValue { get; }
    }

    public delegate void AfterChangeNumericValueEventHandler(object sender, AfterChangeNumericValueEventArgs e);
}
