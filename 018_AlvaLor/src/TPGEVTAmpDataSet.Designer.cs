namespace AlvaLor {
    public enum eTPGEVTAmpDataBitTableCols {
        DataBit,
        Amplitude
    }

    public enum eTPGEVTAmpDisplayTableCols {
        SelectAll,
        Amplitude
    }

    public enum eTPGEVTAmplitudeDataSet {
        Display,
        DataBit
    }
}
