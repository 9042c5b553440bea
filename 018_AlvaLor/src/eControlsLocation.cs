/*
 * Names the target-page controls as an enum whose values count up from zero in declaration order,
 * so inserting or reordering a member shifts every later value.
 */
namespace AlvaLor
{
	/// <summary>
	/// Position of the controls on the target page.
	/// </summary>
	public enum eControlsLocation
	{
		lblAA,
		NumAA,
		lblTxId,
		cboTxId,
		/// <summary>
		/// Many entries run as label, input, unit label, for example lblAltitude, numAltitude,
		/// lblAltfeet.
		/// </summary>
		lblAltitude,
		numAltitude,
		lblAltfeet,
		lblBearing,
		numBearing,
		lblBearingDeg,
		lblRange,
		numRange,
		lblRangenmi,
		lbllatitude,
		numlatitude,
		lblLatdeg,
		lblLongitude,
		numLongitude,
		lblLongdeg,
		lblVertSpeed,
		numVertSpeed,
		lblVertSpeedftmin,
		lblVelocity,
		numVelocity,
		lblVelkts,
		lblTrack,
		numTrack,
		lblTrackdeg,
		lblReplyPower,
		numReplyPower,
		lblReplyPowerdBm,
		lblReplyAntenna,
		cboReplyAntenna,
		lblSquitterPower,
		numSquitterPower,
		lblSquitterPowerdBm,
		lblSquitterAntenna,
		cboSquitterAntenna,
		/// <summary>
		/// These three entries name group boxes, not label-and-input pairs.
		/// </summary>
		grpADSBMsg,
		grpFECParity,
		grpModeACode,
		lblASSubType,
		numASSubType
	}
}
