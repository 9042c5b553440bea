// Enumerations the front end (023 PelsaDex) names in TPGEUtilities: generator names, table and column positions, modes.
namespace TPGEUtilities
{
    /// <summary>
    /// Generator names with their spaces removed, as the screens match configured generator names by
    /// Enum.GetName: the signal generators and the receivers' transmitters.
    /// </summary>
    public enum eTxChannels
    {
        SigGenA, SigGenB, SigGenC, SigGenD, SigGenE, SigGenF,
        SIG_GENA_CHAN, SIG_GENB_CHAN, SIG_GENC_CHAN, SIG_GEND_CHAN, SIG_GENE_CHAN, SIG_GENF_CHAN,
        TxPELRIZA1, TxTCAS1, TxTCAS2, UATRX1, UATRX2, MULTIRX1
    }

    /// <summary>
    /// Generator side by generator number (Gen A 0 .. Gen F 5).
    /// </summary>
    public enum eSelect
    {
        Side_A, Side_B, Side_C, Side_D, Side_E, Side_F
    }

    /// <summary>
    /// Position elements of a UAT payload that a waypoint updates.
    /// </summary>
    public enum eUATPLElements
    {
        LATITUDE, LONGITUDE, ALTITUDE
    }

    /// <summary>
    /// Tables of the transponder transmitter's data set: the masks are its twelfth (Display 0 .. Masks 11).
    /// </summary>
    public enum DataTableName
    {
        MaskMessage = 11
    }

    /// <summary>
    /// Columns of a dynamic intruder's record that hold its position.
    /// </summary>
    public enum sINPU
    {
        Altitude = 8, Latitude = 40, Longitude = 41
    }

    /// <summary>
    /// Scenario tables of intruder records: static intruders 2, dynamic (ATCRBS moving) intruders 3.
    /// </summary>
    public enum eTable
    {
        ATCRBS = 3
    }

    /// <summary>
    /// System setting fields of the remote commands after the TCAS ones (TCASOEM 0 .. XPDRSetup 4).
    /// </summary>
    public enum eTTGCommandFields
    {
        Transponder = 5, PowerMode
    }

    /// <summary>
    /// SDX Mode S subset: the Mode S interrogation (its P6 with sync phase reversal), type 6 of the interrogation types.
    /// </summary>
    public enum eSUBSET
    {
        MODES_SPR = 6
    }

    /// <summary>
    /// Transmission off: the DSP back in its base mode, eTransmitterModeOperation.TCAS (0).
    /// </summary>
    public enum eTxMode
    {
        TransmitOff
    }

    /// <summary>
    /// DO-260 special tests of the special test list: None 0, the pulse delay test 3.
    /// </summary>
    public enum eSTSpecialTest
    {
        None = 0, PulseDelay = 3
    }

    /// <summary>
    /// Scope display mode: editing a scenario, or playing it ad hoc.
    /// </summary>
    public enum eDisplayMode
    {
        EDIT, ADHOC_PLAY
    }
}
