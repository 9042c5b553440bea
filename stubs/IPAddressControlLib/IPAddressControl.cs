// Stand-in for IPAddressControlLib.IPAddressControl: a text box that takes a dotted IPv4 address, four fields of 0 to 255.
using System;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public IPAddressControl()
        {
            MaxLength = 15;
        }

        /// <summary>Lets Tab move between the four fields instead of leaving the control.</summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>Keeps the height fitted to the font.</summary>
        public bool AutoHeight { get; set; } = true;

        public void SetAddressBytes(byte[] bytes)
        {
            Text = string.Join(".", Array.ConvertAll(bytes, b => b.ToString()));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Each field is cut to 255 and a missing field counts as 0.
            if (Text.Length > 0)
                SetAddressBytes(ClampFields(Text));
            base.OnValidating(e);
        }

        static byte[] ClampFields(string text)
        {
            string[] fields = text.Split('.');
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4 && i < fields.Length; i++)
            {
                int v;
                if (int.TryParse(fields[i], out v))
                    bytes[i] = (byte)Math.Max(0, Math.Min(255, v));
            }
            return bytes;
        }
    }
}
