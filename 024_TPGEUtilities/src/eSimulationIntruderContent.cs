/*
 * NONE is 7, so default(eSimulationIntruderContent) is VCOM, not NONE.
 */
namespace TPGEUtilities
{
    public enum eSimulationIntruderContent { VCOM, V317, VSIM, ABTG_SIMULATION_X, ABTG_TRANSPARENT_X, DB_RTCA_317, DB_Simula317, NONE, Ordinal, RTCA_317, TO_UI_AIRBUSTG, TO_UI_SIMULA, TO_UI_SOURCE }
}
