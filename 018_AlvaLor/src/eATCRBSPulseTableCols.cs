using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown in the ATCRBS Pulse table
	/// </summary>
	public enum eATCRBSPulseTableCols
	{
		/// <summary>
		/// Returns target id number
		/// </summary>
		TxId,
		/// <summary>
		/// Returns F1 pulse value
		/// </summary>
		F1,
		/// <summary>
		/// Returns C1 pulse value
		/// </summary>
		C1,
		/// <summary>
		/// Returns A1 pulse value
		/// </summary>
		A1,
		/// <summary>
		/// Returns C2 pulse value
		/// </summary>
		C2,
		/// <summary>
		/// Returns A2 pulse value
		/// </summary>
		A2,
		/// <summary>
		/// Returns C4 pulse value
		/// </summary>
		C4,
		/// <summary>
		/// Returns A4 pulse value
		/// </summary>
		A4,
		/// <summary>
		/// Returns B1 pulse value
		/// </summary>
		B1,
		/// <summary>
		/// Returns D1 pulse value
		/// </summary>
		D1,
		/// <summary>
		/// Returns B2 pulse value
		/// </summary>
		B2,
		/// <summary>
		/// Returns D2 pulse value
		/// </summary>
		D2,
		/// <summary>
		/// Returns B4 pulse value
		/// </summary>
		B4,
		/// <summary>
		/// Returns D4 pulse value
		/// </summary>
		D4,
		/// <summary>
		/// Returns F2 pulse value
		/// </summary>
		F2,
		/// <summary>
		/// Returns X pulse value
		/// </summary>
		X,
		/// <summary>
		/// Returns SPI pulse value
		/// </summary>
		SPI


	}
}
