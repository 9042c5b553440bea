/*
 * Maps scope-mode sub-ID names to int values; a raw int becomes a member by a cast, and any int,
 * named or not, keeps its value through that cast.
 */
namespace TPGEMessage
{
    public enum eScopeModeMessageSubID : int
    {
        ScopeModeOnOff = 0,
        SamplingReportStartCh1 = 1,
        SamplingReportStartCh2 = 2,
        SamplingBulkReport = 3,
        VerticalSourceMux = 4,
        HorizontalScale = 5,
        TriggerEdge = 6,
        TriggerSource = 7,
        TriggerLevel = 8,
        TriggerMode = 9,
        NumberBlocks = 10,
        SetRxAutoAttenuation = 11,
        SetAntenna = 12,
        SetRcvrAttenuation = 13,
        /// <summary>
        /// Values 14 and 15 have no name here, so Enum.IsDefined returns false for them.
        /// </summary>
        EnableDisableSoliciteMode = 16,//0x00000010
        ClearScopeFiFos = 17,
        ExternalReTrigger = 18,
        WaitForTrigger = 19,
        SoliciteSweep = 20,
        AntennaSimulatorOnOff = 21,
        DSPReportFillPhaseCorrection = 32,//0x00000020
        DSPReportFillLogAmplifier = 33,
        DSPReportFillRxPath = 34,
        DSPReportFillCalInfo = 35,
        DSPUndefinedTask = 36,
        SetSignalFilter = 37,
        /// <summary>
        /// This hex block reuses 2 to 9, so CaptureTime equals SamplingReportStartCh2 and
        /// ASPVideoLog equals TriggerMode; C# rejects two such members as case labels in one
        /// switch.
        /// </summary>
        CaptureTime     =0X02,
        SweepMode       =0X03,
        FFTMode         =0X04,
        PRFDisplay      =0X05,
        SelectChannel   =0X06,
        Reset           =0X07,
        SelectFSXTal    =0X08,
        ASPVideoLog      =0x09
    }
}
