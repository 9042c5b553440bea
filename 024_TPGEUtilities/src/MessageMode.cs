// The MLat block screen's message modes and types, as its grid's Mode and parent type columns hold them
namespace TPGEUtilities
{
    public enum MessageMode
    {
        ModeS, ModeA, ModeAC, ModeC
    }

    public enum MessageType
    {
        Normal, SPI, Pulse
    }
}
