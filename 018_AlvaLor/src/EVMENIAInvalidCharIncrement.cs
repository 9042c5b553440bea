/*
 * A user control that keeps a one-character text box in step with a hidden numeric edit ranged 32
 * to 125, lets the Up and Down buttons step that value, and disables each button at its end of the
 * range. Each handler does its work only when its matching event has a subscriber, and then
 * forwards the call to that subscriber. Typing a character sets the number to its code, and a
 * changed number writes its character back into the text box.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace AlvaLor
{
	public partial class EVMENIAInvalidCharIncrement : UserControl
	{
		//EVMENIA Delegates
		public delegate void ICharCheck_OnCheckedChanged(object sender, EventArgs e);
		public delegate void ITxtchar_OnTextChanged(object sender, EventArgs e);
		/// <summary>
		/// Up and Down subscribers also receive the numeric edit, so they can read the stepped
		/// value.
		/// </summary>
		public delegate void UpIChar_OnClick(object sender, EventArgs e, NationalInstruments.UI.WindowsForms.NumericEdit numIChar);
		public delegate void DownIChar_OnClick(object sender, EventArgs e, NationalInstruments.UI.WindowsForms.NumericEdit numIChar);
		public delegate void numIChar_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
		public delegate void numIChar_OnKeyPress(object sender, KeyPressEventArgs e);

		//EVMENIA Events
		public event ICharCheck_OnCheckedChanged InvalidCharCheckChanged;
		public event ITxtchar_OnTextChanged ControlITxtCharTextChanged;
		public event UpIChar_OnClick ControlClickUpICharIncrement;
		public event DownIChar_OnClick ControlClickDownICharIncrement;
		public event numIChar_OnAfterChangeValue ControlNumICharEditAfterChangeValue;
		public event numIChar_OnKeyPress ControlNumICharKeyPress;

		public EVMENIAInvalidCharIncrement()
		{
			InitializeComponent();
		}
		private void Check_CheckedChanged(object sender, EventArgs e)
		{
			if (InvalidCharCheckChanged != null)
				InvalidCharCheckChanged(sender, e);
		}
		private void txtchar_TextChanged(object sender, EventArgs e)
		{
			if (ControlITxtCharTextChanged != null)
			{
				// Empty text leaves the value unchanged; otherwise the first character's code
				// becomes the value, e.g. 'A' gives 65.
				if (txtchar.Text.Length > 0)
					num.Value = txtchar.Text[0];
				ControlITxtCharTextChanged(sender, e);
			}
		}

		private void Up_Click(object sender, EventArgs e)
		{
			if (ControlClickUpICharIncrement != null)
			{
				// Steps by the coercion interval; reaching the maximum disables Up, while stepping
				// away from the minimum re-enables Down.
				num.Value = num.Value + num.CoercionInterval;
				Down.Enabled = true;
				if (num.Value == num.Range.Maximum)
					Up.Enabled = false;
				
				ControlClickUpICharIncrement(sender, e, num);
			}
		}

		private void Down_Click(object sender, EventArgs e)
		{
			if (ControlClickDownICharIncrement != null)
			{
				num.Value = num.Value - num.CoercionInterval;
				Up.Enabled = true;
				if (num.Value == num.Range.Minimum)
					Down.Enabled = false;
				
				ControlClickDownICharIncrement(sender, e, num);
			}
		}

		private void num_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (ControlNumICharEditAfterChangeValue != null)
			{
				// At the maximum only Down stays enabled, at the minimum only Up, and strictly
				// between them both.
				if (num.Value == num.Range.Maximum)
				{
					Up.Enabled = false;
					Down.Enabled = true;
				}
				if (num.Value == num.Range.Minimum)
				{
					Up.Enabled = true;
					Down.Enabled = false;
				}
				if (num.Value > num.Range.Minimum && num.Value < num.Range.Maximum)
				{
					Up.Enabled = true;
					Down.Enabled = true;
				}
				// Converts the number back to a character, e.g. 65 gives "A".
				txtchar.Text = ((Char)(Int32)num.Value).ToString();
				ControlNumICharEditAfterChangeValue(sender, e);
			}
		}

		private void num_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (ControlNumICharKeyPress != null)
				ControlNumICharKeyPress(sender, e);
		}
	}
}
