using System.Data.Sql;
using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Define the event actions for argument list.
	/// </summary>
	public enum eActionEventArgs
	{
		/// <summary>
		/// The process has been activated by keyboard.
		/// </summary>
		ByKeyboard,
		/// <summary>
		/// The process has been activated by the mouse.
		/// </summary>
		ByMouse,
		/// <summary>
		/// The process has been activated by the software.
		/// </summary>
		Programmatic
	}
}
