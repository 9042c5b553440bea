/*
 * Names the fields of a simulation report, from scenario time through heading, as enum members.
 */
namespace simulationMode
{
    public enum ReportFields
    {
        /// <summary>
        /// Has value zero, and each later member is one higher, so reordering changes the numbers
        /// of later members.
        /// </summary>
        SCENARIO_TIME,
        ACTIVE,
        INTRUDER_ID,
        INTRUDER_TYPE,
        MODE_S_ADDRESS,
        MODE_A_CODE,
        IDENT,
        VERTICAL_STATUS,
        LATITUDE,
        LONGITUDE,
        ALTITUDE,
        WEST2EAST_VEL,
        SOUTH2NORTH_VEL,
        VERTICAL_RATE,
        TCAS_OPER,
        HEADING
    }
}
