namespace AlvaLor
{
	/// <summary>
	/// Airborne velocity message subtypes.
	/// </summary>
	public enum eAirborneVelocitySubtypes
	{
		/// <summary>
		/// Subtype 0
		/// </summary>
		Subtype0,
		/// <summary>
		/// Velocity over ground, subtype 1
		/// </summary>
		OverGroundSubtype1,
		/// <summary>
		/// Velocity over ground, subtype 2
		/// </summary>
		OverGroundSubtype2,
		/// <summary>
		/// Airspeed and heading, subtype 3
		/// </summary>
		AirSpeedHeadingSubtype3,
		/// <summary>
		/// Airspeed and heading, subtype 4
		/// </summary>
		AirSpeedHeadingSubtype4,
		/// <summary>
		/// Subtype 5
		/// </summary>
		Subtype5,
		/// <summary>
		/// Subtype 6
		/// </summary>
		Subtype6,
		/// <summary>
		/// Subtype 7
		/// </summary>
		Subtype7
	}
}
