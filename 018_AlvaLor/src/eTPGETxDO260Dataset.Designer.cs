namespace AlvaLor {
    public enum eTPGETxDO260Dataset {
        Test,
        Enable,
        Generators,
        SpecialTest,
        ATCRBSPWidth,
        ATCRBSPPos,
        ATCRBSPOnOff,
        ModeSPWidth,
        ModeSPPos,
        ModeSPOnOff
    }
}
