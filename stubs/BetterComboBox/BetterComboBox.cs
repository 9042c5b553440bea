// Stand-in for the BetterComboBox control: a Windows Forms ComboBox whose drop-down opens wide enough for its longest item.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BetterComboBox
{
    public class BetterComboBox : ComboBox
    {
        protected override void OnDropDown(EventArgs e)
        {
            int width = DropDownWidth;
            foreach (object item in Items)
                width = Math.Max(width, TextRenderer.MeasureText(GetItemText(item), Font).Width + SystemInformation.VerticalScrollBarWidth);
            DropDownWidth = width;
            base.OnDropDown(e);
        }
    }
}
