namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the firmware table.
	/// </summary>
	public enum eFirmWareColumns
	{
		/// <summary>
		/// Device name
		/// </summary>
		SWFirmware,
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
		ImageFile,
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
		/// Row indices follow declaration order from zero; Switch and Chamber differ from
		/// eEPLDIndex, so the two indices are not interchangeable.
		/// </summary>
		IORX,
		IOTx,
		RxMod1,
		RxMod2,
		TxMod1,
		TxMod2,
		TxMod3,
		Switch,
		Chamber,
		TxDSP,
		RxDSP,
		DSPTXTransitional
	}
}
