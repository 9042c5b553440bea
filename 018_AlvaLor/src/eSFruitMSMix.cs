namespace AlvaLor
{
    /// <summary>
    /// Mode S reply formats of the synchronous fruit mix; AdjustRanges sets each one's rate range.
    /// </summary>
    public enum eSFruitMSMix
    {
        DF04,
        DF05,
        DF17,
        DF20,
        DF21
    }
}
