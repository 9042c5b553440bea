using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the DF16 replies data grid.
	/// </summary>
	public enum eDF16RepliesDataGrid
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
		/// MV field
		/// </summary>
		MV,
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
	/// DataSet tables for DF16 replies.
	/// </summary>
	public enum eDF16RepliesDataSetTables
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
	/// Returns the columns that may be shown in the DF16 replies display table.
	/// </summary>
	public enum eDF16RepliesDisplayTableCols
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
		/// Start time column
		/// </summary>
		StartTime,
		/// <summary>
		/// Stop time column
		/// </summary>
		StopTime,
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
		TxId
	}

	/// <summary>
	/// Returns the columns that may be shown in the DF16 replies enable table.
	/// </summary>
	public enum eDF16RepliesEnableTableCols
	{
		/// <summary>
		/// Enable column
		/// </summary>
		Enable,
		/// <summary>
		/// MV column
		/// </summary>
		MV,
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
		/// Target ID column
		/// </summary>
		TxId
	}

	/// <summary>
	/// Returns the columns of the DF16 replies masks table.
	/// </summary>
	public enum eDF16RepliesMasksTableCols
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
}
