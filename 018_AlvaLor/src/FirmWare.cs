namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the firmware table.
	/// </summary>
	public enum eFirmWareCols
	{
		/// <summary>
		/// Device name
		/// </summary>
		Name,
		/// <summary>
		/// Current version
		/// </summary>
		CurrentVersion,
		/// <summary>
		/// Programming column
		/// </summary>
		Programming,
		/// <summary>
		/// New version
		/// </summary>
		NewVersion,
		/// <summary>
		/// Firmware file name
		/// </summary>
		FileName,
		/// <summary>
		/// Status
		/// </summary>
		Status
	}

	/// <summary>
	/// Returns the rows of the firmware table.
	/// </summary>
	public enum eFirmWareRows
	{
		/// <summary>
		/// Row indices follow declaration order from zero; SWITCH and CHAMBER differ from
		/// eEPLDIndex, so the two indices are not interchangeable.
		/// </summary>
		IORX,
		IOTX,
		MOD1RX,
		MOD2RX,
		MOD1TX,
		MOD2TX,
		MOD3TX,
		SWITCH,
		CHAMBER,
		DSPTX,
		DSPRX,
		DSPTXTransitional
	}
}
