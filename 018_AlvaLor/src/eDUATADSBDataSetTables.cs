using System.Data;

namespace AlvaLor
{
	/// <summary>
	/// DataSet for DUAT ADS-B Data.
	/// </summary>
	public enum eDUATADSBDataSetTables
	{
		/// <summary>
		/// Data table holding the display message payload properties..
		/// </summary>
		Display,
		/// <summary>
		/// Data table holding the enable message payload properties.
		/// </summary>
		Enable,
		/// <summary>
		/// Data table holding the visible message payload properties.
		/// </summary>
		Visible
	}
}
