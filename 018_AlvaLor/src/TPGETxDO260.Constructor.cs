/*
 * Builds the control's designer layout and dataset bindings first, then runs its test setup.
 */
using System.Windows.Forms;
using TPGEUtilities;
using System.Xml.Serialization;
using System.Management;
using DorbeVan;
using System.Runtime.Serialization.Formatters.Binary;

namespace AlvaLor
{
    public partial class TPGETxDO260 : UserControl
    {
        #region Constructor
        public TPGETxDO260() {
            InitializeComponent();
            
            // Runs after InitializeComponent has created the dataset, its tables and every bound
            // control.
            InitializeTest();
		}
		#endregion
    }
}
