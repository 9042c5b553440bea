// The user manual (help) screen the front end builds; it shows no data and raises no events.
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGEHelp : UserControl
    {
    }
}
