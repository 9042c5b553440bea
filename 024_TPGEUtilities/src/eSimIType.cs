/*
 * The codes start at 1, so the default value 0 names no member.
 */
namespace TPGEUtilities
{
    public enum eSimIType { TCASOnly = 1, TISB, Dual, ADSR, ModeC }
}
