using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the ATCRBS Pulse Info grid
	/// </summary>
	public enum eATCRBSPulseInfoGridCols
	{
		/// <summary>
		/// Returns pulse name
		/// </summary>
		Pulse,
		/// <summary>
		/// Returns delta width
		/// </summary>
		DeltaWidth,
		/// <summary>
		/// Returns delta position
		/// </summary>
		DeltaPosition,
		/// <summary>
		/// Returns delta amplitude
		/// </summary>
		DeltaAmplitude,
		/// <summary>
		/// Returns enable check box
		/// </summary>
		Enable
	}
}
