using System;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the BDS display table.
	/// </summary>
	public enum eBDSDisplayTableCols
	{
		/// <summary>
		/// Mask name column
		/// </summary>
		MaskName,
		/// <summary>
		/// Add column
		/// </summary>
		Add,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove,
		/// <summary>
		/// Register number column
		/// </summary>
		RegisterNumber
	}

	/// <summary>
	/// Returns the columns that may be shown in the BDS enable table.
	/// </summary>
	public enum eBDSEnableTableCols
	{
		/// <summary>
		/// MV column
		/// </summary>
		MV,
		/// <summary>
		/// Mask name column
		/// </summary>
		MaskName,
		/// <summary>
		/// Register number column
		/// </summary>
		RegisterNumber
	}

	/// <summary>
	/// Returns the columns of the BDS masks table.
	/// </summary>
	public enum eBDSMasksTableCols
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
		Type,
		/// <summary>
		/// Register number
		/// </summary>
		RegisterNumber
	}

	/// <summary>
	/// Returns the columns of the BDS register data grid.
	/// </summary>
	public enum eBDSRegisterDataGrid
	{
		/// <summary>
		/// Register number
		/// </summary>
		RegisterNumber,
		/// <summary>
		/// BDS name
		/// </summary>
		BDSName,
		/// <summary>
		/// MV field
		/// </summary>
		MV,
		/// <summary>
		/// Address or AA
		/// </summary>
		AP,
		/// <summary>
		/// Data frame
		/// </summary>
		EFrame,
		/// <summary>
		/// Row ID
		/// </summary>
		ERowID,
		/// <summary>
		/// Format type
		/// </summary>
		EFType,
		/// <summary>
		/// Data length in bytes
		/// </summary>
		EFSize,
		/// <summary>
		/// Mask ID
		/// </summary>
		EMaskID
	}

	/// <summary>
	/// Returns the columns of the BDS register data grid.
	/// </summary>
	public enum eBDSRegisterDataGridCols
	{
		/// <summary>
		/// Register number
		/// </summary>
		RegisterNumber,
		/// <summary>
		/// BDS name
		/// </summary>
		BDSName,
		/// <summary>
		/// MV field
		/// </summary>
		MV,
		/// <summary>
		/// Address or AA
		/// </summary>
		AP,
		/// <summary>
		/// Data frame
		/// </summary>
		Frame,
		/// <summary>
		/// Row ID
		/// </summary>
		RowID,
		/// <summary>
		/// Format type
		/// </summary>
		FType,
		/// <summary>
		/// Data length in bytes
		/// </summary>
		FSize,
		/// <summary>
		/// Mask ID
		/// </summary>
		MaskID
	}
}
