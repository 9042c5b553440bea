/*
 * Names twenty-three value codings, valued 0 to 22 in declared order.
 */
namespace DorbeVan
{
    public enum mcoding
    {
	/// <summary>
	/// None is 0, so a default mcoding is None.
	/// </summary>
	None,
	Altitude,
	Longitude,
	Latitude,
	Velocity,
	VerticalRate,
	DBA,
	MHDG,
	Airspeed,
	GrndTrack,
	TimesDividedByLSB,
	Identification,
	TwoComplement,
	ACode,
	Gilham,
	Ident4096,
	ACBinary,
	ACGilham,
	SignBitResolution,
	BaroPressure,
	VHF,
	CharacterField,
	ModeCode
    }
}
