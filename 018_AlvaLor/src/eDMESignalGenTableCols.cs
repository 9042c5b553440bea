namespace AlvaLor
{
	/// <summary>
	/// Define the columns for the DME Signal Generator Table
	/// </summary>
	public enum eDMESignalGenTableCols
	{
		/// <summary>
		/// CW or Modulation
		/// </summary>
		Frequency,
		/// <summary>
		/// Modulation w/pulse shaping or not
		/// </summary>
		Modulation,
		/// <summary>
		/// DME Path (high, med, low)
		/// </summary>
		Path,
		/// <summary>
		/// RF Power setting
		/// </summary>
		Power,
		/// <summary>
		/// Pulse rising or falling
		/// </summary>
		RiseFall,
		/// <summary>
		/// Internal or external pulsing
		/// </summary>
		ExtMod,
		/// <summary>
		/// Slave rise/fall
		/// </summary>
		SRiseFall,
		/// <summary>
		/// On/Off
		/// </summary>
		OnOff,
		/// <summary>
		/// Power Max
		/// </summary>
		PowerMax,
		/// <summary>
		/// Power Min
		/// </summary>
		PowerMin
	}
}
