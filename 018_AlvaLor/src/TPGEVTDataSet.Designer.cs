namespace AlvaLor {
    public enum eTPGEVTDisplayTableCols {
        VideoTemplate,
        Add,
        Remove,
        PWidth,
        PPosition,
        Period,
        PWidthMin,
        PWidthMax,
        PPositionMin,
        PPositionMax
    }

    public enum eTPGEVTEnableTableCols {
        Remove,
        PWidth,
        PPosition,
        VAmplitude
    }

    public enum eTPGEVTPulseGridCols {
        Pulse,
        Position,
        Width
    }

    public enum eTPGEVTPulsesTableCols {
        Pulse,
        Width,
        Position
    }

    public enum eTPGEVideoTemplateDataSet {
        Display,
        Pulses,
        Enable
    }
}
