/*
 * Seven trigger sources numbered 0 to 6; LogVideo is 0 and the default value.
 */
namespace TPGEUtilities
{
    public enum eScopeTriggerSources
    {
        LogVideo, ATEModeS, ATEModeA, ATEModeC, TXModulation, ATEModeSNoFilter, XPDRSlot
    }
}
