// Stand-in for WindowsFormsIntegration's ElementHost: a control that shows its one child filling it (here a Windows Forms control, as Mono has no WPF).
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        private Control child;

        public Control Child
        {
            get { return child; }
            set
            {
                if (child != null) Controls.Remove(child);
                child = value;
                if (child != null)
                {
                    child.Dock = DockStyle.Fill;
                    Controls.Add(child);
                }
            }
        }
    }
}
