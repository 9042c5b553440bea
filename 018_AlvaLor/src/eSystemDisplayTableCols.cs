/*
 * Gives 19 names the values 0 to 18. PKey1 to PKey4 run from 3 to 6 and Pkey5 is 7, but PKey6 is
 * 10, after UpdateKey and GPIBReset. RGS2000Version is 17 here and 1 in eSystemVisibleTableCols.
 */
namespace AlvaLor
{
    public enum eSystemDisplayTableCols
    {
        GPIBAddress = 0,
        ScopePort1 = 1,
        ScopePort2 = 2,
        PKey1 = 3,
        PKey2 = 4,
        PKey3 = 5,
        PKey4 = 6,
        Pkey5 = 7,
        UpdateKey = 8,
        GPIBReset = 9,
        PKey6 = 10,
        Align = 11,
        DisplaySetting = 12,
        SN = 13,
        PartNumber = 14,
        HardwareVersion = 15,
        SoftwareVersion = 16,
        RGS2000Version = 17,
        MSAddressFormat = 18
    }
}
