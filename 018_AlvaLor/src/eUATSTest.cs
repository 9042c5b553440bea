// The UAT special tests by their place in the scenario's special test list, in the order the front end takes them.
namespace AlvaLor.TTG7000
{
    public enum eUATSTest
    {
        OverlappingPulses, DME12UsecsSpacing, RetriggerMSOQCHAD, RetriggerMSOGround, PRF1090Pulse, InvalidMSOGround,
        InvalidMSOADSB, DopplerShiftTuning, ModulationFreq, DME30UsecsSpacing, DopplerModulationFreq, ReceiverSelectivity
    }
}
