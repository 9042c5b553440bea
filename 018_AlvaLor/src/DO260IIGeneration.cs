using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns DO260 Waveforms.
	/// </summary>
	public enum eDO260Waveforms
	{
		/// <summary>
		/// Mode S replies - preamble and data chips match the pulse width provided by the datasheet.
		/// </summary>
		ModeSReply,
		/// <summary>
		/// Mode S replies with altered preamble.
		/// </summary>
		AlteredPreamble,
		/// <summary>
		/// Mode S replies with bad preamble and data chips.
		/// </summary>
		BadChips,
		/// <summary>
		/// Mode S squitters overlaping Mode A replies.
		/// </summary>
		Overlapping,
		/// <summary>
		/// Mode S replies - preamble and data chips match the pulse width provided by the datasheet.
		/// </summary>
		PreambleValidation,
		/// <summary>
		/// Mode S with bad good pulse.
		/// </summary>
		ModeSReplyPV,
		/// <summary>
		/// Mode S with bad chips pulse.
		/// </summary>
		ModeSReplyBadChips,
		/// <summary>
		/// Mode S with altered preambole.
		/// </summary>
		ModeSReplyAlteredPreamble,
		/// <summary>
		/// Mode S overlapping Mode A pulses.
		/// </summary>
		ModeSReplyOverlapping,
		/// <summary>
		/// Mode S with confidence test pulse values.
		/// </summary>
		ConfidenceTest,
		/// <summary>
		/// Mode S with confidence test combination
		/// </summary>
		ModeSReplyConfidenceTest
	}

	/// <summary>
	/// Values start at one, so no member maps to zero and a default-initialized value matches no
	/// chip.
	/// </summary>
	public enum eConfidenceTest
	{
		/// <summary>
		/// Chip1 through Chip10 run consecutively from one to ten, so a chip number can be cast
		/// straight to this type.
		/// </summary>
		Chip1 = 1, Chip2, Chip3, Chip4, Chip5, Chip6, Chip7, Chip8, Chip9, Chip10
	}
}
