/*
 * A single name, Enable, with the explicit value 0.
 */
namespace AlvaLor
{
    public enum eTCASTxFieldsDataSetTables
    {
        Enable = 0
    }
}
