/*
 * Eighty-four members are numbered 0 to 83 in declaration order, so inserting one renumbers every
 * member after it.
 */
namespace TPGEUtilities
{
    public enum eScenarioUATADSBFields
    {
        PlCode, PLMS, PLASV, PLTS, Start, Stop, Enable, Power, GPSAxis,
        WxAIREPSubType,
        /// <summary>
        /// Up to GrossWeight and Wingspan, the report flag comes just before its value, e.g.
        /// WindSpeedReport 11, then WindSpeed 12. From CallSignFlightPlan (44) on, each pair puts
        /// the value first.
        /// </summary>
        WQI, WindSpeedReport, WindSpeed, WindDirectionReport, WindDirection,
        MeanEDRReport, MeanEDR, PeakEDRReport, PeakEDR, PeakEDROffset,
        RollAngleReport, RollAngle,
        IcingStatus,
        AirTemperatureType, AirTemperatureReport, AirTemperature,
        AirspeedType, AirspeedReport, Airspeed,
        WaterVaporReport, WaterVapor,
        HeadingType, HeadingReport, Heading, AircraftConfiguaration,
        AircraftTypeCharacter1, AircraftTypeCharacter2, AircraftTypeCharacter3, AircraftTypeCharacter4,
        GrossWeightReport, GrossWeight,
        WingspanReport, Wingspan,
        EmitterCategory, CallSignFlightPlan, CallSignFlightPlanReport, EmergencyPriorityStatus, SIL, SDA,
        NACp, NACv, NICbaro, UATInCapability, ES1090InCapability, TCASACASCapability,
        TCASACASActiveFlag, IdentSwitchActiveFlag, ReceivingATCFlag,
        CSID, SILSupp, GVA, SA, NICSupp, MUO,
        SecondaryAltitude, SecondaryAltitudeReport, SAT,
        SelectedAltitude, SelectedAltitudeReport, BaroPressure, BaroPressureReport,
        MCPFCUModeStatus, AutoPilotEngaged, VNAVModeEngaged, AltitudeHoldMode,
        ApproachMode, LNAVModeEngaged, SelectedHeadingValid,
        /// <summary>
        /// The four AircraftTypeCharacter report flags sit at 80 to 83, away from the characters
        /// themselves at 35 to 38.
        /// </summary>
        SelectedHeading, SelectedHeadingReport, AircraftTypeCharacter1Report,
        AircraftTypeCharacter2Report, AircraftTypeCharacter3Report, AircraftTypeCharacter4Report
    }
}
