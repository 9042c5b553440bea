namespace TPGEUtilities
{
    /// <summary>
    /// Explicit values 0 and 1 keep cast or stored numbers fixed even if members are reordered.
    /// </summary>
    public enum eATELinesSource
    {
        /// <summary>
        /// Indicates a Direct Connection into the Chamber and Receiver ATE Lines
        /// </summary>
        Direct = 0,
        /// <summary>
        /// Indicates an ATE Interface Box is being used
        /// </summary>
        ATEInterfaceBox = 1,
    }
}
