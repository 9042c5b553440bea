namespace AlvaLor
{
	/// <summary>
	/// Define the columns for the DME setup table
	/// </summary>
	public enum eDMESetupTableCols
	{
		/// <summary>
		/// Receiver Path (Coax or LAN)
		/// </summary>
		ReceiverPath,
		/// <summary>
		/// Antenna decode (A or B)
		/// </summary>
		AntennaDecode,
		/// <summary>
		/// Suppression out
		/// </summary>
		SuppressionOut,
		/// <summary>
		/// Phase bias offset
		/// </summary>
		PhaseBias,
		/// <summary>
		/// Phase noise (high, med, low, off)
		/// </summary>
		PhaseNoise,
		/// <summary>
		/// OEM frequency channel set
		/// </summary>
		OEMSelect,
		/// <summary>
		/// Phase noise amplitude
		/// </summary>
		PhaseAmplitude,
		/// <summary>
		/// Antenna power switch
		/// </summary>
		AntennaPwrSwitch
	}
}
