using System;

namespace AlvaLor
{
	/// <summary>
	/// DataSet tables for broadcast data.
	/// </summary>
	public enum eBroadcastDataSetTables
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
	/// Returns the columns that may be shown in the broadcast display table.
	/// </summary>
	public enum eBroadcastDisplayTableCols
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
		TxId
	}

	/// <summary>
	/// Returns the columns of the broadcast masks table.
	/// </summary>
	public enum eBroadcastMasksTableCols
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
	/// Returns the columns that may be shown in the broadcast enable table.
	/// </summary>
	public enum eBroadcastsEnableTableCols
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
		TxId
	}
}
