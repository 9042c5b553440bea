namespace AlvaLor {
    public enum eTPGESWUpdateDataset {
        Display,
        Enable
    }
}
