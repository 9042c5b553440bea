using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the coordination masks table.
	/// </summary>
	public enum eCoordinationMasksTableCols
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
	/// Returns the columns of the coordinations data grid.
	/// </summary>
	public enum eCoordinationsDataGrid
	{
		/// <summary>
		/// Period of the message
		/// </summary>
		NInterval,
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
		/// INI field
		/// </summary>
		INI,
		/// <summary>
		/// Report limit
		/// </summary>
		RL,
		/// <summary>
		/// AQ field
		/// </summary>
		AQ,
		/// <summary>
		/// MU field
		/// </summary>
		MU,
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
	/// DataSet tables for coordinations.
	/// </summary>
	public enum eCoordinationsDataSetTables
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
		Masks
	}

	/// <summary>
	/// Returns the columns that may be shown in the coordinations display table.
	/// </summary>
	public enum eCoordinationsDisplayTableCols
	{
		/// <summary>
		/// Add column
		/// </summary>
		Add,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove,
		/// <summary>
		/// Enable column
		/// </summary>
		Enable,
		/// <summary>
		/// Report limit column
		/// </summary>
		RL,
		/// <summary>
		/// Start time column
		/// </summary>
		StartTime,
		/// <summary>
		/// Stop time column
		/// </summary>
		StopTime,
		/// <summary>
		/// AQ column
		/// </summary>
		AQ,
		/// <summary>
		/// Starting at column
		/// </summary>
		IStartingAt,
		/// <summary>
		/// Stopping at column
		/// </summary>
		IStoppingAt,
		/// <summary>
		/// Target ID column
		/// </summary>
		TxId,
		/// <summary>
		/// INI column
		/// </summary>
		INI
	}

	/// <summary>
	/// Returns the columns that may be shown in the coordinations enable table.
	/// </summary>
	public enum eCoordinationsEnableTableCols
	{
		/// <summary>
		/// Enable column
		/// </summary>
		Enable,
		/// <summary>
		/// Report limit column
		/// </summary>
		RL,
		/// <summary>
		/// MU column
		/// </summary>
		MU,
		/// <summary>
		/// Start time column
		/// </summary>
		StartTime,
		/// <summary>
		/// Stop time column
		/// </summary>
		StopTime,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove,
		/// <summary>
		/// AQ column
		/// </summary>
		AQ,
		/// <summary>
		/// Target ID column
		/// </summary>
		TxId,
		/// <summary>
		/// INI column
		/// </summary>
		INI
	}
}
