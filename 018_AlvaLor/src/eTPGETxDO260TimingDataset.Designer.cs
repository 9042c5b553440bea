namespace AlvaLor {
    public enum eTPGETxDO260TimingDataset {
        Timing,
        Enable,
        Visible
    }
}
