/*
 * Thirteen squitter kinds numbered 0 to 12, from DF11 to TestPurposes.
 */
namespace TPGEUtilities
{
    public enum eSquitters
    {
        DF11, AOS, PositionEven, PositionOdd, Emergency, Velocity, Identification, TargetState, Navigation, Network, HVAPosition, HVAVelocity,
        TestPurposes
    }
}
