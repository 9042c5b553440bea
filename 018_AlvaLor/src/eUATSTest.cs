// The UAT special tests by their place in the scenario's test mode list (TPGEUtility.UATTestMode: Normal, then the tests), as the front end takes them.
namespace AlvaLor.TTG7000
{
    public enum eUATSTest
    {
        Normal, OverlappingPulses, DME12UsecsSpacing, RetriggerMSOQCHAD, RetriggerMSOGround, PRF1090Pulse, InvalidMSOGround,
        InvalidMSOADSB, DopplerShiftTuning, ModulationFreq, DME30UsecsSpacing, DopplerModulationFreq, ReceiverSelectivity
    }
}
