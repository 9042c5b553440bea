namespace TPGEUtilities
{
    /// <summary>
    /// Normal = 0 is the default.
    /// </summary>
    public enum eTTG7000Mode { Normal, Chamber }
}
