using System.Windows.Forms;

namespace AlvaLor
{
	public partial class TPGETxDO260 : UserControl
	{
	}
}
