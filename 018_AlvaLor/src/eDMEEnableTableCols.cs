namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the Tx enable table
	/// </summary>
	public enum eDMEEnableTableCols
	{
		/// <summary>
		/// Hide/show settings column
		/// </summary>
		Settings,
		/// <summary>
		/// Hide/show measurements column
		/// </summary>
		Measurements,
		/// <summary>
		/// Hide/show receiver column
		/// </summary>
		Receiver,
		/// <summary>
		/// Hide/show mode column
		/// </summary>
		Mode
	}
}
