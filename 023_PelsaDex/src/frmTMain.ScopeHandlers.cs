// The scope panel's (rtcaScope: the measured-pulse, SDX and DME screens' scope) handlers.
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region rtcaScope Events Handle

        /// <summary>
        /// The scope's settings are written where they are bound; those that are not bound are
        /// kept by the scope's own controls. Senders are those controls.
        /// </summary>
        private static void WriteScopeBinding(object sender, string property)
        {
            Control ctrl = sender as Control;
            if (ctrl != null && ctrl.DataBindings[property] != null && ctrl.DataBindings[property].IsBinding)
                ctrl.DataBindings[property].WriteValue();
        }

        private static byte SwitchState(object sender)
        {
            return Convert.ToByte(((Switch)sender).Value);
        }

        // Scope or measurement view, normal or single sweep, rising or falling edge and top or
        // bottom antenna each go to the kernel as the switch's state.
        private void HandleScopeMeasurementSwitched(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_ScopeModeOnOff(SwitchState(sender));
        }

        private void HandleNormalSingleSwitched(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_TriggerMode(SwitchState(sender));
        }

        private void HandleRisingFallingSwitched(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_TriggerEdge(SwitchState(sender));
        }

        private void HandleTopBottomSwitched(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_Antenna(SwitchState(sender));
        }

        /// <summary>
        /// The trigger source goes to the kernel as its position in the list.
        /// </summary>
        private void HandleSourceSelectedTrig(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            WriteScopeBinding(sender, "SelectedItem");
            if (comboBox.SelectedIndex >= 0)
                FromUIToKernel.ScopeMode_TriggerSource((byte)comboBox.SelectedIndex);
        }

        // The channels' enables and sources are the scope's own settings; no kernel command
        // names them alone.
        private void HandleEnabledCh1(object sender, EventArgs e) { WriteScopeBinding(sender, "Checked"); }
        private void HandleEnabledCh2(object sender, EventArgs e) { WriteScopeBinding(sender, "Checked"); }
        private void HandleSourceSelectedCh1(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleSourceSelectedCh2(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }

        /// <summary>
        /// The sample frequency knob sets the horizontal scale.
        /// </summary>
        private void HandleSsmpleFreqChanged(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_HorizontalScale((byte)((NumericPointer)sender).Value);
        }

        private void HandleTrigLevelChanged(object sender, EventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            NumericEdit numericEdit = sender as NumericEdit;
            FromUIToKernel.ScopeMode_TriggerLevel((short)(numericEdit != null ? numericEdit.Value : ((NumericPointer)sender).Value));
        }

        /// <summary>
        /// The Mode S address the scope triggers on.
        /// </summary>
        private void HandleEventScopeAAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            WriteScopeBinding(sender, "Value");
            FromUIToKernel.ScopeMode_TriggerLevel_AA((int)((NumericEdit)sender).Value);
        }

        private void HandleEventSetNumberBlocks(object sender, EventArgs e)
        {
            NumericEdit numericEdit = sender as NumericEdit;
            WriteScopeBinding(sender, "Value");
            if (numericEdit != null)
                FromUIToKernel.ScopeMode_BlocksNumber((byte)numericEdit.Value);
        }

        /// <summary>
        /// A single shot waits for the next trigger.
        /// </summary>
        private void HandleSingleShot(object sender, EventArgs e)
        {
            FromUIToKernel.ScopeMode_WaitForTrigger();
        }

        private void HandleEventTriggerOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (button.Text.ToString().Contains("Triggering"))
            {
                FromUIToKernel.ScopeMode_WaitForTrigger();
                button.Text = "Trigger";
            }
        }

        // Clearing a channel empties the scope's FIFOs.
        private void HandleEventClearCh1OnTextChanged(object sender, EventArgs e) { ScopeClearChannel((Button)sender); }
        private void HandleEventClearCh2OnTextChanged(object sender, EventArgs e) { ScopeClearChannel((Button)sender); }

        private void ScopeClearChannel(Button button)
        {
            if (button.Text.ToString().Contains("Clearing"))
            {
                FromUIToKernel.ScopeMode_ClearScopeFiFos();
                button.Text = "Clear";
            }
        }

        // Settings kept with the scope (port and measurement also in its settings data set) and
        // read from it when the kernel's measurement requests are built.
        private void HandleEventPortsOnSelectedIndexChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleEventMeasurementsOnSelectedIndexChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleEventPulseCharOnSelectedIndexChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleEventSignalTestOnCheckedChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "Checked"); }
        private void HandleEventAutoAttOnCheckedChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "Checked"); }
        private void HandleEventUUTInterrogationsOnCheckedChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "Checked"); }
        private void HandleEventSyncModeOnStateChanged(object sender, ActionEventArgs e) { WriteScopeBinding(sender, "Value"); }
        private void HandleEventATETriggerSourceOnSelectedIndexChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleEventScopeQuadrantOnSelectedIndexChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "SelectedItem"); }
        private void HandleEventScopeWSOnValueChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "Value"); }
        private void HandleEventSPROnValueChanged(object sender, AfterChangeNumericValueEventArgs e) { WriteScopeBinding(sender, "Value"); }
        private void HandleEventPresetOnTextChanged(object sender, EventArgs e) { WriteScopeBinding(sender, "Text"); }

        /// <summary>
        /// The scope's scale timer redraws the scope.
        /// </summary>
        private void HandleEventTimerUpdateScale(object sender, EventArgs e)
        {
            if (frmTMain.currentScope != null)
                frmTMain.currentScope.Invalidate();
        }

        /// <summary>
        /// The scope reports that no interrogation came in for its set time.
        /// </summary>
        private void HandleEventXSecsNoInterrogationsElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            TTGInterface_Messages(DateTime.Now.ToString() + " - Scope - No interrogations received.", false);
        }

        #endregion
    }
}
