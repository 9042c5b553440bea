namespace TPGEUtilities
{
    /// <summary>
    /// Time = 0 is the default for an unset value.
    /// </summary>
    public enum eScenarioWaypointsBy
    {
        Time, LatitudeLongitude, ForcedTrajectory,
        // the front end's other references
        Ownship, Elapsed
    }
}
