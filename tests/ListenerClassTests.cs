/*
 * Exercises a TCP listener host and its per-connection UserConnection objects over loopback. The
 * constructor finds a free port, starts the host, and has each new connection reported through
 * HandleUpdateStatus stored in a shared field and signalled on an event. Connect dials the host
 * and waits for that signal, so each test holds both the client socket and its server-side
 * connection. The tests then check line events, replies, joins, the user list and closing. Dispose
 * stops the host and waits up to five seconds for its listener thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ListenerClass;
using Xunit;

namespace Tests
{
    public class ListenerClassTests : IDisposable
    {
        readonly TPGETCPListener host = new TPGETCPListener { LIPAddress = "127.0.0.1" };
        readonly AutoResetEvent connected = new AutoResetEvent(false);
        UserConnection last;

        public ListenerClassTests()
        {
            // Port 0 makes the OS pick a free port. The probe is stopped again so that the host
            // can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            host.LPortNumber = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host.HandleUpdateStatus += c => { last = c; connected.Set(); };
            host.BeginListen();
        }

        public void Dispose()
        {
            host.RequestStop();
            host.listener.Stop();
            host.listenerThread.Join(5000);
        }

        TcpClient Connect(out UserConnection server)
        {
            TcpClient client = null;
            // The host may not be listening yet right after BeginListen. Up to 50 tries 100 ms
            // apart give it about five seconds.
            for (int i = 0; client == null && i < 50; i++)
            {
                try { client = new TcpClient("127.0.0.1", host.LPortNumber); }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // AutoResetEvent clears after each wait, so two Connect calls in a row each take their
            // own connection's signal and the last value stored.
            Assert.True(connected.WaitOne(5000));
            server = last;
            return client;
        }

        static string ReadLine(TcpClient client)
        {
            // The timeout makes a missing reply fail the test instead of hanging. ReadLine returns
            // null when the server closes its side.
            client.ReceiveTimeout = 5000;
            return new StreamReader(client.GetStream()).ReadLine();
        }

        [Fact]
        public void ClientLineRaisesTheEventAndTheReplyGoesBack()
        {
            string line = null;
            int closedWith = -1;
            ManualResetEvent got = new ManualResetEvent(false), closed = new ManualResetEvent(false);
            host.HandleOnLineReceived += (s, buf, n) =>
            {
                // A positive count carries data. A count of 0 is how the close is reported, and
                // the test checks it below.
                if (n > 0) { line = Encoding.ASCII.GetString(buf, 0, n); s.SendDataByte(Encoding.ASCII.GetBytes("ACK\r\n")); got.Set(); }
                else { closedWith = n; closed.Set(); }
            };
            UserConnection server;
            TcpClient client = Connect(out server);
            Assert.Equal("127.0.0.1", server.IPAddress);

            // 7 is the byte length of "HELLO\r\n".
            client.GetStream().Write(Encoding.ASCII.GetBytes("HELLO\r\n"), 0, 7);
            Assert.True(got.WaitOne(5000));
            Assert.Equal("HELLO\r\n", line);
            Assert.Equal("ACK", ReadLine(client));

            client.Close();
            Assert.True(closed.WaitOne(5000));
            Assert.Equal(0, closedWith);
        }

        // A client that sends at once after connecting, before the connection's handler is
        // attached: its first chunk still reaches the handler.
        [Fact]
        public void AChunkSentBeforeTheHandlerIsAttachedIsReceived()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            client.GetStream().Write(Encoding.ASCII.GetBytes("HELLO\r\n"), 0, 7);
            // The connection is built without the host. The sleep lets the chunk arrive before a
            // handler is attached at all.
            UserConnection server = new UserConnection(listener.AcceptTcpClient());
            Thread.Sleep(200);
            string line = null;
            ManualResetEvent got = new ManualResetEvent(false);
            server.LineReceived += (s, buf, n) => { line = Encoding.ASCII.GetString(buf, 0, n); got.Set(); };
            Assert.True(got.WaitOne(5000));
            Assert.Equal("HELLO\r\n", line);
            client.Close();
            listener.Stop();
        }

        [Fact]
        public void DuplicateNameIsRefusedAndTheUserListHasEachNameOnce()
        {
            UserConnection ann, other;
            TcpClient annClient = Connect(out ann), otherClient = Connect(out other);

            host.ConnectUser("ann", ann);
            Assert.Equal("JOIN", ReadLine(annClient));
            // The name is already taken, so the second connection gets REFUSE and the list still
            // shows ann only once.
            host.ConnectUser("ann", other);
            Assert.Equal("REFUSE", ReadLine(otherClient));
            host.ListUsers(other);
            Assert.Equal("LISTUSERS|ann", ReadLine(otherClient));
            annClient.Close();
            otherClient.Close();
        }

        [Fact]
        public void DisconnectOfAConnectionThatNeverJoinedRemovesNothing()
        {
            UserConnection ann, other;
            TcpClient annClient = Connect(out ann), otherClient = Connect(out other);

            host.ConnectUser("ann", ann);
            Assert.Equal("JOIN", ReadLine(annClient));
            // other never joined, so disconnecting it must leave ann in the list.
            host.DisconnectUser(other);
            host.ListUsers(other);
            Assert.Equal("LISTUSERS|ann", ReadLine(otherClient));
            annClient.Close();
            otherClient.Close();
        }

        [Fact]
        public void PeerThatClosesItsSendingSideIsClosedByTheServer()
        {
            UserConnection server;
            TcpClient client = Connect(out server);
            // This half-close ends only the client's sending side. A null line shows the server
            // closed its end in response.
            client.Client.Shutdown(SocketShutdown.Send);
            Assert.Null(ReadLine(client));
            client.Close();
        }
    }
}
