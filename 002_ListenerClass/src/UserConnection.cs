using System;
using System.IO;
using System.Net.Sockets;
using System.Net;

namespace ListenerClass
{
    /// <summary>
    /// Wraps one accepted TcpClient. Reading starts once the first LineReceived handler is attached,
    /// and each chunk of received bytes goes to LineReceived. A chunk is not split into lines.
    /// </summary>
    public class UserConnection
    {
        private LineReceive lineReceived;
        private bool reading;
        public event LineReceive LineReceived
        {
            add
            {
                lineReceived += value;
                if (reading)
                    return;
                reading = true;
                client.GetStream().BeginRead(readBuffer, 0, READ_BUFFER_SIZE,
                    new AsyncCallback(StreamReceiver), null);
            }
            remove { lineReceived -= value; }
        }
        private string strName;

        private int _portNumber;
        private string _ipAddress;
        private const int READ_BUFFER_SIZE = 9000;
        /// <summary>
        /// Its length must stay at least READ_BUFFER_SIZE, because BeginRead is asked to fill that
        /// many bytes.
        /// </summary>
        private byte[] readBuffer = new byte[9000];
        /// <summary>
        /// Sends and receives use separate locks, so a write can run while a read callback is in
        /// progress.
        /// </summary>
        private object sendSync = new Object();
        private object receiveSync = new Object();
        public TcpClient client;

        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        //Constructor
        public UserConnection(TcpClient client)
        {
            this.client = client;

            // The remote address and port are captured once here. They keep their values after the
            // socket closes.
            IPEndPoint currentEp = (IPEndPoint)client.Client.RemoteEndPoint;
            _ipAddress = currentEp.Address.ToString();
            _portNumber = currentEp.Port;
        }

        //Send Data Text
        public void SendData(string Data)
        {
            lock (sendSync)
            {
                StreamWriter SW = new StreamWriter(client.GetStream());
                // Each text message is terminated with CR LF.
                SW.Write(Data+'\r'+'\n');
                SW.Flush();
            }
        }

        //Send Data Binary
        public void SendDataByte(byte[] bufferWrite)
        {
            // Send the entire buffer.
            lock (sendSync)
            {
                try
                {
                    NetworkStream clientStream = client.GetStream();
                    clientStream.Write(bufferWrite, 0, bufferWrite.Length);
                    clientStream.Flush();
                }
                catch (IOException sckEx)
                {
                    // NetworkStream wraps the socket's error in an IOException.
                }
                catch (InvalidOperationException)
                {
                    // GetStream refuses a socket that is no longer connected.
                }
            }
        }

        //Receive Binary Data
        private void StreamReceiver(IAsyncResult ar)
        {
            int BytesRead = -1;
            lock (receiveSync)
            {
                try
                {
                    // Zero bytes read means the peer closed the connection. The handler is still
                    // called with a count of 0 before the read loop stops.
                    BytesRead = client.GetStream().EndRead(ar);
                    // Copying the delegate first means a handler that unsubscribes at the same
                    // moment cannot null it between the check and the call.
                    LineReceive handler = lineReceived;
                    if (handler != null)
                        handler(this, readBuffer, BytesRead);

                    if (BytesRead == 0)
                    {
                        client.Close();
                        return;
                    }

                    // Each callback queues the next read, which keeps one read outstanding per
                    // connection.
                    client.GetStream().BeginRead(readBuffer, 0, READ_BUFFER_SIZE,
                        new AsyncCallback(StreamReceiver), null);
                }
                catch (Exception) when (BytesRead < 0)
                {
                    // The read itself failed (a reset, or a socket that a failed send has left
                    // unconnected): the connection ends as a close does, the handler told 0.
                    LineReceive handler = lineReceived;
                    if (handler != null)
                        handler(this, readBuffer, 0);
                    client.Close();
                }
                catch (Exception e)
                {
                    client.Close();
                }
            }
        }


    }
}
