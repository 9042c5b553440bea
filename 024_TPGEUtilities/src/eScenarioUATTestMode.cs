/*
 * Nine test settings numbered 0 to 8, with UATTestMode first.
 */
namespace TPGEUtilities
{
    public enum eScenarioUATTestMode
    {
        UATTestMode, UATPulsePower, UATPulseWidth, UATFrequency, UATDoppler, UATDopplerShift,
        UATModulation, UATIQFilterMagnitude, UATHSpacing
    }
}
