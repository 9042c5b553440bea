namespace TPGEUtilities
{
    /// <summary>
    /// Pulse = 0 is the default.
    /// </summary>
    public enum eScopeModes{   Pulse,  Frequency1030,  Phase1030    }
}
