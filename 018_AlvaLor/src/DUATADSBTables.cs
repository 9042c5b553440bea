namespace AlvaLor
{
	/// <summary>
	/// Returns the columns of the DUAT ADS-B data grid.
	/// </summary>
	public enum eDUATADSBDataGrid
	{
		/// <summary>
		/// Message number
		/// </summary>
		MNumber,
		/// <summary>
		/// Message name
		/// </summary>
		Name,
		/// <summary>
		/// Payload name
		/// </summary>
		PayloadName,
		/// <summary>
		/// Payload as string
		/// </summary>
		SPayload,
		/// <summary>
		/// Payload
		/// </summary>
		Payload,
		/// <summary>
		/// Mask ID
		/// </summary>
		MaskID,
		/// <summary>
		/// FEC
		/// </summary>
		FEC,
		/// <summary>
		/// GPS antenna axis
		/// </summary>
		GPSAntennaAxis,
		/// <summary>
		/// WxAIREP subtype
		/// </summary>
		WxAIREPSubType
	}

	/// <summary>
	/// Returns the columns that may be shown in the DUAT ADS-B display table.
	/// </summary>
	public enum eDUATADSBDisplayTableCols
	{
		/// <summary>
		/// Add column
		/// </summary>
		Add,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove,
		/// <summary>
		/// Payload column
		/// </summary>
		Payload,
		/// <summary>
		/// GPS antenna axis column
		/// </summary>
		GPSAntennaAxis,
		/// <summary>
		/// WxAIREP subtype column
		/// </summary>
		WxAIREPSubType,
		/// <summary>
		/// WxAIREP subtype minimum
		/// </summary>
		WxAIREPSubTypeMin,
		/// <summary>
		/// WxAIREP subtype maximum
		/// </summary>
		WxAIREPSubTypeMax
	}

	/// <summary>
	/// Returns the columns that may be shown in the DUAT ADS-B enable table.
	/// </summary>
	public enum eDUATADSBEnableTableCols
	{
		/// <summary>
		/// Details column
		/// </summary>
		Details,
		/// <summary>
		/// Schedule column
		/// </summary>
		Schedule,
		/// <summary>
		/// Payload column
		/// </summary>
		Payload,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove
	}

	/// <summary>
	/// Returns the columns that may be shown in the DUAT ADS-B visible table.
	/// </summary>
	public enum eDUATADSBVisibleTableCols
	{
		/// <summary>
		/// Add column
		/// </summary>
		Add,
		/// <summary>
		/// Remove column
		/// </summary>
		Remove,
		/// <summary>
		/// Payload column
		/// </summary>
		Payload,
		/// <summary>
		/// Payload frames column
		/// </summary>
		PFrames,
		/// <summary>
		/// WxAIREP subtype column
		/// </summary>
		WxAIREPSubType
	}
}
