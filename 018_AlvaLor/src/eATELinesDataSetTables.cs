using System.Data;

namespace AlvaLor
{
	/// <summary>
	/// DataSet for Avionics Test Equipment Display.
	/// </summary>
	public enum eATELinesDataSetTables
	{
		/// <summary>
		/// Data table holding the display AT Line message properties..
		/// </summary>
		Display,
		/// <summary>
		/// Data table holding the display AT Line enable properties.
		/// </summary>
		Enable
	}
}
