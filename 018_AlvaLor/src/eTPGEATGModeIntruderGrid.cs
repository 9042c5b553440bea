namespace AlvaLor
{
    /// <summary>
    /// Grid column order for the intruder grid, 0 to 15.
    /// </summary>
    public enum eTPGEATGModeIntruderGrid
    {
        IntruderID = 0,
        IType = 1,
        IState = 2,
        IMSAddress = 3,
        IModeACode = 4,
        IIdent = 5,
        IVS = 6,
        IAltitude = 7,
        ILatitude = 8,
        ILongitude = 9,
        IHeading = 10,
        IEWVelocity = 11,
        INSVelocity = 12,
        IVerticalRate = 13,
        ITime = 14,
        ITCASOper = 15,
        // the front end's names for the same columns; the own aircraft's Mode S address is its update key
        MS_Address = IMSAddress, OwnAircraft = IMSAddress, AircraftType = IType, VS = IVS, Altitude = IAltitude,
        Latitude = ILatitude, Longitude = ILongitude, Heading = IHeading,
        // the own row's columns as the front end fills and updates them (its address, state, "N/A" Mode A and ident,
        // "Airborne", and from its latitude on its position, heading and velocities)
        Mode_S_SourceAddress = IMSAddress, SSR_Addr = IMSAddress, Mode_S_SourceActive = IState, MonitorMode = IModeACode,
        UATTargetAddress = IIdent, WeightClass = IVS, ADSBEntry = ILatitude, Horizontal = IEWVelocity, Vertical = INSVelocity
    }
}
