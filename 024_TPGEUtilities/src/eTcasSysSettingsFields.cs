namespace TPGEUtilities
{
    public enum eTcasSysSettingsFields
    {
        /// <summary>
        /// The kernel's 53 positional members run from ReceiverPath = 0 to SetPhMeasurement = 52. Inserting in
        /// the middle renumbers every later setting, so add new ones at the end.
        /// </summary>
        ReceiverPath, AntennaDecode, GenFrequency, GenMode, GenRiseFall, GenPower, GenPath, GenPhase,
        GenOnOff, OEMSelect, FactorySetup, PowerMode, PulseWidth,
        PhaseNoise, AllGensFrequency, XPDRFactorySetup, OEMRestore, SceTypeFactorySetup, AntennaPowerSwitch,
        SetAttenuationdot25dB, SetTranmistterEnable, SetTransmissionMode, RGSOEMSelect, TPU67FactoryCalibration,
        SuppressionOut, RotateIQTable, ScopeModeOnOff, TransmitterMode, ExternalModulation, DMETestSettings, SetRadialAceleration,
        SetDistance, SetRadialVelocity, ResetScenario, XPDRInterrogationTableOffsetReset, SetXPDRInterferencePulse,
        SetXPDRMode, SetInterrogationCWOnOff, SetInterferenceControl, SetXPDRBurstDefinition, SetXPDRBurstOnOff,
        XPDRTransmitterEnable, TransmitterBitMapBlockDefinition, AntennaSimulatorOnOff,
        TriggerSource, SetSignalFilter, SetAntenna, TriggerLevel, TriggerEdge, TriggerLevelAA, SetRxAutoAttenuation, VerticalSourceMux, SetPhMeasurement,
        // the front end's names for the settings it queues to the kernel
        XMT_ENABLE, XMT_FREQ, XMT_QUARTER_RES, RX_PATH, PULSE_WIDTH, PHASE_NOISE, DBG_RX_PATH,
        SetTxFrequencyTxDSP, EnableTxTransmission, TransmitterSettings_TxCWPulse,
        TransmitterSettings_SetAtt25dBResolution, Debugging_PowerRangePath, TransmitterSettings_TxPower,
        TXnPath, txAtt25dB, A25D, PWR, UAT_PCP, PHS, RFM
    };

    /// <summary>
    /// OEM selections 0 to 15, in the order of TPGEUtility.TOEMSelectsName.
    /// </summary>
    public enum eOEM
    {
        HoneywellDirectional, HoneywellOmni, CollinsPhaseDirectional, CollinsPhaseOmni, ACSSDirectional, ACSSOmni,
        CollinsMagnitudeDirectional, CollinsMagnitudeOmni, Garmin, PELRIZA, AvidyneADSB, AvidyneTAS,
        HoneywellTXDDirectional, HoneywellTXDOmni, TPU67, ATGTest,
        // the transmitter screen's names: codes 3, 4, 7 and 8 show the word fields in hex
        Code3 = CollinsPhaseOmni, Code4 = ACSSDirectional, Code7 = CollinsMagnitudeOmni, Code8 = Garmin,
        Federal = Code3, FormerAllied = Code4, TelneNo = Code7, Vendor = Code8, Allied = HoneywellDirectional, RALVOZO = PELRIZA,
        // the front end's names: the Avidyne key's two OEMs, and OEMs the list does not hold (one past it)
        AvidyneIndex = AvidyneADSB, ColibriIndex = AvidyneTAS, RosemountIndex = ATGTest + 1, ceLRU = RosemountIndex, TELSAVEX = RosemountIndex
    }
}
