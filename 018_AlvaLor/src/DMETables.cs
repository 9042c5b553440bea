using System;

namespace AlvaLor
{
	/// <summary>
	/// DME pulse measurements.
	/// </summary>
	public enum eDMEPulseMeasurement
	{
		/// <summary>
		/// X channel P1 pulse
		/// </summary>
		DME_X_P1,
		/// <summary>
		/// X channel P2 pulse
		/// </summary>
		DME_X_P2,
		/// <summary>
		/// Y channel P1 pulse
		/// </summary>
		DME_Y_P1,
		/// <summary>
		/// Y channel P2 pulse
		/// </summary>
		DME_Y_P2
	}

	/// <summary>
	/// DME RF modes.
	/// </summary>
	public enum eDMERFMode
	{
		/// <summary>
		/// Normal mode
		/// </summary>
		Normal,
		/// <summary>
		/// RF off
		/// </summary>
		Off,
		/// <summary>
		/// Continuous wave
		/// </summary>
		CW
	}

	/// <summary>
	/// Returns the columns that may be shown in the DME Tx enable table.
	/// </summary>
	public enum eDMETxEnableTableCols
	{
		/// <summary>
		/// Load column
		/// </summary>
		Load,
		/// <summary>
		/// Save column
		/// </summary>
		Save,
		/// <summary>
		/// Reset column
		/// </summary>
		Reset,
		/// <summary>
		/// Start-stop column
		/// </summary>
		StartStop,
		/// <summary>
		/// Instrument column
		/// </summary>
		Instrument,
		/// <summary>
		/// DME channel column
		/// </summary>
		DMEChannel,
		/// <summary>
		/// Pulse column
		/// </summary>
		Pulse,
		/// <summary>
		/// Power column
		/// </summary>
		Power,
		/// <summary>
		/// Squitter rate column
		/// </summary>
		SquitterRate,
		/// <summary>
		/// Efficiency column
		/// </summary>
		Efficiency,
		/// <summary>
		/// Echo column
		/// </summary>
		Echo,
		/// <summary>
		/// Range simulation column
		/// </summary>
		RangeSimula,
		/// <summary>
		/// Ident column
		/// </summary>
		Ident
	}
}
