namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the Tx enable table
	/// </summary>
	public enum eATCRBSPulseEnableTableCols
	{
		/// <summary>
		/// Hide/show rise/fall column
		/// </summary>
		RiseFall,
		/// <summary>
		/// Hide/show generator column
		/// </summary>
		Generator,
		/// <summary>
		/// Hide/show X bit column
		/// </summary>
		XBit,
		/// <summary>
		/// Hide/show SPI column
		/// </summary>
		SPI
	}
}
