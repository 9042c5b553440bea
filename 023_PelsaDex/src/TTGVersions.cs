namespace PelsaDex
{
    /// <summary>
    /// The test set's versions as the front end keeps them: software, part and serial numbers from
    /// the settings files, the RGS2000 emulation version, and the firmware versions (FPGAs, DSPs,
    /// hardware) and DSP transitions the kernel reports. A value type, so the form's static copy
    /// takes each field as it is set.
    /// </summary>
    public struct TTGVersions
    {
        public string SW;
        public string SN;
        public string PN;
        public string HW;
        public string RGS2000;
        public string RxMod1FPGA;
        public string RxMod2FPGA;
        public string TxMod1FPGA;
        public string TxMod2FPGA;
        public string TxMod3FPGA;
        public string Switch;
        public string Chamber;
        public string Spare;
        public string RxFPGA;
        public string TxFPGA;
        public string RxDSP;
        public string TxDSP;
        public short DSPTransitions;
    }
}
