using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown.
	/// </summary>
	public enum eBroadcastDataGrid
	{
		/// <summary>
		/// Period of the broadcaster data message.
		/// </summary>
		NInterval,
		/// <summary>
		/// The TOD the data message begins.
		/// </summary>
		StartTime,
		/// <summary>
		/// The TOD the data message ends.
		/// </summary>
		StopTime,
		/// <summary>
		/// Enable/disable data message.
		/// </summary>
		Enable,
		/// <summary>
		/// Returns selected value for report limit.
		/// </summary>
		RL,
		/// <summary>
		/// Status of the air-to-air used for this broadcast message.
		/// </summary>
		AQ,
		/// <summary>
		/// Status of the Mode A, Mode C Used for this data message.
		/// </summary>
		MU,
		/// <summary>
		/// Address or AA.
		/// </summary>
		AP,
		/// <summary>
		/// Custom data frame.
		/// </summary>
		CFrame,
		/// <summary>
		/// Selected row.
		/// </summary>
		CRowID,
		/// <summary>
		/// Custom format type.
		/// </summary>
		CFType,
		/// <summary>
		/// Message data length in bytes.
		/// </summary>
		CFSize,
		/// <summary>
		/// Mask ID for this message type.
		/// </summary>
		CMaskID
	}
}
