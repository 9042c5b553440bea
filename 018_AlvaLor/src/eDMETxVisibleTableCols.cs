namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the Tx Visible table
	/// </summary>
	public enum eDMETxVisibleTableCols
	{
		/// <summary>
		/// Hide/show suppression percentage column
		/// </summary>
		SuppressionPerc,
		/// <summary>
		/// TACAN frequency offset column
		/// </summary>
		FreqOffset,
		/// <summary>
		/// Ident code
		/// </summary>
		IdentCode,
		/// <summary>
		/// Time of a dot
		/// </summary>
		DotTime,
		/// <summary>
		/// Time out of a dash
		/// </summary>
		DashTime,
		/// <summary>
		/// Space time
		/// </summary>
		SpaceTime,
		/// <summary>
		/// Space time between characters
		/// </summary>
		CharSpace,
		/// <summary>
		/// Character Code Rate
		/// </summary>
		Coderate,
		/// <summary>
		/// Cable loss bottom
		/// </summary>
		CableLossBot 
	}
}
