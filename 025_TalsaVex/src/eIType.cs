namespace TalsaVex
{
    /// <summary>
    /// Interrogation types whose names the DF16 replies screen compares with the type it is shown for.
    /// </summary>
    public enum eIType { Interrogation_Mode_S, Interrogation_Squitter }
}
