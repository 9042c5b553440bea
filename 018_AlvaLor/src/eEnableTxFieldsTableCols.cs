namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the Tx fields enable table.
	/// </summary>
	public enum eEnableTxFieldsTableCols
	{
		/// <summary>
		/// Field column
		/// </summary>
		Field,
		/// <summary>
		/// Lateral column
		/// </summary>
		Lateral,
		/// <summary>
		/// Longitudinal column
		/// </summary>
		Longitudinal
	}
}
