namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the ATCRBS Colors table
	/// </summary>
	public enum eATCRBSPulseVisibleTableCols
	{
		/// <summary>
		/// Delta Amplitude back fore color
		/// </summary>
		DeltaAmplitude
	}
}
