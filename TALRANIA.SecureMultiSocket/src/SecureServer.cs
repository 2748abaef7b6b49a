using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using System.Threading;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// Manages connections terminated by accepting. But it is
    /// not responsible on the termination of connection established 
    /// by itself calling connect( ). 
    /// 
    /// This class is heavily rely on SecureServerSocket (a derivative
    /// of a derivative of System.Net.Socket). If a connection is a direct
    /// socket (than a dual image socket), the class shall encapsulate the 
    /// connecting AppSocket into a SecureServerSocket for the sake of a common
    /// interface.
    /// </summary>
    public class SecureServer : IDisposable
    {
        /// <summary>
        /// Bound to IPAddress.Any, so it accepts on every local interface at the given port.
        /// </summary>
        private TcpListener _socklisten;

        /// <summary>
        /// We cannot declare it as TcpListener[]. To create an array of
        /// TcpListeners, one has to create it by indices. An alternative
        /// is to create TcpListener[] by referencing a tcplisteners[].
        /// However, there is not a way to create a list and referencing it
        /// in the form of array.
        /// </summary>
        protected TcpListener SocketListeners
        {
            get { return _socklisten; }
        }

        #region transparent wrapper object for polymorphic call
        /// <summary>
        /// A wrapper collection formed by simply encapsulate it with Collection<T>
        /// </summary>
        protected Collection<ISocket> _WrapperServerSockets; 

        /// <summary>
        /// A wrapper collection formed by simply encapsulate it with Collection<T>
        /// </summary>
        protected Collection<ISocket> ServerSockets
        {
            // Collection<T> built over an IList wraps that list rather than copying it. Adds and
            // removes made through ServerSockets therefore land directly in ownedServerSockets.
            get
            {
                if (_WrapperServerSockets == null)
                {
                    _WrapperServerSockets =
                        new Collection<ISocket>(ownedServerSockets);
                }

                return _WrapperServerSockets;
            }
        }
        #endregion

        /// <summary>
        /// used in a multithread context, so be careful !
        /// </summary>
        protected List<ISocket> ownedServerSockets = new List<ISocket>();

        /*************** constructor ****************/

        /// <summary>
        /// A default constructor
        /// </summary>
        /// <param name="listenerCount">The maximum number of listeners.</param>
        /// <param name="port">The port of listeners to listen on</param>
        public SecureServer(int listenerCount, int port)
        {
            _socklisten = new TcpListener(IPAddress.Any, port);
            _port = port;
            StartListening();
        }

        /// <summary>
        /// Creates the server listening on the specified port.
        /// </summary>
        /// <param name="port">The port to listen on</param>
        public SecureServer(int port)
        {
            _socklisten = new TcpListener(IPAddress.Any, port);
            _port = port;
            StartListening();
        }

        /********************** destructor **************/

        /// <summary>
        /// C# Destructor Implementation
        /// calls the virtual member Dispose(false) to tell
        /// the derived class to clean up managed resource ( dispose ) only.
        /// </summary>
        ~SecureServer()
        {
            //we won't need to release unmanaged resources since derving classes
            //shall provide its own destructor to unmanaged resources
            Dispose(false);
        }

        /// <summary>
        /// Implementation of virtual dispose so that derived
        /// classes can override and do its own dispose.
        /// calls the Virtual member Dispose(true) to tell the
        /// derived class to clean up both managed and unmanaged
        /// resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// <para>If disposing equals true, the method has been called 
        /// directly or indirectly
        /// by a user's code. Managed and unmanaged resources can
        /// be disposed.
        /// </para>
        /// <para>If disposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference 
        /// other objects. Only unmanaged resources can be disposed.
        /// </para>
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            StopListening();

            // Each entry is cast to SecureServerSocket, so anything else in the list makes this
            // throw InvalidCastException. The loop runs whether disposing is true or false.
            // A snapshot: each Dispose removes its client from the list through OnDisconnected.
            ISocket[] clients = GetAllServerSockets();
            for (int i = 0; i < clients.Length; i++)
            {
                //Just _ServerSockets.Clear() does not call the 
                //SecureServerSocket.Dispose( ).
                ((SecureServerSocket)
                         (clients[i]) ).Dispose();
            }
        }// end of Dispose( )

        /********************** events ********************/

        /// <summary>
        /// This fires when a new client has successfully connected
        /// with the remote server
        /// </summary>
        public event EventHandler<NewClientEventArgs> OnNewClient;
        /// <summary>
        /// This fires when a client has disconnected from the remote 
        /// server
        /// </summary>
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;

        /*********************** functions ***************/

        /// <summary>
        /// Gets a list of clients currently connected to the server.
        /// </summary>
        public Collection<ISocket> Clients
        {
            // A new wrapper over the same list, not a copy. It reflects later additions and
            // removals; use GetAllServerSockets for a fixed snapshot.
            get { return new Collection<ISocket>(ownedServerSockets); }
        }

        /// <summary>
        /// Gets or sets the port off the listener.
        /// </summary>
        private int _port;
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// when a new connection is comming, this method
        /// shall pass the connecting socket to a 
        /// SecureServerSocket. If the new connecting socket is
        /// the second socket of a socket pair, wrap it as a 
        /// single SecuerServerSocket.
        /// pass the
        /// new accepted socket to a SecureServerSocket and add
        /// it to the ServerSockets
        /// </summary>
        private void OnReceiveFromClientOnIdn(object sender, IdnDataEventArgs e)
        {
            //1.check if the new socket is the 2nd socket of a socket pair
            SecureServerSocket theParent = GetClientOf(e.IdnData);

            ISocket newSock = sender as ISocket;

            // Sockets are grouped by the identity they sent. The first one with an unknown id
            // creates the client; later ones with the same id join it.
            if (theParent == null)
            {
                theParent = new SecureServerSocket(e.IdnData);

                // Handlers are attached before the first socket is added and before the client is
                // listed or announced.
                theParent.OnReceiveData += 
                    new EventHandler<ReceiveEventArgs>(sss_OnReceiveData);
                theParent.OnConnected += 
                    new EventHandler<ConnectedEventArgs>(sss_OnConnected);
                theParent.OnDisconnected +=
                    new EventHandler<DisconnectedEventArgs>(sss_OnDisconnected);

                theParent.AddSocket(newSock);
                //the new socket, when logging in, has already got the 
                //newSock.RemoteIdn assigned

                AddServerSocket(theParent); //add to ownedServerSockets
                // OnNewClient fires once per client, only for the socket that created it, after it
                // is already in the list.
                InvokeOnNewClient(this, new NewClientEventArgs(theParent));
            }
            else
            {
                //if theParent is an old socket, we shall just add the
                //new socket
                theParent.AddSocket(newSock);
            }

            //2.respond the remote so that it can continue to setup its kit-socket
            ((AppSocket)(sender)).SendIdn(e.IdnData,null);

        }

        private void sss_OnReceiveData(object sender, ReceiveEventArgs e)
        {
            
        }
        /// <summary>
        /// Order matters: subscribers are notified while the client is still listed and undisposed.
        /// Only then is it removed from the list and disposed.
        /// </summary>
        private void sss_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            SecureServerSocket theSock = (SecureServerSocket)(sender);

            // Fire OnDisconnected event to notify SecureServer users.
            InvokeOnDisconnected(this, new DisconnectedEventArgs(theSock));
            // Remove SocketWrapper object from internal list.
            RemoveServerSocket(theSock);
            // Clean up.
            theSock.Dispose();
        }
        private void sss_OnConnected(object sender, ConnectedEventArgs e)
        {

        }

        /// <summary>
        /// Invokes the OnNewClient event.
        /// </summary>
        private void InvokeOnNewClient(object sender, NewClientEventArgs ea)
        {
            // Handlers run synchronously on whichever thread raised the client event.
            if (this.OnNewClient != null)
                this.OnNewClient(sender, ea);
        }
        /// <summary>
        /// Invokes the OnDisconnected event.
        /// </summary>
        private void InvokeOnDisconnected(object sender, DisconnectedEventArgs ea)
        {
            if (this.OnDisconnected != null)
                this.OnDisconnected(sender, ea);
        }

        /// <summary>
        /// Get the encapulated socket whose TheSocket equals to the input socket
        /// The objects in ServerSockets can be a single AppSocket if this.Accept( )
        /// is not invoked
        /// </summary>
        /// <param name="theSocket">The socket whose counter(encapusated) shall be returned</param>
        protected SecureServerSocket GetClientOf(ISocket theSocket)
        {
            // Only AppSocket is accepted, because the lookup key is its LastReceivedIdn.
            if (!(theSocket is AppSocket))
                throw new ArgumentException();

            SecureServerSocket theClient = null;
            long targetId = (theSocket as AppSocket).LastReceivedIdn;

            // Returns the first client whose ConnectionId matches, or null when none does.
            lock (ownedServerSockets)   //-08/13/13 
            {
                for (int i = 0; i < ownedServerSockets.Count; i++)
                {
                    SecureServerSocket ssSock = (SecureServerSocket)(ownedServerSockets[i]);
                    if (ssSock.ConnectionId == targetId)
                    {
                        theClient = ssSock;
                        break;
                    }
                }
            }
            return theClient;
        }

        /// <summary>
        /// Get the encapulated SecureServerSocket whose ConnectionId equals to remoteId
        /// </summary>
        /// <param name="remoteIdn">The Id of the SecureServerSocket that is to be searched</param>
        protected SecureServerSocket GetClientOf(long remoteIdn)
        {
            SecureServerSocket theClient = null;            

            // Null means no client has this id yet, which the caller treats as a new client.
            lock (ownedServerSockets)   //-08/13/13 
            {
                for (int i = 0; i < ownedServerSockets.Count; i++)
                {
                    SecureServerSocket ssSock =
                        (SecureServerSocket)(ownedServerSockets[i]);
                    if (ssSock.ConnectionId == remoteIdn)
                    {
                        theClient = ssSock;
                        break;
                    }
                }
            }
            return theClient;
        }


        #region accept path
        /// <summary>
        /// Accepted sockets that have not yet joined a SecureServerSocket; the pump thread drives
        /// them until the IDN exchange hands them over (or they drop).
        /// </summary>
        private List<AppSocket> pendingSockets = new List<AppSocket>();
        private Thread _acceptThread;
        private Thread _pumpThread;
        private volatile bool _listening;
        private static RandomNumberGenerator idnRandom = RandomNumberGenerator.Create();

        private void StartListening()
        {
            // A restarted server takes its port back while its closed connections still wait.
            _socklisten.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _socklisten.Start();
            _listening = true;

            _acceptThread = new Thread(new ThreadStart(accept_thread));
            _acceptThread.Name = "SecureServer.Accept";
            _acceptThread.IsBackground = true;
            _acceptThread.Start();

            _pumpThread = new Thread(new ThreadStart(pump_thread));
            _pumpThread.Name = "SecureServer.Pump";
            _pumpThread.IsBackground = true;
            _pumpThread.Start();
        }

        private void StopListening()
        {
            if (!_listening) return;
            _listening = false;
            try { _socklisten.Stop(); } catch { }
            if (_acceptThread != null) _acceptThread.Join(1000);
            if (_pumpThread != null) _pumpThread.Join(1000);

            lock (pendingSockets)
            {
                foreach (AppSocket s in pendingSockets) s.Dispose();
                pendingSockets.Clear();
            }
        }

        private void accept_thread()
        {
            while (_listening)
            {
                TcpClient client;
                try
                {
                    client = _socklisten.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(delegate { AcceptClient(client); });
            }
        }

        /// <summary>
        /// Reads the preamble ("NORM" or "SSL"), wraps the client in an AppSocket and opens the
        /// IDN exchange: a new id and a 16-byte challenge, which the client masks and sends back
        /// with the id; OnReceiveFromClientOnIdn then groups the socket under that id.
        /// </summary>
        private void AcceptClient(TcpClient client)
        {
            bool useSsl;
            try
            {
                client.ReceiveTimeout = 5000;
                byte[] pre = new byte[4];
                ReadFully(client.GetStream(), pre, 3);
                if (pre[0] == 'S' && pre[1] == 'S' && pre[2] == 'L')
                {
                    useSsl = true;
                }
                else if (pre[0] == 'N' && pre[1] == 'O' && pre[2] == 'R')
                {
                    ReadFully(client.GetStream(), pre, 1);
                    useSsl = false;
                }
                else
                {
                    client.Close();
                    return;
                }
                client.ReceiveTimeout = 0;
            }
            catch
            {
                client.Close();
                return;
            }

            AppSocket sock = new AppSocket(client, useSsl);
            if (useSsl && !sock.AuthenticateAsServer())
            {
                sock.Dispose();
                return;
            }
            sock.OnIdn += new EventHandler<IdnDataEventArgs>(OnReceiveFromClientOnIdn);

            byte[] idn = new byte[24];
            lock (idnRandom)
            {
                idnRandom.GetBytes(idn);
            }
            byte[] challenge = new byte[16];
            Array.Copy(idn, 8, challenge, 0, 16);
            sock.SendIdn(BitConverter.ToInt64(idn, 0) & long.MaxValue, challenge);

            lock (pendingSockets)
            {
                pendingSockets.Add(sock);
            }
        }

        private static void ReadFully(NetworkStream stream, byte[] buffer, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0) throw new SocketException((int)SocketError.ConnectionReset);
                got += n;
            }
        }

        private void pump_thread()
        {
            while (_listening)
            {
                AppSocket[] socks;
                lock (pendingSockets)
                {
                    socks = pendingSockets.ToArray();
                }
                foreach (AppSocket s in socks)
                {
                    try
                    {
                        s.Process();
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e.Message, "SecureServer");
                    }

                    SecureServerSocket parent = (s.LastReceivedIdn != 0) ? GetClientOf(s) : null;
                    bool joined = parent != null && parent.HasAsChild(s);
                    if (joined || s.ConnectionState == EnumSocketState.StateDisconnected)
                    {
                        lock (pendingSockets)
                        {
                            pendingSockets.Remove(s);
                        }
                        if (!joined) s.Dispose();
                    }
                }
                Thread.Sleep(1);
            }
        }
        #endregion

        #region accessors to ownedServerSockets
        /// <summary>
        /// Gets a snapshot of the owned sockets
        /// </summary>
        public ISocket[] GetAllServerSockets()
        {
            ISocket[] socks = null;

            // The copy is taken under the lock, so callers can iterate the array without holding
            // it.
            lock (ownedServerSockets) //multithread synchronization - 08/13/13
            {
                 socks = ownedServerSockets.ToArray();
            }

            if (socks == null)
                socks = new ISocket[0];
            return socks;
        }

        /// <summary>
        /// Creation related to new connectoin
        /// </summary>
        public void AddServerSocket(ISocket tobeAdd)
        {
            // Dispose and GetClientOf cast every entry to SecureServerSocket, so only that type
            // should be added.
            lock (ownedServerSockets) //multithread synchronization - 08/13/13
            {
                ownedServerSockets.Add(tobeAdd);
            }
        }

        /// <summary>
        /// As Remove is not an atomic operation, we have to sync it
        /// </summary>
        public void RemoveServerSocket(ISocket tobeRemoved)
        {
            lock (ownedServerSockets) //multithread synchronization - 08/13/13
            {
                // Removes the first matching entry only, and does nothing if the socket is not
                // listed.
                ownedServerSockets.Remove(tobeRemoved);
            }
        }

        /// <summary>
        /// Clear the underlying _ServerSockets
        /// </summary>
        public void ClearServerSockets()
        {
            lock (ownedServerSockets) //multithread synchronization - 08/13/13
            {
                // The entries are dropped without being disposed.
                ownedServerSockets.Clear();
            }
        }

        /// <summary>
        /// Counts the cnt of the owned sockets
        /// </summary>
        public int CountServerSockets()
        {
            int retVal = 0;
            lock (ownedServerSockets) //multithread synchronization - 08/13/13
            {
                // The count can change as soon as the lock is released.
                retVal = ownedServerSockets.Count;
            }
            return retVal;
        }


        #endregion

    }//- the class
}//- the namespace
