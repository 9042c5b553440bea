using System.Data;

namespace AlvaLor
{
	/// <summary>
	/// DataSet for BDS Register Data.
	/// </summary>
	public enum eBDSRegisterDataSetTables
	{
		/// <summary>
		/// Data table holding the valid masks for the Display Table.
		/// </summary>
		Masks,
		/// <summary>
		/// Data table holding the display BDS message properties.
		/// </summary>
		Display,
		/// <summary>
		/// Data table holding the display BDS enable properties.
		/// </summary>
		Enable
	}
}
