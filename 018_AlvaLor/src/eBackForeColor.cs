namespace AlvaLor
{
	/// <summary>
	/// The postion of the back-fore color in receiver table.
	/// </summary>
	public enum eBackForeColor
	{
		/// <summary>
		/// The Fore Color in of the Rx column.
		/// </summary>
		RxForeColor = 1,

		/// <summary>
		/// The Fore Color in of the Tx column.
		/// </summary>
		TxForeColor,

		/// <summary>
		/// The Back and Fore Colors in of the last selected Rx Row.
		/// </summary>
		RxBackForeColor,

		/// <summary>
		/// The Back and Fore Colors in of the last selected Tx Row.
		/// </summary>
		TxBackForeColor
	}
}
