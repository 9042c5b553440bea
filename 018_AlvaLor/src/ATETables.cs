using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the ATE display table.
	/// </summary>
	public enum eATEDisplayTableCols
	{
		/// <summary>
		/// Clear column
		/// </summary>
		Clear,
		/// <summary>
		/// Display column
		/// </summary>
		Display,
		/// <summary>
		/// Mode column
		/// </summary>
		Mode,
		/// <summary>
		/// Refresh column
		/// </summary>
		Refresh,
		/// <summary>
		/// Quantity column
		/// </summary>
		Quantity,
		/// <summary>
		/// Logging column
		/// </summary>
		Logging,
		/// <summary>
		/// Export column
		/// </summary>
		Export,
		/// <summary>
		/// Import column
		/// </summary>
		Import,
		/// <summary>
		/// Truncate column
		/// </summary>
		Truncate,
		/// <summary>
		/// ATE source column
		/// </summary>
		ATESource
	}

	/// <summary>
	/// Returns the columns that may be shown in the ATE enable table.
	/// </summary>
	public enum eATEEnableTableCols
	{
		/// <summary>
		/// Export column
		/// </summary>
		Export,
		/// <summary>
		/// Import column
		/// </summary>
		Import,
		/// <summary>
		/// ATE source column
		/// </summary>
		ATESource
	}

	/// <summary>
	/// Returns the columns of the ATE lines data grid.
	/// </summary>
	public enum eATELinesDgdCols
	{
		/// <summary>
		/// Type column
		/// </summary>
		Type,
		/// <summary>
		/// Address column
		/// </summary>
		Address,
		/// <summary>
		/// Wide scan column
		/// </summary>
		WS,
		/// <summary>
		/// Quadrant column
		/// </summary>
		Quadrant,
		/// <summary>
		/// Antenna column
		/// </summary>
		Antenna,
		/// <summary>
		/// Rate column
		/// </summary>
		Rate
	}
}
