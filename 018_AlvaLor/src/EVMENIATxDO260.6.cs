using System.Windows.Forms;

namespace AlvaLor
{
	public partial class EVMENIATxDO260 : UserControl
	{
	}
}
