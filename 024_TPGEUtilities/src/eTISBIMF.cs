/*
 * ICAOAA is 0 and the default value; NonICAOAA is 1.
 */
namespace TPGEUtilities
{
    public enum eTISBIMF { ICAOAA, NonICAOAA }
}
