// The table, column and generator names the TCAS generator setup (frmTMain.TTG7000SetupModes) reads the screens' data sets by (the TCAS main, MLat, UAT and versions screens' tables and columns), and its generators' ushort numbers.
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public static class frmTransponder
    {
        /// <summary>The TCAS main data set's tables: the generators' and the setup's (its transmission parameters).</summary>
        public static class eTableName
        {
            public const int GenATbl = (int)eTCASMainDataSetTables.SignalGeneratorA, GenBTbl = (int)eTCASMainDataSetTables.SignalGeneratorB,
                GenCTbl = (int)eTCASMainDataSetTables.SignalGeneratorC, GenDTbl = (int)eTCASMainDataSetTables.SignalGeneratorD,
                GenETbl = (int)eTCASMainDataSetTables.SignalGeneratorE, GenFTbl = (int)eTCASMainDataSetTables.SignalGeneratorF,
                TransmissionParams = (int)eTCASMainDataSetTables.TCASSetup;
        }

        /// <summary>A generator's columns, and the setup's (the trigger code is its phase noise, the power mode its scenario mode).</summary>
        public static class eCtrlName
        {
            public const int Frequency = (int)eTCASSignalGeneratorTableCols.Frequency, Modulated = (int)eTCASSignalGeneratorTableCols.Modulation,
                OutPath = (int)eTCASSignalGeneratorTableCols.Path, PeakPwr = (int)eTCASSignalGeneratorTableCols.Power,
                PhaseVal = (int)eTCASSignalGeneratorTableCols.Phase, RiseFall = (int)eTCASSignalGeneratorTableCols.RiseFall,
                ExtMod = (int)eTCASSignalGeneratorTableCols.ExtMod,
                Receiver = (int)eTCASSetupTableCols.ReceiverPath, TransmissionSuppressIn = (int)eTCASSetupTableCols.SuppressionOut,
                TriggerCode = (int)eTCASSetupTableCols.PhaseNoise, PulseWidth = (int)eTCASSetupTableCols.PulseWidth,
                PowerMode = (int)eTCASSetupTableCols.ScenarioMode;
        }

        /// <summary>Generator numbers the kernel takes (A 0 .. F 5).</summary>
        public enum eGenName { GenA, GenB, GenC, GenD, GenE, GenF }

        /// <summary>Table frequencies (MHz) times DecaHz are the frequencies sent, as SetSignalOnOff sends them.</summary>
        public enum eConstants { DecaHz = 10 }

        /// <summary>The OEM selection the TCAS setup takes for the Avidyne units, as the sister call compares it.</summary>
        public enum eOEMSelect { Rel2010 = eOEM.AvidyneIndex }
    }

    public static class frmMLAT
    {
        public static class eTableName
        {
            public const int GenMLATbl = (int)eMLATPosDataSetTables.SignalGeneratorB, MLATParamsTbl = (int)eMLATPosDataSetTables.PELRIZASetup;
        }

        public static class eCtrlName
        {
            public const int GenBFreq = (int)eMLATPosSignalGenTableCols.Frequency, PowerMode = (int)ePELRIZASetupTableCols.ScenarioMode;
        }
    }

    public static class frmUAT
    {
        public static class eTableName
        {
            public const int GenUATTbl = (int)eUATDataSetTables.SignalGeneratorB, UATParamsTbl = (int)eUATDataSetTables.UATSetup;
        }

        public static class eCtrlName
        {
            public const int GenBFreq = (int)eUATSignalGenTableCols.Frequency, PowerMode = (int)eUATSetupTableCols.ScenarioMode;
        }
    }

    /// <summary>The versions screen's setup row: its OEM selection, which the TCAS setup's OEM column (5) takes and gives back.</summary>
    public static class frmUserScenario
    {
        public static class eTableName { public const string RainConfigTbl = "Setup"; }

        public static class eCtrlName { public const string PowerMode = "OEMSelected"; }
    }

    public partial class frmTMain
    {
        // the generator setup names its generators by ushort, as SetSignalOnOff takes them
        private void SetSignalPath(ushort txnum, byte path) { SetSignalPath((byte)txnum, path); }
        private void SetSignalPower(ushort txnum, double value) { SetSignalPower((byte)txnum, value); }
        private void SetSignalRiseFall(ushort txnum, byte value) { SetSignalRiseFall((byte)txnum, value); }
    }

    public static class frmMain
    {
        /// <summary>The chamber receiver path (its index in RxPathCombiner), which chamber mode takes.</summary>
        public enum eSysReceiverPath { OMNI_A = 4 }

        /// <summary>Transmitter release numbers (TxReleaseNumber).</summary>
        public enum eTxLifenumber { release7 = 7 }
    }
}
