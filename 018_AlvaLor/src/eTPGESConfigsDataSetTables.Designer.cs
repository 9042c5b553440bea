namespace AlvaLor {
    public enum eTPGESConfigsDataSetTables {
        RX11090,
        RX21090,
        RX31090,
        RX41090,
        UATRX1,
        UATRX2,
        RX11030,
        Configuration,
        RX11090Enable,
        RX21090Enable,
        RX31090Enable,
        RX41090Enable,
        UATRX1Enable,
        UATRX2Enable,
        RX11030Enable,
        RX11090Visible,
        RX21090Visible,
        RX31090Visible,
        RX41090Visible,
        UATRX1Visible,
        UATRX2Visible,
        RX11030Visible
    }
}
