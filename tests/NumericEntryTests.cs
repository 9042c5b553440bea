/*
 * Drives the NumEntry keypad on a shown Form. Open sets the format, range and decimal places and
 * then calls RefreshValue. Press clicks the control's private bn buttons through reflection. The
 * value raised by EventEnterOnClick is kept in entered. The tests cover digits in each format,
 * clamping to the range, the 32-digit binary limit, hexadecimal without a period, and refusal of
 * invalid characters.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NumericEntry;
using Xunit;

namespace Tests
{
    public class NumericEntryTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly NumEntry entry = new NumEntry();
        /// <summary>
        /// NaN makes an assertion fail if Enter never raises the event.
        /// </summary>
        private double entered = double.NaN;

        public NumericEntryTests()
        {
            form.Controls.Add(entry);
            entry.EventEnterOnClick += (s, v, e) => entered = v;
            // The form is shown because PerformClick raises Click only on a button that can be
            // selected, which needs it visible.
            form.Show();
        }

        public void Dispose() { form.Dispose(); }

        private void Open(DataFormat format, double min, double max, int decimals)
        {
            entry.DataFormat = (byte)format;
            entry.Minimum = min;
            entry.Maximum = max;
            entry.DecimalPlaces = decimals;
            entry.InitialV = 0;
            entry.RefreshValue();
        }

        private void Press(params string[] keys)
        {
            foreach (string k in keys)
                ((Button)typeof(NumEntry).GetField("bn" + k, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entry)).PerformClick();
        }

        // The front end sets DataFormat as a byte: 0 binary, 1 hexadecimal, 2 decimal, 3 octal.
        [Theory]
        [InlineData(0, new[] { "One", "Zero", "One" }, 5)]
        [InlineData(1, new[] { "A", "F" }, 175)]
        [InlineData(2, new[] { "One", "Two", "Period", "Five" }, 12.5)]
        [InlineData(3, new[] { "Seven", "Seven" }, 63)]
        public void TypedKeys_AreEnteredInEachFormat(byte format, string[] keys, double expected)
        {
            // Only decimal gets two decimal places. Binary 101 is 5, hexadecimal AF is 175, octal
            // 77 is 63.
            Open((DataFormat)format, 0, 1000, format == 2 ? 2 : 0);
            Press(keys);
            Press("Enter");
            Assert.Equal(expected, entered);
        }

        [Fact]
        public void EnteredValue_IsClampedToTheRange()
        {
            Open(DataFormat.dFloat, -10, 100, 1);
            // 250 exceeds the maximum of 100, so 100 is raised and shown with one decimal in the
            // current culture.
            Press("Two", "Five", "Zero", "Enter");
            Assert.Equal(100, entered);
            Assert.Equal(100.0.ToString("F1"), entry.tbValue.Text);
            // -50 is below the minimum of -10, so Enter raises -10.
            entry.SetTextValue(-50);
            Press("Enter");
            Assert.Equal(-10, entered);
        }

        [Fact]
        public void BinaryDigitPastThe32nd_IsDropped()
        {
            Open(DataFormat.dBinary, 0, 1000, 0);
            // 33 presses; the 33rd digit is dropped.
            for (int i = 0; i < 33; i++)
                Press("One");
            Assert.Equal(new string('1', 32), entry.tbValue.Text);
        }

        [Fact]
        public void HexadecimalWithDecimalPlaces_OffersNoPeriod()
        {
            Open(DataFormat.dHexaDecimal, 0, 1000, 2);
            // The period is ignored in hexadecimal, so A gives 10.
            Press("A", "Period", "Enter");
            Assert.Equal(10, entered);
        }

        [Fact]
        public void InvalidCharacter_IsRefused()
        {
            Open(DataFormat.dBinary, 0, 255, 0);
            // "Two" is refused in binary, and so is a "2" typed straight into the text box,
            // leaving "1".
            Press("One", "Two");
            entry.tbValue.SelectedText = "2";
            Press("Enter");
            Assert.Equal("1", entry.tbValue.Text);
            Assert.Equal(1, entered);
        }
    }
}
