using System;
using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Define columns of the data receive window
	/// </summary>
	public enum eDataRcvdTableCols
	{
		/// <summary>
		/// Type of message
		/// </summary>
		Type,
		/// <summary>
		/// Message name
		/// </summary>
		Name,
		/// <summary>
		/// Message address like AA or DF
		/// </summary>
		Address,
		/// <summary>
		/// Message bytes
		/// </summary>
		RcvdData,
		/// <summary>
		/// Time message received
		/// </summary>
		RcvdTime
	}
}
