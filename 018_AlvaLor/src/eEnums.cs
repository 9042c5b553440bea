/*
 * Declares integer enumerations of scenario schema tables and columns; with no explicit values,
 * each member equals its zero-based position.
 */
namespace AlvaLor
{
    public enum eSceSchemaDataSetTables 
    {
        Display,
        Enable,
        Values,
        Visible
    }

    public enum eSceSchemaDisplayTableCols 
    {
        Altitude,
        Bearing,
        Range,
        Velocity,
        Track,
        Mode,
        VerticalSpeed,
        DO260,
        Squitter,
        Ground,
        SquitterPower,
        SquitterAntenna,
        Payload,
        MSO,
        Offset,
        UATPower,
        AGState,
        Latitude,
        Longitude,
        AltitudeUAT
    }

    /// <summary>
    /// Repeats eSceSchemaDisplayTableCols member for member in the same order, so equal names have
    /// equal values, from Altitude at 0 to AltitudeUAT at 19.
    /// </summary>
    public enum eSceSchemaEnableTableCols 
    {
        Altitude,
        Bearing,
        Range,
        Velocity,
        Track,
        Mode,
        VerticalSpeed,
        DO260,
        Squitter,
        Ground,
        SquitterPower,
        SquitterAntenna,
        Payload,
        MSO,
        Offset,
        UATPower,
        AGState,
        Latitude,
        Longitude,
        AltitudeUAT
    }

    /// <summary>
    /// Holds seven of those names in a new order, so Payload is 0 here but 12 in the display and
    /// enable enums.
    /// </summary>
    public enum eSceSchemaVisibleTableCols 
    {
        Payload,
        UATPower,
        AGState,
        Bearing,
        Range,
        Squitter,
        AltitudeUAT
    }
}
