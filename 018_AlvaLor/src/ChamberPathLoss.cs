namespace AlvaLor
{
	/// <summary>
	/// DataSet tables for chamber path loss.
	/// </summary>
	public enum eChamberPathLossDataSet
	{
		/// <summary>
		/// Display table
		/// </summary>
		Display
	}

	/// <summary>
	/// Returns the columns of the chamber path loss display table.
	/// </summary>
	public enum eChamberPathLossDisplayTable
	{
		/// <summary>
		/// Loss at 0 degrees
		/// </summary>
		Loss0,
		/// <summary>
		/// Loss at 45 degrees
		/// </summary>
		Loss45,
		/// <summary>
		/// Loss at 90 degrees
		/// </summary>
		Loss90,
		/// <summary>
		/// Loss at 135 degrees
		/// </summary>
		Loss135,
		/// <summary>
		/// Loss at 180 degrees
		/// </summary>
		Loss180,
		/// <summary>
		/// Loss at 225 degrees
		/// </summary>
		Loss225,
		/// <summary>
		/// Loss at 270 degrees
		/// </summary>
		Loss270,
		/// <summary>
		/// Loss at 315 degrees
		/// </summary>
		Loss315,
		/// <summary>
		/// Fruit high power
		/// </summary>
		FruitHPower,
		/// <summary>
		/// Fruit medium power
		/// </summary>
		FruitMPower,
		/// <summary>
		/// Fruit low power
		/// </summary>
		FruitLPower,
		// the front end's names for the loss columns
		PathLoss0 = Loss0, PathLoss45 = Loss45, PathLoss90 = Loss90, PathLoss135 = Loss135,
		PathLoss180 = Loss180, PathLoss225 = Loss225, PathLoss270 = Loss270, PathLoss315 = Loss315
	}
}
