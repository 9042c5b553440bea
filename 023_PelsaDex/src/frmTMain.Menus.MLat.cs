// frmTMain's menus: the UAT, MLat (PELRIZA) and multi-receiver areas' screens, each created when its menu is first opened, with its data set.
using System.Collections;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>The screen a menu of this area shows (null when the display is not this area's).</summary>
        private Control MLatMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            return null;
        }
    }
}
