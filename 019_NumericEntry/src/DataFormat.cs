// Radix of the value that NumEntry edits, kept in its byte DataFormat property (0 binary .. 3 octal, as 024's eDataFormat).
namespace NumericEntry
{
    public enum DataFormat
    {
        dBinary,
        dHexaDecimal,
        dFloat,
        dOctal
    }
}
