namespace AlvaLor {
    public enum eTPGEVersionsDataSetTables {
        Enable,
        Setup,
        Visible
    }

    public enum eTPGEVersionsEnableTableCols {
        ValidKey,
        Transponder,
        XPDRModeTx,
        TCASScenarioStart,
        TCASTx,
        TCAS,
        Support,
        GroundStation,
        Multilateration,
        UAT,
        TrueMLat,
        DME,
        MultiScenario
    }

    public enum eTPGEVersionsGridCols {
        Name,
        Version
    }

    public enum eTPGEVersionsGridRows {
        PN,
        TOUCH,
        KERNEL,
        DSPRX,
        IORX,
        DSPTX,
        IOTX,
        MOD1RX,
        MOD2RX,
        MOD1TX,
        MOD2TX,
        MOD3TX,
        SWITCH,
        CHAMBER
    }

    public enum eTPGEVersionsSetupTableCols {
        OEMSelected
    }

    public enum eTPGEVersionsVisibleTableCols {
        Multilateration,
        GroundStation,
        UAT,
        TrueMLat,
        DME,
        TCAS,
        MultiScenario,
        OEM,
        Transponder
    }
}
