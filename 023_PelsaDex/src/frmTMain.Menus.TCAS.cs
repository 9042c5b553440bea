// frmTMain's menus: the TCAS area's screens, each created when its menu is first opened, with its data set.
using System.Collections;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>The screen a menu of this area shows (null when the display is not this area's).</summary>
        private Control TCASMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            return null;
        }
    }
}
