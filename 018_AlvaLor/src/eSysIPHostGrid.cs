/*
 * Nine names with the explicit values 0 to 8, running from Index to NetID.
 */
namespace AlvaLor
{
    public enum eSysIPHostGrid
    {
        Index = 0,
        Name = 1,
        IPAddress = 2,
        IPAuto = 3,
        Subnet = 4,
        Gateway = 5,
        Port = 6,
        ValidIPAuto = 7,
        NetID = 8
    }
}
