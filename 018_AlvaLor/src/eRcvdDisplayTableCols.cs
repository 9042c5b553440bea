namespace AlvaLor
{
    /// <summary>
    /// Columns of the receiver screen's Display table. The front end writes the idle texts of
    /// Clear (0), Export (2), Import (3), Refresh (5) and Truncate (11) by these indexes; the
    /// other keys and switches of the screen take the columns between them.
    /// </summary>
    public enum eRcvdDisplayTableCols
    {
        Clear = 0,
        Logging = 1,
        Export = 2,
        Import = 3,
        Quantity = 4,
        Refresh = 5,
        Time = 6,
        Mode = 7,
        Response = 8,
        Display = 9,
        UTCTime = 10,
        Truncate = 11,
        UTCSource = 12
    }
}
