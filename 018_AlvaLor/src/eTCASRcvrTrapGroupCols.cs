/*
 * GroupID is 0, GroupName is 1 and IsFFS is 2.
 */
namespace AlvaLor
{
    public enum eTCASRcvrTrapGroupCols
    {
        GroupID = 0,
        GroupName = 1,
        IsFFS = 2
    }
}
