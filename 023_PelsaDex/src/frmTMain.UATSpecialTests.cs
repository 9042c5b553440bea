// The UAT (DO-282) special tests' scenario files, loaded by the scenario when the test is picked: one file a test, named after it, beside the DO-260 and XPDR tests.
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Application.StartupPath is joined to a fixed subfolder with backslash separators. The
        /// trailing separator lets each file name below be appended directly, so the first path
        /// ends in "UAT Tests\UATDO282_STOverlapping.xml".
        /// </summary>
        private static readonly string UATSpecialTestsPath = Application.StartupPath + "\\Scripts\\UAT Tests\\";
        /// <summary>
        /// Static fields are initialised in the order they are written, so the folder field must
        /// stay above these in this file. Placed after them, it would still be null, and each path
        /// would hold only the bare file name, because appending to null yields the other operand.
        /// </summary>
        private static readonly string UATDO282_STOverlapping = UATSpecialTestsPath + "UATDO282_STOverlapping.xml";
        private static readonly string UATDO282_STDME12usecs = UATSpecialTestsPath + "UATDO282_STDME12usecs.xml";
        private static readonly string UATDO282_STRetriggerLongADSB = UATSpecialTestsPath + "UATDO282_STRetriggerLongADSB.xml";
        private static readonly string UATDO282_STRetriggerGroundLink = UATSpecialTestsPath + "UATDO282_STRetriggerGroundLink.xml";
        private static readonly string UATDO282_ST1090PulseInterference = UATSpecialTestsPath + "UATDO282_ST1090PulseInterference.xml";
        private static readonly string UATDO282_STGroundLinkInvalidMSO = UATSpecialTestsPath + "UATDO282_STGroundLinkInvalidMSO.xml";
        private static readonly string UATDO282_STADSBInvalidMSO = UATSpecialTestsPath + "UATDO282_STADSBInvalidMSO.xml";
        private static readonly string UATDO282_STDopplerTest = UATSpecialTestsPath + "UATDO282_STDopplerTest.xml";
        private static readonly string UATDO282_STModulationFreq = UATSpecialTestsPath + "UATDO282_STModulationFreq.xml";
        private static readonly string UATDO282_STDME30usecs = UATSpecialTestsPath + "UATDO282_STDME30usecs.xml";
        private static readonly string UATDO282_STDopplerModulationFreq = UATSpecialTestsPath + "UATDO282_STDopplerModulationFreq.xml";
        private static readonly string UATDO282_STReceiverSelectivity = UATSpecialTestsPath + "UATDO282_STReceiverSelectivity.xml";
    }
}
