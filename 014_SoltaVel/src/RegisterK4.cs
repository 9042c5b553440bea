namespace SoltaVel
{
    /// <summary>
    /// Register K4 of the kernel's downlink buffer frames: the RF transponder mode of a logged reply.
    /// </summary>
    public class RegisterK4
    {
        public enum RFTransponderMode { ModeC, ModeS }
    }
}
