namespace AlvaLor
{
	/// <summary>
	/// DME Dataset Ref
	/// </summary>
	public enum eDMEDataSetTables
	{
		/// <summary>
		/// Returns the Enable table
		/// </summary>
		Enable,
		/// <summary>
		/// Returns the DME Setup Table
		/// </summary>
		DMESetup,
		/// <summary>
		/// Returns the Signal Generator A table
		/// </summary>
		SignalGeneratorA,
		/// <summary>
		/// Returns the Signal Generator B table
		/// </summary>
		SignalGeneratorB,
		/// <summary>
		/// Returns the Signal Generator C table
		/// </summary>
		SignalGeneratorC,
		/// <summary>
		/// Returns the Signal Generator D table
		/// </summary>
		SignalGeneratorD,
		/// <summary>
		/// Returns the Signal Generator E table
		/// </summary>
		SignalGeneratorE,
		/// <summary>
		/// Returns the Signal Generator F table
		/// </summary>
		SignalGeneratorF
	}
}
