namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the FIFO mask enable table.
	/// </summary>
	public enum eFIFOMaskEnableTableCols
	{
		/// <summary>
		/// Column order must stay identical to eFIFOMaskTableCols so one index addresses the same
		/// column in both tables.
		/// </summary>
		ModeSRX,
		ModeCRX,
		ModeSUFRX,
		ModeCITGRX,
		ModeSTX,
		ModeCTX,
		ModeSUFTX,
		ModeCITGTX,
		UATADSBRX,
		UATADSBTX,
		UATUpLinkRX,
		UATUpLinkTX
	}

	/// <summary>
	/// Returns the columns of the FIFO mask table.
	/// </summary>
	public enum eFIFOMaskTableCols
	{
		/// <summary>
		/// Order mirrors eFIFOMaskEnableTableCols; change both together.
		/// </summary>
		ModeSRX,
		ModeCRX,
		ModeSUFRX,
		ModeCITGRX,
		ModeSTX,
		ModeCTX,
		ModeSUFTX,
		ModeCITGTX,
		UATADSBRX,
		UATADSBTX,
		UATUpLinkRX,
		UATUpLinkTX
	}
}
