namespace RGS2000
{
    /// <summary>Mode S downlink formats of the replies the kernel logs, by their DF number.</summary>
    public enum SSRModeS { DF0 = 0, DF16 = 16, DF20 = 20 }
}
