/*
 * Assigns explicit values 0 to 57, one per name, in declaration order. Because each value is
 * written out, moving a line doesn't change any number, but a new name must take a value no other
 * name holds. Later names don't extend earlier groups: FlightWeather1VicinityDirection and
 * FlightWeather2VicinityDirection sit at 54 and 55, far from the weather names at 25 to 27.
 */
namespace AlvaLor
{
    public enum eScenarioUATPFrameTableCols
    {
        INumber = 0,
        MNumber = 1,
        MaskID = 2,
        MaskName = 3,
        LPFrame = 4,
        SPFrame = 5,
        PFTC = 6,
        PFTLC = 7,
        NPFrame = 8,
        ContingencyPlan = 9,
        /// <summary>
        /// Each "Report" name takes an even value, and its partner without the suffix takes the
        /// next odd one: AltitudeCurrentReport is 10 and UASRPASTCPAltitudeCurrent is 11.
        /// PIREPTime, PIREPAirTemperature and PIREPWindSpeed follow the same pattern at 22/23,
        /// 32/33 and 36/37.
        /// </summary>
        UASRPASTCPAltitudeCurrentReport = 10,
        UASRPASTCPAltitudeCurrent = 11,
        UASRPASTCPLatitudeCurrentReport = 12,
        UASRPASTCPLatitudeCurrent = 13,
        UASRPASTCPLongitudeCurrentReport = 14,
        UASRPASTCPLongitudeCurrent = 15,
        UASRPASTCPAltitudeNextReport = 16,
        UASRPASTCPAltitudeNext = 17,
        UASRPASTCPLatitudeNextReport = 18,
        UASRPASTCPLatitudeNext = 19,
        UASRPASTCPLongitudeNextReport = 20,
        UASRPASTCPLongitudeNext = 21,
        PIREPTimeReport = 22,
        PIREPTime = 23,
        FlightVisibility = 24,
        FlightWeather1 = 25,
        FlightWeather2 = 26,
        FlightWeather3 = 27,
        /// <summary>
        /// Layers A, B and C each list Height, Thickness, HeightType and Coverage in that order,
        /// starting at 28, 41 and 50. So LayerBCoverage is 41 + 3 = 44.
        /// </summary>
        LayerAHeight = 28,
        LayerAThickness = 29,
        LayerAHeightType = 30,
        LayerACoverage = 31,
        PIREPAirTemperatureReport = 32,
        PIREPAirTemperature = 33,
        PIREPAirTemperatureType = 34,
        PIREPWindDirection = 35,
        PIREPWindSpeedReport = 36,
        PIREPWindSpeed = 37,
        TurbulenceDuration = 38,
        TurbulenceIntensity = 39,
        TurbulenceLocation = 40,
        LayerBHeight = 41,
        LayerBThickness = 42,
        LayerBHeightType = 43,
        LayerBCoverage = 44,
        PIREPIcing = 45,
        WindshearHeight = 46,
        BrakingAction = 47,
        RunwayNumber = 48,
        RunwayPosition = 49,
        LayerCHeight = 50,
        LayerCThickness = 51,
        LayerCHeightType = 52,
        LayerCCoverage = 53,
        /// <summary>
        /// Only weather 1 and 2 have a vicinity direction; FlightWeather3 (27) has none.
        /// </summary>
        FlightWeather1VicinityDirection = 54,
        FlightWeather2VicinityDirection = 55,
        TurbulenceType = 56,
        AirspeedChange = 57
    }
}
