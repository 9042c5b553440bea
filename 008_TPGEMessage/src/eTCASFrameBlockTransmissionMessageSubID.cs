/*
 * Maps frame-block transmission sub-ID names to int values: 1 to 14 in order, then 147 to 149,
 * with no value used twice.
 */
namespace TPGEMessage
{
    public enum eTCASFrameBlockTransmissionMessageSubID : int
    {
        TransmitterBlockUpdateAttributes = 1,
        TransmitterBlockNMessages = 2,
        TransmitterBlockMsgUpdateField = 3,
        TransmitterBlockLoadBlock = 4,
        TransmitterBlockSaveBlock = 5,
        MLatBlockLoadBlock = 6,
        MLatBlockSaveBlock = 7,
        MLatBlockUpdateAttributes = 8,
        MLatBlockNMessages = 9,
        ATCRBSPulses = 10,
        ModeSPulses = 11,
        TransmitterBlockStart = 12, // 0x0000000C
        MLatBlockStart = 13, // 0x0000000D
        TransmitterBlockRunTime = 14, // 0x0000000E
        /// <summary>
        /// Values 15 to 146 have no name, so casting one of them gives a value that Enum.IsDefined
        /// rejects.
        /// </summary>
        TransmitterBlockAttributes = 147, // 0x00000093
        TransmitterBlockDefinition = 148, // 0x00000094
        TransmitterBlockControl = 149, // 0x00000095
    }
}
