/*
 * Hosts a user control with a label, text box and up/down buttons, built by InitializeComponent.
 */
using System.Windows.Forms;

namespace AlvaLor {
    public partial class TPGEIdentification : UserControl {
        public TPGEIdentification() {
            InitializeComponent();
        }

    }
}
