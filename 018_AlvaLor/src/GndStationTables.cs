using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the ground station data grid.
	/// </summary>
	public enum eGndStationDataGrid
	{
		/// <summary>
		/// The TOD the message begins
		/// </summary>
		StartTime,
		/// <summary>
		/// The TOD the message ends
		/// </summary>
		StopTime,
		/// <summary>
		/// Enable/disable message
		/// </summary>
		Enable,
		/// <summary>
		/// Report limit
		/// </summary>
		RL,
		/// <summary>
		/// AQ field
		/// </summary>
		AQ,
		/// <summary>
		/// BD field
		/// </summary>
		BD,
		/// <summary>
		/// Address or AA
		/// </summary>
		AP,
		/// <summary>
		/// Custom data frame
		/// </summary>
		CFrame,
		/// <summary>
		/// Selected row
		/// </summary>
		CRowID,
		/// <summary>
		/// Custom format type
		/// </summary>
		CFType,
		/// <summary>
		/// Message data length in bytes
		/// </summary>
		CFSize,
		/// <summary>
		/// Mask ID for this message type
		/// </summary>
		CMaskID
	}

	/// <summary>
	/// DataSet tables for ground stations.
	/// </summary>
	public enum eGndStationDataSetTables
	{
		/// <summary>
		/// Display table
		/// </summary>
		Display,
		/// <summary>
		/// Enable table
		/// </summary>
		Enable,
		/// <summary>
		/// Masks table
		/// </summary>
		Masks,
		/// <summary>
		/// Visible table
		/// </summary>
		Visible
	}

	/// <summary>
	/// Returns the columns that may be shown in the ground station display table.
	/// </summary>
	public enum eGndStationDisplayTableCols
	{
		/// <summary>
		/// Column indices follow declaration order from zero. The display table starts at Enable
		/// with no Add or Remove column, so its indices differ from those of the other display
		/// tables.
		/// </summary>
		Enable,
		StartTime,
		StopTime,
		IStartingAt,
		IStoppingAt,
		GndNumber,
		MaxNumber,
		/// <summary>
		/// The AA column here matches the single AA column of eGndStationVisibleTableCols by name,
		/// not by index.
		/// </summary>
		AA,
		IMaskName
	}

	/// <summary>
	/// Returns the columns that may be shown in the ground station enable table.
	/// </summary>
	public enum eGndStationEnableTableCols
	{
		/// <summary>
		/// Enable-table order differs from the display table: StartTime is index 3 here and 1
		/// there, so convert between them by name.
		/// </summary>
		Enable,
		RL,
		MU,
		StartTime,
		StopTime,
		Remove,
		AQ,
		/// <summary>
		/// BD appears only in this enable table and in eGndStationDataGrid, not in the display
		/// table.
		/// </summary>
		BD
	}

	/// <summary>
	/// Returns the columns of the ground station masks table.
	/// </summary>
	public enum eGndStationMasksTableCols
	{
		/// <summary>
		/// Mask ID
		/// </summary>
		MaskID,
		/// <summary>
		/// Mask name
		/// </summary>
		MaskName,
		/// <summary>
		/// Mask pattern
		/// </summary>
		Pattern,
		/// <summary>
		/// Data frame
		/// </summary>
		Frame,
		/// <summary>
		/// Frame length
		/// </summary>
		Length,
		/// <summary>
		/// Mask type
		/// </summary>
		Type
	}

	/// <summary>
	/// Returns the columns of the ground station visible table.
	/// </summary>
	public enum eGndStationVisibleTableCols
	{
		/// <summary>
		/// AA column
		/// </summary>
		AA
	}
}
