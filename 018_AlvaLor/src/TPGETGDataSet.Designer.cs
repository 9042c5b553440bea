namespace AlvaLor {
    public enum eTPGETGIPDataSet {
        Display,
        Enable
    }

    public enum eTPGETGIPDisplayTableCols {
        ProtocolType,
        TGIP,
        TGPort,
        TTGIP,
        TTGPort,
        Connect,
        Disconnect,
        Bind,
        CounterId,
        CounterLen,
        Param1Id,
        Param1Len,
        TGDSName,
        TGDSAttributes
    }

    public enum eTPGETGIPEnableTableCols {
        Connect,
        Disconnect
    }

    public enum eTPGETGModeISummaryRows {
        ADSBOnly,
        TCASOnly,
        Dual,
        Total
    }
}
