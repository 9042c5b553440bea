using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ListenerClass
{
    public delegate void LineReceive(UserConnection sender, byte[] readBuffer, int BytesRead);

    public delegate void EventOnLineReceived(UserConnection sender, byte[] readBuffer, int BytesRead);

    public delegate void EventUpdateStatus(UserConnection sender);

    /// <summary>
    /// Accepts connections on its own thread and keeps a table of named users. Chat replies are
    /// plain text in the form COMMAND|field|field.
    /// </summary>
    public class TPGETCPListener
    {
        /// <summary>
        /// Volatile because RequestStop writes it from another thread while DoListen reads it.
        /// </summary>
        private volatile bool _shouldStop;
        private int _portNumber;
        private string _ipAddress;

        //Public member declaration
        public TcpListener listener;
        public Thread listenerThread;
        public event EventOnLineReceived HandleOnLineReceived;
        public event EventUpdateStatus HandleUpdateStatus;

        //Private member declaration
        private Hashtable clients = new Hashtable();

        public int LPortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        public string LIPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public TPGETCPListener()
        {
        }

        public void RequestStop()
        {
            _shouldStop = true;
        }

        //Begin a listener thread
        public void BeginListen()
        {
            _shouldStop = false;
            listenerThread = new Thread(DoListen);
            listenerThread.Start();
        }

        // Main listening thread
        private void DoListen()
        {
            try
            {
                // Set the TcpListener on local port user specify
                IPAddress localaddr1 = IPAddress.Parse(_ipAddress);
                IPEndPoint localEndpt = new IPEndPoint(localaddr1, _portNumber);
                // Set the TcpListener on port
                listener = new TcpListener(localEndpt);

                // Start listening for client requests to connect.
                listener.Start(Int32.MaxValue);

                // The stop flag is checked only after an accept returns, so a stop request takes
                // effect only once another client connects.
                do
                {
                    UserConnection aa = new UserConnection(listener.AcceptTcpClient());

                    aa.LineReceived += OnLineReceived;

                    UpdateStatus(aa);

                } while (!_shouldStop);
            }
            catch (SocketException sckEx)
            {
            }
        }

        //Send User Received data to other (Broadcast to all)
        private void SendToClients(string strMessage, UserConnection sender)
        {
            foreach (DictionaryEntry de in clients)
            {
                UserConnection nextClient = (UserConnection)de.Value;
                // The comparison is by name. A connection that has not joined yet has a null Name,
                // which matches no registered client.
                if (nextClient.Name != sender.Name)
                    nextClient.SendData(strMessage);
            }
        }

        //Send User Received data to sender (reply to sender)
        private void ReplyToSender(string strMessage, UserConnection sender)
        {
            sender.SendData(strMessage);
        }

        // Setup NewUser for chat
        public void ConnectUser(string userName, UserConnection sender)
        {
            // A duplicate name gets REFUSE and the connection is not registered.
            if (this.clients.Contains(userName))
            {
                ReplyToSender("REFUSE", sender);
            }
            else
            {
                // The user is added to the table before the announcement, so the new user would
                // match its own name and is skipped by SendToClients.
                this.clients.Add(userName, sender);

                //Inform client for connecting status
                sender.Name = userName;
                ReplyToSender("JOIN", sender);
                // For example, "CHAT|bob has joined the chat." goes to everyone except bob.
                SendToClients("CHAT" + "|" + sender.Name + " has joined the chat.", sender);
            }
        }

        // Send user messages
        public void SendChat(string message, UserConnection sender)
        {
            SendToClients("CHAT" + "|" + sender.Name + ": " + message, sender);
        }

        // Handle a user disconnecting: remove them from the chat server.
        public void DisconnectUser(UserConnection sender)
        {
            // Removal is by name, so a connection that never joined removes nothing.
            if (sender.Name != null)
                clients.Remove(sender.Name);
        }

        //Handle a user list demand: reply to sender with list of connected users
        public void ListUsers(UserConnection sender)
        {
            // For example, users ann and bob give "LISTUSERS|ann|bob". With no users the reply is
            // just "LISTUSERS".
            string strOut = "LISTUSERS";
            foreach (DictionaryEntry de in clients)
            {
                UserConnection nextClient = (UserConnection)de.Value;
                strOut = strOut + "|" + nextClient.Name;
            }
            ReplyToSender(strOut, sender);
        }

        // Event when new user connect
        private void UpdateStatus(UserConnection sender)
        {
            if (HandleUpdateStatus != null)
                HandleUpdateStatus(sender);
        }

        // Event when new data received
        private void OnLineReceived(UserConnection sender, byte[] readBuffer, int BytesRead)
        {
            if (HandleOnLineReceived != null)
                HandleOnLineReceived(sender, readBuffer, BytesRead);
        }

        //Send Broadcast to all
        public void Broadcast(string strMessage)
        {
            // Unlike SendToClients, this excludes no one and reaches every registered user.
            foreach (DictionaryEntry de in clients)
            {
                UserConnection nextClient = (UserConnection)de.Value;
                nextClient.SendData(strMessage);
            }
        }
    }
}
