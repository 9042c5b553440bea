/*
 * Maps transmitter-settings sub-ID names to int values: the decimal members rise with gaps from 0
 * to 178, and a final hex set reuses 0 to 15, so several values carry two names.
 */
namespace TPGEMessage
{
    public enum eTransmitterSettingsMessageSubID : int
    {
        TxFrequency = 0,
        TxCWPulse = 1,
        TxPath = 2,
        TxPower = 3,
        TxPhase = 4,
        ExternalModulation = 5,
        TxRiseFall = 6,
        SetAtt25dBResolution = 7,
        PhaseBiasTable = 8,
        PhaseBiasOnOff = 9,
        PhaseNoiseOnOff = 10,
        PowerMode = 11,
        CalibrationTests = 12,
        SetAntennaPowerSwitch = 13,
        RestoreClearAttCorrectionTables = 14,
        TxFrequencyAllGens = 15,
        ResponseFileControl = 16,
        ResponseFileReset = 17,
        ResponseFileLoad = 18,
        ResponseFileMaskPattern = 19,
        /// <summary>
        /// 20 to 23 are unnamed; TxSynthCal and TxLevel are 24 and 25, and the next run resumes at
        /// 32.
        /// </summary>
        TxSynthCal = 24,
        TxLevel = 25,
        /// <summary>
        /// From here the trailing hex comments restate each decimal value, with 32 being 0x20.
        /// </summary>
        TxCalibrationReset = 32, // 0x00000020
        TxCalibrationInitialization = 33, // 0x00000021
        TxCalibrationAttenuationLevel0 = 34, // 0x00000022
        IQCorrection = 35, // 0x00000023
        GetFrameCounts = 36, // 0x00000024
        ResetFrameCounts = 37, // 0x00000025
        GetATCRBSReply = 38, // 0x00000026
        FlashCalibrationTables = 39, // 0x00000027
        GetReplyDelay = 40, // 0x00000028
        DSPPrepareSwitchesForChannelCal = 41, // 0x00000029
        DSPCWPulse = 42, // 0x0000002A
        DSPLowLevel = 43, // 0x0000002B
        DSPRFSourceSwitch = 44, // 0x0000002C
        DSPTXBoardPowerMode = 45, // 0x0000002D
        RiseFallMode = 46, // 0x0000002E
        VideoTemplateDataBlock = 47, // 0x0000002F
        DSPSetIQForFindingOffsets = 48, // 0x00000030
        DSPSetIQAllOffsetsTx = 49, // 0x00000031
        DSPEraseEEPROMOEMSection = 50, // 0x00000032
        DSPWriteEEPROMPage = 51, // 0x00000033
        DSPReadEEPROMPage = 52, // 0x00000034
        SetUATTxFeatures = 53, // 0x00000035
        /// <summary>
        /// 54 to 59 are skipped; 60 to 70 follow in order.
        /// </summary>
        TCASFactorySetup = 60, // 0x0000003C
        XPDRFactorySetup = 61, // 0x0000003D
        TxOnOff = 62, // 0x0000003E
        TCASInitGens = 63, // 0x0000003F
        SetModulationFreq = 64, // 0x00000040
        SetDopplerFreq = 65, // 0x00000041
        SceTypeFactorySetup = 66,// 0x00000042
        XPDRInitGens = 67, // 0x00000043
        GetPhaseNoise = 68, // 0x00000044
        GetXPDRPeriodicGetRateData = 69, // 0x00000045
        RotateIQtable = 70, // 0x00000046
        /// <summary>
        /// 71 to 132 are unnamed; after that, 133 to 135 and 150 to 168 each run without gaps.
        /// </summary>
        SetUATDMEFruitPower = 133, // 0x00000085
        SetUAT1090PulseInterference = 134, // 0x00000086
        /// <summary>
        /// SetTranmitterEnable is 135 and TransmitterEnable is 153, so the two names are separate
        /// values.
        /// </summary>
        SetTranmitterEnable = 135, // 0x00000087
        /// <summary>
        /// ADSBRangeOffset through ActivateFlashRangeOffset are 139 to 143; 136 to 138 and 144 to
        /// 149 are unnamed.
        /// </summary>
        ADSBRangeOffset = 139, // 0x0000008B
        ModeSRangeOffset = 140, // 0x0000008C
        ModeCRangeOffset = 141, // 0x0000008D
        FlashRangeOffset = 142, // 0x0000008E
        ActivateFlashRangeOffset = 143, // 0x0000008F
        TransmitterBitMapBlockDefinition = 150, // 0x00000096
        XPDRInterrogationTableOffsetReset = 151,
        DSPTXSetOEMFromRXDSP = 152, // 0x00000098
        TransmitterEnable = 153, // 0x00000099
        TransmitterMode = 154, // 0x0000009A
        TransmitterBitMapBlockResetSize = 155, // 0x0000009B
        BitMapPowerSequence = 156, // 0x0000009C
        PowerRange = 157, // 0x0000009D
        SuppressionOut = 158, // 0x0000009E
        PulseWidth = 159, // 0x0000009F
        SetSquittersSpacing = 160, // 0x000000A0
        DSPTXSetDMEParms = 161, // 0x000000A1
        SetXPDRInterferencePulse = 162, // 0x000000A2
        SetXPDRMode = 163, // 0x000000A3
        SetXPDRBurstDefinition = 164, // 0x000000A4
        SetXPDRBurstOnOff = 165, // 0x000000A5
        SetInterferenceControl = 166, // 0x000000A6
        SetInterrogationCWOnOff = 167, // 0x000000A7
        XPDRScopeTrigger = 168, // 0x000000A8
        /// <summary>
        /// 176 to 178 close the decimal members; 169 to 175 have no name.
        /// </summary>
        SetFactoryCalibrationParameters = 176, // 0x000000B0
        RGSTxFrequency = 177, // 0x000000B1
        TPU67FactoryCalibration = 178, // 0x000000B2
        /// <summary>
        /// Every value from 0x00 to 0x0F here is also a decimal member above; for example,
        /// UATDuty40 and TxFrequency are both 0, and SetRFInt and PowerMode are both 11, so
        /// Enum.GetName on such a value may return either.
        /// </summary>
        UATDuty40       =0X00,
        UATDuty30       =0X01,
        UATDuty20       =0X02,
        UATDutyM05      =0X03,
        SetXPDRTestParams=0X04,
        SetXPDRTestPower=0X05,
        SetXPDRTargetInfo=0X06,
        GetXPDRTargetInfo=0X07,
        SetRFIntParams  =0X08,
        SetRFIntPulsePower=0X09,
        GetRFIntPower   =0X0A,
        SetRFInt        =0X0B,

        /// <summary>
        /// NCO through UATPreStatus reuse 12 to 15, matching CalibrationTests,
        /// SetAntennaPowerSwitch, RestoreClearAttCorrectionTables and TxFrequencyAllGens.
        /// </summary>
        NCO             =0X0C,
        DUC             =0X0D,
        DACRange        =0X0E,
        UATPreStatus    =0X0F
    }
}
