namespace TPGEUtilities
{
    /// <summary>
    /// Normal = 0 is the default.
    /// </summary>
    public enum eTTG7000Mode { Normal, Chamber,
        // the front end's other modes
        eTTG7000ModeIFF
    }

    /// <summary>
    /// The SYSTEM commands of the remote command set, as the parser hands them on.
    /// </summary>
    public enum eParmeters : ushort
    {
        IDN, RESET_TTG, REBOOT_TTG, SHUTDOWN_TTG, FEATURES_TTG, TTG_STATUSBYTE, ESRQUERY, OPTQUERY, CLSESREXECERROR, SYSTEMERROR,
        TTG_NAME, TTG_PKEY, TTG_SETPKEY, TTG_VERSION, TTG_HW, TTG_SW, TTG_MADEIN, TTG_LASTCAL, TTG_PNUMBER, TTG_SETPN,
        TTG_SNUMBER, TTG_SETSN, TTG_GPIBADDR, TTG_ACCESS, TTG_SETPASSWORD, TTG_HDVI, TTG_FFSPEMUTYPE, TTG_SETSENDPOINT,
        RGSEMU_QUERY, SET_MS_ADDR_FORMAT, REQ_MS_ADDR_FORMAT, SUNRAYS
    }
}
