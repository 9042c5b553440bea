using NationalInstruments.UI;
using System.Windows.Forms;

namespace AlvaLor
{
    public partial class EVMENIASlide : UserControl
    {
        //This is the custom control's property that will launch it's event
        public event Slide_OnAfterChangeValue ControlSlideAfterChangeValue;
        public EVMENIASlide()
        {
            InitializeComponent();
        }
        //This function launches the originial control's event through the new control's event  system
        private void Slide_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // With no subscribers, the numeric box is left unchanged too.
            if (ControlSlideAfterChangeValue != null)
            {
                num.Value = Slide.Value;
                // Listeners receive the inner Slide as sender, not this control, along with the
                // slide's own event arguments.
                ControlSlideAfterChangeValue(sender, e);
            }
        }
   }
}
