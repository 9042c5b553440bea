using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the ground interrogation data grid.
	/// </summary>
	public enum eGndInterrogationDataGrid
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
		/// Custom name
		/// </summary>
		CName,
		/// <summary>
		/// Custom data frame
		/// </summary>
		CFrame,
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
		CMaskID,
		/// <summary>
		/// Selected row
		/// </summary>
		CRowID
	}

	/// <summary>
	/// DataSet tables for ground interrogations.
	/// </summary>
	public enum eGndInterrogationDataSetTables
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
	/// Returns the columns that may be shown in the ground interrogation display table.
	/// </summary>
	public enum eGndInterrogationDisplayTableCols
	{
		/// <summary>
		/// Column indices follow declaration order from zero, so inserting a member shifts every
		/// later column. Names match eGndInterrogationEnableTableCols only partly, so convert
		/// between the two by name, not by number.
		/// </summary>
		Add,
		Remove,
		Enable,
		PC,
		StartTime,
		StopTime,
		RR,
		IStartingAt,
		IStoppingAt,
		DI,
		SDIIS,
		SDLAS,
		TxId,
		/// <summary>
		/// MaskName exists only here and not in the enable table, which has MA and Details in its
		/// place.
		/// </summary>
		MaskName
	}

	/// <summary>
	/// Returns the columns that may be shown in the ground interrogation enable table.
	/// </summary>
	public enum eGndInterrogationEnableTableCols
	{
		/// <summary>
		/// Enable-table column order differs from the display table; for example, StartTime is
		/// index 3 here and 4 there.
		/// </summary>
		Enable,
		PC,
		MA,
		StartTime,
		StopTime,
		Remove,
		RR,
		DI,
		SDIIS,
		SDLAS,
		TxId,
		/// <summary>
		/// Details has no counterpart in the display table.
		/// </summary>
		Details
	}

	/// <summary>
	/// Returns the columns of the ground interrogation masks table.
	/// </summary>
	public enum eGndInterrogationMasksTableCols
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
