/*
 * Tests GPIBESR: each write to EventStatusRegister recomputes StatusByteRegister and raises
 * Event_Status_Byte with the new value. Event bits combine independently: 0x31 is 0x20 | 0x10 |
 * 0x01, which maps to 0x01 | 0x02 | 0x20 = 0x23. 0xCE sets none of the three mapped bits, so it
 * gives 0.
 */
using System.Collections.Generic;
using GPIB_488P2_Status_Reporting;
using Xunit;

namespace Tests
{
    public class GPIB_488P2_Status_ReportingTests
    {
        [Theory]
        [InlineData(0x01, 0x20)]
        [InlineData(0x10, 0x02)]
        [InlineData(0x20, 0x01)]
        [InlineData(0x31, 0x23)]
        [InlineData(0xCE, 0x00)]
        public void EventStatusBitsMapIntoTheStatusByteAndAreRaised(int eventStatus, int statusByte)
        {
            GPIBESR esr = new GPIBESR();
            List<byte> raised = new List<byte>();
            esr.Event_Status_Byte += b => raised.Add(b);

            esr.EventStatusRegister = (byte)eventStatus;

            Assert.Equal((byte)statusByte, esr.StatusByteRegister);
            // The event fires exactly once per write, even when the status byte comes out 0, as in
            // the 0xCE case.
            Assert.Equal(new List<byte> { (byte)statusByte }, raised);
        }

        [Fact]
        public void QueueNotEmptyShowsAtOnceAndClearsAgain()
        {
            GPIBESR esr = new GPIBESR();
            esr.EventStatusRegister = 0x01;
            // QueueNotEmpty adds 0x10 to the 0x20 from event bit 0x01, giving 0x30 without another
            // write to the event register.
            esr.QueueNotEmpty = true;
            Assert.Equal(0x30, esr.StatusByteRegister);

            // Writing 0 to the service request enable register leaves the status byte at 0x30.
            esr.ServiceRequestEnableRegister = 0;
            Assert.Equal(0x30, esr.StatusByteRegister);

            // Both sources have to be cleared before the byte returns to 0.
            esr.QueueNotEmpty = false;
            esr.EventStatusRegister = 0;
            Assert.Equal(0x00, esr.StatusByteRegister);
        }
    }
}
