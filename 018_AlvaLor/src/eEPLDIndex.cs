using System;

namespace AlvaLor
{
	/// <summary>
	/// Index of the programmable logic devices.
	/// </summary>
	public enum eEPLDIndex
	{
		/// <summary>
		/// Zero-based indices in declaration order; adding a device in the middle renumbers the
		/// ones after it.
		/// </summary>
		IORX,
		IOTX,
		CHAMBER,
		RX1,
		RX2,
		TXB1,
		TXB2,
		TXB3,
		SPARE,
		SWAntSim
	}
}
