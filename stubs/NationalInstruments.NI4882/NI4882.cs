// Stand-in for the NI-488.2 GPIB board API (NationalInstruments.NI4882): no GPIB interface here, so a Board cannot be opened.
using System;

namespace NationalInstruments.NI4882
{
    /// <summary>Bus status bits, laid out as the ibsta word that the kernel's own constants test.</summary>
    [Flags]
    public enum GpibStatusFlags
    {
        DeviceClear = 0x0001,
        DeviceTrigger = 0x0002,
        Listener = 0x0004,
        Talker = 0x0008,
        IOComplete = 0x0100,
        End = 0x2000,
    }

    public enum TimeoutValue { T10ms, T1s }

    public enum DataTerminationMode { EodThenEoiOnSendOfLastByte }

    public class GpibException : Exception
    {
        public GpibException(string message) : base(message) { }
    }

    public class NotifyData
    {
        public GpibStatusFlags Status { get; set; }
        public int Count { get; set; }
        GpibStatusFlags reenableMask;
        public void SetReenableMask(GpibStatusFlags mask) { reenableMask = mask; }
    }

    public delegate void NotifyCallback(object sender, NotifyData notifyData);

    /// <summary>A GPIB device on the bus; the kernel only holds a reference to one.</summary>
    public class Device
    {
    }

    /// <summary>
    /// A GPIB interface board. None is installed on this machine, so opening one fails with
    /// GpibException as a missing board does; every bus operation fails the same way.
    /// </summary>
    public class Board
    {
        public Board(int boardNumber) { throw NoBoard(boardNumber); }

        public TimeoutValue IOTimeout { get; set; }
        public bool SetEndOnEndOfString { get; set; }
        public bool SetEndOnWrite { get; set; }
        public byte EndOfStringCharacter { get; set; }
        public bool IsSystemController { get; set; }
        public int PrimaryAddress { get; set; }
        public byte SerialPollResponseByte { get; set; }
        public bool TerminateReadOnEndOfString { get; set; }
        public bool SynchronizeCallbacks { get; set; }
        public GpibStatusFlags LastStatus { get; private set; }
        public int LastCount { get; private set; }

        static GpibException NoBoard(int boardNumber) { return new GpibException("GPIB board " + boardNumber + " not found"); }

        public void Reset() { throw NoBoard(0); }
        public GpibStatusFlags Wait(GpibStatusFlags mask) { throw NoBoard(0); }
        public void Notify(GpibStatusFlags mask, NotifyCallback callback, object userData) { throw NoBoard(0); }
        public void Write(string data) { throw NoBoard(0); }
        public void Write(byte[] data) { throw NoBoard(0); }
        public void Write(byte[] data, DataTerminationMode mode) { throw NoBoard(0); }
        public void WriteFromFile(string fileName) { throw NoBoard(0); }
        public byte[] ReadByteArray(int count) { throw NoBoard(0); }
        public IAsyncResult BeginRead(int count, AsyncCallback callback, object state) { throw NoBoard(0); }
        public string EndReadString(IAsyncResult result) { throw NoBoard(0); }
        public byte[] EndReadByteArray(IAsyncResult result) { throw NoBoard(0); }
        public IAsyncResult BeginWrite(byte[] data, AsyncCallback callback, object state) { throw NoBoard(0); }
        public void EndWrite(IAsyncResult result) { throw NoBoard(0); }
    }
}
