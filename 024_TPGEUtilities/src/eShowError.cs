/*
 * Six error kinds numbered 0 to 5, with InvalidConfiguration first.
 */
namespace TPGEUtilities
{
    public enum eShowError { InvalidConfiguration, InvalidPhaseTable, FactorySetting, InterfaceMessage, InvalidHighPower, InvalidRestoreClearTable }
    
}
