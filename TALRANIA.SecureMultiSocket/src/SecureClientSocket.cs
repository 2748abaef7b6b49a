using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.SecureMultiSocket
{
    public class SecureClientSocket : IMultiSocket
    {
        // Thread support
        private static ArrayList ThreadList = new ArrayList();

        private Thread _ExecutionThread;         // primary execution thread
        private Thread _ExecutionThreadSecured;  // primary execution thread
        private Thread _ExecutionThreadUdp;      // udp execution thread

        /// <summary>
        /// This decides whether create_thread, start_thread and the teardown methods also handle
        /// the UDP thread.
        /// </summary>
        private bool _UseUdp;               // true indicates that this process is using UDP to initiat contact

        private enum eThreadState : int
        {
            ThreadStopped = 0, 
            ThreadSuspended,
            ThreadRunning
        }
        private eThreadState _ThreadState;  // Execution thread state

        /// <summary>
        /// This is the loop of the main worker thread. It calls Process on every pass and
        /// ProcessPaired every 501 passes. Exceptions are traced and the loop carries on, so one
        /// failing pass does not end the thread. In ThreadSuspended the loop only sleeps, and
        /// ThreadStopped ends it.
        /// </summary>
        private void execute_thread()
        {
            bool running = true;
            int secondTick = 0;

            while (running)
            {
                switch (_ThreadState)
                {
                    case eThreadState.ThreadStopped:
                        running = false;
                        break;

                    case eThreadState.ThreadRunning:
                        try
                        {
                            Process();

                            secondTick++;
                            // The test is "greater than 500", so ProcessPaired runs every 501
                            // passes. With the 1 ms sleep per pass, that is at least about half a
                            // second.
                            if (secondTick > 500)
                            {
                                secondTick = 0;
                                ProcessPaired();
                            }
                        }
                        catch (Exception ex1)
                        {
                            Trace.WriteLine(ex1.Message, "SecureClientSocket");
                        }
                        break;
                }

                Thread.Sleep(1);
            }
        }
        private void execute_thread_secured()
        {
        }
        private void execute_thread_udp()
        {
        }
        /// <summary>
        /// The threads are built unstarted, with the state at ThreadStopped. A thread already held
        /// in its field is reused, and the UDP thread exists only when _UseUdp is true.
        /// </summary>
        private void create_thread()
        {
            _ThreadState = eThreadState.ThreadStopped;

            // Thread for traditional IDLE.ST connection no encrypt required
            if (_ExecutionThread == null)
            {
                _ExecutionThread = new Thread(new ThreadStart(execute_thread));
                _ExecutionThread.SetApartmentState(ApartmentState.MTA);
                ThreadList.Add(_ExecutionThread);
            }

            // Thread for encrypted IDLE.ST connection
            if (_ExecutionThreadSecured == null)
            {
                _ExecutionThreadSecured = new Thread(new ThreadStart(execute_thread_secured));
                _ExecutionThreadSecured.SetApartmentState(ApartmentState.MTA);
                ThreadList.Add(_ExecutionThreadSecured);
            }

            // For a fast connect using UDP
            if (_UseUdp)
            {
                if (_ExecutionThreadUdp == null)
                {
                    _ExecutionThreadUdp = new Thread(new ThreadStart(execute_thread_udp));
                    _ExecutionThread.SetApartmentState(ApartmentState.MTA);
                    ThreadList.Add(_ExecutionThreadUdp);
                }
            }
        }
        /// <summary>
        /// ThreadStopped is set before aborting, so a loop still running also exits at its next
        /// check. The fields are nulled afterwards so a later create_thread builds fresh threads.
        /// Thread.Abort throws PlatformNotSupportedException on .NET Core and later, and the bare
        /// catch rethrows it.
        /// </summary>
        private void destroy_thread()
        {
            _ThreadState = eThreadState.ThreadStopped;

            try
            {
                if (_ExecutionThread != null) _ExecutionThread.Abort();
                if (_ExecutionThreadSecured != null) _ExecutionThreadSecured.Abort();

                if (_UseUdp)
                {
                    if (_ExecutionThreadUdp != null) _ExecutionThreadUdp.Abort();
                }
            }
            catch (System.Security.SecurityException)
            {
                // suppress
            }
            catch (System.Threading.ThreadStateException)
            {
                // suppress
            }
            catch
            {
                throw;
            }

            // remove the threads from the structure
            ThreadList.Remove(_ExecutionThread);
            ThreadList.Remove(_ExecutionThreadSecured);
            if (_UseUdp)
            {
                ThreadList.Remove(_ExecutionThreadUdp);
            }

            _ExecutionThread = null;
            _ExecutionThreadSecured = null;
            _ExecutionThreadUdp = null;
        }
        /// <summary>
        /// The state is set to ThreadRunning before Start so each loop sees it on its first check.
        /// A Thread can be started only once, and the ThreadStateException from a second Start is
        /// swallowed. Running again therefore needs destroy_thread and create_thread first.
        /// </summary>
        private void start_thread()
        {
            // run now if suspended
            if (_ThreadState == eThreadState.ThreadRunning) return;

            try
            {
                _ThreadState = eThreadState.ThreadRunning;

                _ExecutionThread.Start();
                _ExecutionThreadSecured.Start();
                if (_UseUdp) _ExecutionThreadUdp.Start();
            }
            catch (System.Threading.ThreadStateException)
            {
                // suppress
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Each Join waits at most 1000 ms, so up to 3 s in total with UDP. A timed-out Join
        /// returns false and is not checked. The state is set to ThreadStopped only after all the
        /// waits.
        /// </summary>
        private void stop_thread()
        {
            // If the execution thread does not stop in a timely manner, it will abort
            try
            {
                if (_ExecutionThread != null) _ExecutionThread.Join(1000);
                if (_ExecutionThreadSecured != null) _ExecutionThreadSecured.Join(1000);
                if (_UseUdp)
                {
                    if (_ExecutionThreadUdp != null) _ExecutionThreadUdp.Join(1000);
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // suppress
            }
            catch (System.Threading.ThreadStateException)
            {
                // suppress
            }
            catch
            {
                throw;
            }
            _ThreadState = eThreadState.ThreadStopped;
        }

        // ISocket
        private bool disposed;      // track disposed state
        private object _UserInterface;              // user may store an object of their choosing here
        private object _LinkedObject;              // user may store an object of their choosing here

        // Connection variables and methods
        private List<ISocket> _allconnection = new List<ISocket>();
        private List<ISocket> _allconnectionSecured = new List<ISocket>();

        long _connection_id;
        bool _id_taken;
        /// <summary>
        /// This counter is shared by all three send paths, giving one sequence across channels and
        /// sockets. As an Int16 it wraps from 32767 to -32768 in unchecked context.
        /// </summary>
        private Int16 _packet_ctr = 0;
        IPAddress _remotehost;
        int _remoteport;
        bool _reconnect;
        bool _use_SSL;

        //
        // Constructors and destructors
        //

        public SecureClientSocket(long connectionId, IPAddress address, int port, bool useSsl, bool useUdp)
        {
            // The fields are set before InitializeLocals because the worker thread starts inside
            // the constructor and reads them at once.
            _use_SSL = useSsl;
            _UseUdp = useUdp;
            _connection_id = connectionId;
            _remotehost = address;
            _remoteport = port;

            // Start the runtime threads - needs to be after the object is constructed
            InitializeLocals();
        }
        /// <summary>
        /// This targets the first address DNS returns for localhost, which may be IPv4 or IPv6, on
        /// port 10000.
        /// </summary>
        public SecureClientSocket(long connectionId, bool useSsl, bool useUdp)
        {
            _use_SSL = useSsl;
            _UseUdp = useUdp;
            _connection_id = connectionId;
            _remotehost = Dns.GetHostEntry("localhost").AddressList[0];
            _remoteport = 10000;

            // Start the runtime threads - needs to be after the object is constructed            
            InitializeLocals();
        }
        ~SecureClientSocket()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The threads are stopped and destroyed on every call, before the disposed check. Only the
        /// connection teardown and the final event are guarded by that check.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Stop the thread ***
            stop_thread();
            destroy_thread();

            if (disposed) return;

            // Dispose locally declared resources.
            disposed = true;

            // Terminate connections
            List<ISocket> lc1 = _allconnection;
            // Both lists are closed through copies, so Disconnect or Dispose handlers that change
            // the list do not shift the loop. Every entry must be an AppSocket or the cast throws.
            lock (lc1)
            {
                // make a new list that sports the iface closing
                List<AppSocket> tmp = new List<AppSocket>();
                for (int i = 0; i < _allconnection.Count; i++)
                {
                    tmp.Add((AppSocket)_allconnection[i]);
                }

                // close the connections
                for (int i = 0; i < tmp.Count; i++)
                {
                    AppSocket _app = tmp[i];
                    _app.Disconnect();
                    _app.Dispose();
                }

                _allconnection.Clear();
            }

            lc1 = _allconnectionSecured;
            lock (lc1)
            {
                // make a new list that sports the iface closing
                List<AppSocket> tmp = new List<AppSocket>();
                for (int i = 0; i < _allconnectionSecured.Count; i++)
                {
                    tmp.Add((AppSocket)_allconnectionSecured[i]);
                }

                // close the connections
                for (int i = 0; i < tmp.Count; i++)
                {
                    AppSocket _app = tmp[i];
                    _app.Disconnect();
                    _app.Dispose();
                }

                _allconnectionSecured.Clear();
            }

            _udp.Dispose();

            // OnDisconnected carries this object, not a single socket, the same as the no-socket
            // case in Disconnect.
            if (OnDisconnected != null)
            {
                OnDisconnected(this, new DisconnectedEventArgs(this));
            }
        }

        // Local methods
        void InitializeLocals()
        {
            // Get thread up and running
            create_thread();
            start_thread();
        }

        // SocketEventHandler check maker
        private void ss_OnConnected(object sender, ConnectedEventArgs e)
        {
            AppSocket s = (AppSocket)sender;

            udpConnected = false;

            int cc = 0;
            ISocket[] tmparray = _allconnection.ToArray(); 
            for (int iiface = 0; iiface < tmparray.Length; iiface++)
            {
                bool c = false;
                try
                {
                    c = tmparray[iiface].Connected;
                }
                catch (System.NullReferenceException)
                {
                }
                catch
                {
                    throw;
                }

                if (c)
                {
                    cc++;
                }
            }

            InvokeOnNewConnection(new NewClientEventArgs(sender as ISocket));

            udpConnected = false;
        }

        /// <summary>
        /// The dropped socket is excluded from the check, so OnDisconnected is raised only when it
        /// was the last connected unsecured socket. OnConnectionDropped is raised every time.
        /// </summary>
        private void ss_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            // Are there additional connections?
            bool more = false;
            ISocket[] tmparray = _allconnection.ToArray();
            for (int iiface = 0; iiface < tmparray.Length; iiface++)
            {
                bool c = false;
                try
                {
                    c = tmparray[iiface].Connected;
                }
                catch (System.NullReferenceException)
                {
                }
                catch
                {
                    throw;
                }

                // Is this connection alive and not the one just dropped
                if (c && (tmparray[iiface] != sender))
                {
                    more = true;
                    break;
                }
            }

            // Release this instances
            AppSocket AS = (AppSocket)sender;
            // Clearing the flag lets a later IDN on this client raise OnConnected again.
            AS.UserInterface = false;

            // Send connection closed
            InvokeOnConnectionDropped(new DisconnectedEventArgs(AS));

            if (more) return;

            // Send out the disconnected if the user interface is still up
            InvokeOnDisconnected(new DisconnectedEventArgs(sender as ISocket));
        }

        private void ss_OnReceiveData(object sender, ReceiveEventArgs e)
        {
            // Strip away the ReceiveEventArgs so that things travel 'through'
            InvokeOnReceiveData(e);
        }

        private void ss_OnNewPacket(object sender, AppDataEventArgs e)
        {
            // Channel and sub-channel are 16-bit little-endian values from header bytes 0-1 and
            // 2-3, and the routing below uses only the sub-channel. Header bytes 0x05, 0x00, 0x0C,
            // 0x01 give channel 5 and sub-channel 268, which falls to the default OnReceiveData.
            int channel = e.Header[0];
            channel += (int)e.Header[1] << 8;
            int subChannel = e.Header[2];
            subChannel += (int)e.Header[3] << 8;
            ReceiveEventArgs args = new ReceiveEventArgs(e.Data);

            // determine the type of channel this came in

            switch (subChannel)
            {
                case 1:
                    InvokeOnReceiveDataRt(args);
                    break;

                case 2:
                    InvokeOnReceiveDataRtbo(args);
                    break;

                case 3:
                    InvokeOnReceiveDataIqp(args);
                    break;

                case 4:
                    InvokeOnReceiveDataMi(args);
                    break;

                case 9:
                    InvokeOnReceiveDataAdmin(args);
                    break;

                case 10:
                    InvokeOnReceiveDataGraph(args);
                    break;

                case 11:
                    InvokeOnReceiveDataArm(args);
                    break;

                case 12:
                    InvokeOnReceiveDataAlgo(args);
                    break;

                // Sub-channel 255 is handled here instead of raising an event. Payload bytes 0-3
                // hold a little-endian port, so 0x10, 0x27, 0x00, 0x00 gives 10000. The payload
                // must hold at least four bytes or the indexing throws.
                case 255:
                    int prt = (int)args.ReceivedData[0];
                    prt += ((int)args.ReceivedData[1]) << 8;
                    prt += ((int)args.ReceivedData[2]) << 16;
                    prt += ((int)args.ReceivedData[3]) << 24;

                    _udp.multicastPort = prt;
                    // This flag gates the server search in ProcessUdp, which does nothing until a
                    // sub-channel 255 packet has arrived.
                    knowServerPort = true;
                    break;

                default:
                    InvokeOnReceiveData(args);
                    break;
            }

            // send the ACK
            byte[] supplied = new byte[e.Header.Count];
            e.Header.CopyTo(supplied, 0);

            AppSocket hc = (AppSocket)sender;
            hc.SendAck(supplied);
        }

        private void ss_OnAck(object sender, AckDataEventArgs e)
        {
        }
        private void ss_OnNak(object sender, NakDataEventArgs e)
        {
        }

        /// <summary>
        /// Two IDN forms arrive here. With authentication bytes, the socket answers the server's
        /// challenge. Without them, an id equal to ours completes pairing and may raise the
        /// user-facing connection events.
        /// </summary>
        private void ss_OnIdn(object sender, IdnDataEventArgs e)
        {
            // cast the sender into an AppSocket
            AppSocket idnSender = (AppSocket)sender;

            // process any authentication supplied by the server control
            if (e.Authentication != null)
            {
                byte[] inStarter = e.Authentication;  // make shorter format

                // the first socket stores the id the server passed out; the client's later sockets answer with it, so the server joins them to this client
                if (!_id_taken) _connection_id = e.IdnData;
                // This must stay ahead of the mask and the reply below, because both use
                // _connection_id. That way the first socket is seeded with the server's id instead
                // of the constructor's. The flag is never cleared in this class, so later sockets
                // and reconnects keep the first id.
                _id_taken = true;

                // seed the encryptors
                idnSender.SetMask(TALRANIA.SocketScreen.SocketScreenBuilder.Build(_connection_id));

                // add the client password (send back)
                idnSender.PutMasker(inStarter, 0);

                // send back the IDN data
                idnSender.SendIdn(_connection_id, inStarter);
            }

            // Send it on back to the internal control if intended for this instance
            else if (e.IdnData == _connection_id)
            {
                // Seed the socket level encryptor
                idnSender.SetMask(TALRANIA.SocketScreen.SocketScreenBuilder.Build(_connection_id));

                // Is this the first connection received.  'bool initial' will contain true when this is the first
                ISocket sndr = sender as ISocket;

                // wait to flag the new role until after the connection is accepted
                bool initial = false;

                // Inform the process that a new connection has been accepted.  Send the connection first to make sure
                // the consuming object can map the connection before using it.
                if (OnNewConnection != null)
                {
                    OnNewConnection(this, new NewClientEventArgs(sndr));
                }

                // does AppMonitor or other connection exist already?
                lock (_allconnection)
                {
                    // The sender is flagged only after this scan, so it counts only if an earlier
                    // IDN already flagged it. Any flagged socket in the unsecured list means
                    // OnConnected was already raised for this client. Secured sockets are not
                    // scanned.
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        AppSocket AS = (AppSocket)_allconnection[iiface];
                        // UserInterface must hold a boxed bool. AddSocket, Disconnect and the IDN
                        // path always store one; null or any other type makes this cast throw.
                        if ((bool)AS.UserInterface)
                        {
                            initial = true;
                        }
                    }
                }

                // ss_OnDisconnected and Disconnect clear this flag again, which lets a later IDN
                // raise OnConnected once more.
                idnSender.UserInterface = true;

                // Final connection acknowledgement ... only process if this is the first connection to the client
                if (initial) return;

                if (OnConnected != null)
                {
                    OnConnected(this, new ConnectedEventArgs(sndr));
                }
            }
        }

        /// <summary>
        /// This handles a redirect. The new address and port replace the reconnect target and the
        /// socket is dropped, so Process reconnects it there while _reconnect is set. Secured
        /// sockets in ProcessSecured still use port 80.
        /// </summary>
        private void ss_OnEsc(object sender, EscDataEventArgs e)
        {
            // First store the client interfacing data
            (sender as AppSocket).RemoteHost = e.IPData;

            // send this back to the internal control
            AppSocket AS = sender as AppSocket;
            _remotehost = e.IPData;
            AS.RemotePort = e.PortData;
            _remoteport = e.PortData;
            // Disconnect comes last so the new target is already stored when the worker thread
            // sees the socket disconnected.
            AS.Disconnect();
        }

        //
        // Public event handlers
        //
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRT;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataMI;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRtbo;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataIqp;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataAdmin;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataGraph;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataArm;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataAlgo;
        /// <summary>
        /// The channel numbers here match the sub-channel cases in ss_OnNewPacket, so each send
        /// pairs with the receive event of the same name on the far side.
        /// </summary>
        public void SendDataRT(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 1);
        }
        public void SendDataRtbo(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 2);
        }
        public void SendDataIqp(byte[] transmitedData)
        {
            send_via_idlest_unsecured(transmitedData, 3);
        }
        public void SendDataMI(byte[] transmitedData)
        {
            send_via_idlest_unsecured(transmitedData, 4);
        }
        public void SendDataAdmin(byte[] transmitedData)
        {
            send_via_idlest_unsecured(transmitedData, 9);
        }
        public void SendDataGraph(byte[] transmitedData)
        {
            send_via_idlest_unsecured(transmitedData, 10);
        }
        public void SendDataUdp(byte[] transmitedData)
        {
        }
        public void SendDataArm(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 11);
        }
        public void SendDataAlgo(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 12);
        }

        /// <summary>
        /// Channel 0 traffic goes only to the first unsecured socket. With none, the data is
        /// dropped without an error.
        /// </summary>
        void send_via_idlest(byte[] transmitedData, short channel)
        {
            AppSocket _s = null;

            // grab the first available connection in an unsecured socket channel
            if (_s == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) _s = (AppSocket)_allconnection[0];
                }
            }

            // send the data
            if (_s == null) return;
            _s.SendData(transmitedData, _packet_ctr++, channel);
        }

        /// <summary>
        /// This prefers the first unsecured socket and falls back to the first secured one. Nothing
        /// is sent when both lists are empty.
        /// </summary>
        void send_via_idlest_unsecured(byte[] transmitedData, short channel)
        {
            AppSocket _s = null;

            // grab the first available connection in an unsecured socket channel
            if (_s == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) _s = (AppSocket)_allconnection[0];
                }
            }

            // grab the first available connection in an secured socket channel
            if (_s == null)
            {
                lock (_allconnectionSecured)
                {
                    if (_allconnectionSecured.Count > 0) _s = (AppSocket)_allconnectionSecured[0];
                }
            }

            // send the data
            if (_s == null) return;
            _s.SendData(transmitedData, _packet_ctr++, channel);
        }
        /// <summary>
        /// This has the opposite preference: the first secured socket, then the first unsecured
        /// one. Nothing is sent when both lists are empty.
        /// </summary>
        void send_via_idlest_secured(byte[] transmitedData, short channel)
        {
            AppSocket _s = null;

            // grab the first available connection in an secured socket channel
            if (_s == null)
            {
                lock (_allconnectionSecured)
                {
                    if (_allconnectionSecured.Count > 0) _s = (AppSocket)_allconnectionSecured[0];
                }
            }

            // grab the first available connection in an unsecured socket channel
            if (_s == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) _s = (AppSocket)_allconnection[0];
                }
            }

            // send the data
            if (_s == null) return;

            _s.SendData(transmitedData, _packet_ctr++, channel);
        }

        private void InvokeOnReceiveDataRt(ReceiveEventArgs ea)
        {
            if (OnReceiveDataRT != null)
            {
                OnReceiveDataRT(this, ea);
            }
        }
        private void InvokeOnReceiveDataRtbo(ReceiveEventArgs ea)
        {
            if (OnReceiveDataRtbo != null)
            {
                OnReceiveDataRtbo(this, ea);
            }
        }
        private void InvokeOnReceiveDataIqp(ReceiveEventArgs ea)
        {
            if (OnReceiveDataIqp != null)
            {
                OnReceiveDataIqp(this, ea);
            }
        }
        private void InvokeOnReceiveDataMi(ReceiveEventArgs ea)
        {
            if (OnReceiveDataMI != null)
            {
                OnReceiveDataMI(this, ea);
            }
        }
        private void InvokeOnReceiveDataAdmin(ReceiveEventArgs ea)
        {
            if (OnReceiveDataAdmin != null)
            {
                OnReceiveDataAdmin(this, ea);
            }
        }
        private void InvokeOnReceiveDataGraph(ReceiveEventArgs ea)
        {
            if (OnReceiveDataGraph != null)
            {
                OnReceiveDataGraph(this, ea);
            }
        }
        private void InvokeOnReceiveDataArm(ReceiveEventArgs ea)
        {
            if (OnReceiveDataArm != null)
            {
                OnReceiveDataArm(this, ea);
            }
        }
        private void InvokeOnReceiveDataAlgo(ReceiveEventArgs ea)
        {
            if (OnReceiveDataAlgo != null)
            {
                OnReceiveDataAlgo(this, ea);
            }
        }
        private void InvokeOnReceiveData(ReceiveEventArgs ea)
        {
            if (OnReceiveData != null)
            {
                OnReceiveData(this, ea);
            }
        }
        private void InvokeOnConnectionDropped(DisconnectedEventArgs arg)
        {
            if (OnConnectionDropped != null)
            {
                OnConnectionDropped(this, arg);
            }
        }
        private void InvokeOnNewConnection(NewClientEventArgs arg)
        {
            if (OnNewConnection != null)
            {
                OnNewConnection(this, arg);
            }
        }
        private void InvokeOnConnected(ConnectedEventArgs arg)
        {
            if (OnConnected != null)
            {
                OnConnected(this, arg);
            }
        }
        private void InvokeOnDisconnected(DisconnectedEventArgs arg)
        {
            if (OnDisconnected != null)
            {
                OnDisconnected(this, arg);
            }
        }

        //
        // Interface
        //

        public event EventHandler<NewClientEventArgs> OnNewConnection;
        // This event is raised when a client connects to a previously connected ServerSocket
        // and the ServerSocket has accepted the connection
        // sender:   ServerSocket object that the connection was made to
        // e.Client: New client object in the ServerSocket connected client list

        public event EventHandler<DisconnectedEventArgs> OnConnectionDropped;
        // This event is raised when a connected client object closes and the ServerSocket
        // object is no longer in communication with that connection.
        // sender:          ServerSocket object that had exclusive use of the client object
        // e.RecentlyClosed:  Client object that is about to close and be removed from ServerSocket
        // 
        // Note:  This event does not indicate that a connected client socket object is exiting,
        // only that the link is no longer in communibation with the ServerSocket object.  This
        // event may be generated after a client connection times out, or when the ServerSocket
        // decides, after multiple attempts, that the connection cannot be established

        public event EventHandler<ReceiveEventArgs> OnReceiveData;
        // This event is raised when data is available to the client
        // sender       : ClientSocket object wtih new data
        // e.ReceiveData: Data in byte format received

        public event EventHandler<ConnectedEventArgs> OnConnected;
        // This event is raised when the client completes a connection with the server
        // sender:     User interface ClientSocket shown first as a disconnect
        // e.IsClient: ClientSocket shown as a connect operation
        // Note:       this may be shown multiple times.  The user interface may track the
        //             connection state or register for the events on a one shot basis as needed
        //             in their application ... particularly in smaller applications with a
        //             single connection active.

        public event EventHandler<DisconnectedEventArgs> OnDisconnected;
        // This event is raised when the Client object becomes disconnected from the server.
        // This event is now the only indication that the Client object is truly disconnected
        // from the ServerSocket object and can be used to restart the connection.
        // This event indicates that all connections are closed.  Simultaniously an OnClientDeferral
        // event is generated for each connection that was open.

        //
        // Public methods, properties and fields
        //

        // properties
        public int ConnectionCount
        {
            // This counts only unsecured sockets. The status properties below also read
            // _allconnection alone.
            get
            {
                int count = 0;
                lock (_allconnection)
                {
                    count = _allconnection.Count;
                }
                return count;
            }
        }
        public Collection<ISocket> Connections
        {
            get
            {
                Collection<ISocket> result = null;
                lock (_allconnection)
                {
                    // Collection<T> wraps the list it is given instead of copying it. The result
                    // therefore shows later adds and removes, and it is read outside this lock.
                    result = new Collection<ISocket>(_allconnection);
                }
                return result;
            }
        }

        public IPAddress RemoteHost
        {
            get
            {
                // The getter reports the first unsecured socket's host, not the value the setter
                // stores. The setter changes only the target used for reconnects.
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) return _allconnection[0].RemoteHost;
                    return IPAddress.Loopback;
                }
            }
            set
            {
                _remotehost = value;
            }
        }
        public int RemotePort
        {
            get
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) return _allconnection[0].RemotePort;
                    return 0;
                }
            }
            set
            {
                _remoteport = value;
            }
        }
        public string RemoteId
        {
            get
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) return _allconnection[0].RemoteId;
                    return "";
                }
            }
        }
        public IPAddress Localhost
        {
            get
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) return _allconnection[0].Localhost;
                    return IPAddress.Loopback;
                }
            }
            set { }
        }
        public int LocalPort
        {
            get
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0) return _allconnection[0].LocalPort;
                    return 0;
                }
            }
            set { }
        }
        public string LocalId
        {
            get
            {
                lock (_allconnection)
                {
                    // The id is formatted as 16 lowercase hex digits, so 255 gives
                    // 00000000000000ff. The result is empty when no unsecured socket exists, even
                    // though the id is set.
                    if (_allconnection.Count > 0) return _connection_id.ToString("x16");
                    return "";
                }
            }
        }

        public object UserInterface
        {
            get { return _UserInterface; }
            set { _UserInterface = value; }
        }

        public object LinkedObject
        {
            get { return _LinkedObject; }
            set { _LinkedObject = value; }
        }

        public bool Connected
        {
            get
            {
                lock (_allconnection)
                {
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        AppSocket AS = (AppSocket)_allconnection[iiface];
                        // A socket counts only with both a live link and pairing, and only
                        // unsecured sockets are checked.
                        if (AS.Connected && AS.IsPaired) return true;
                    }
                }

                return false;
            }
        }
        public bool Sending
        {
            get
            {
                lock (_allconnection)
                {
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        if (_allconnection[iiface].Sending) return true;
                    }
                }

                return false;
            }
        }
        public int XmtQueueCount
        {
            get
            {
                int total = 0;
                lock (_allconnection)
                {
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        ISocket S = _allconnection[iiface];
                        total += S.XmtQueueCount;
                    }
                }
                return total;
            }
        }
        public int RcvQueueCount
        {
            get
            {
                int total = 0;
                lock (_allconnection)
                {
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        ISocket S = _allconnection[iiface];
                        total += S.RcvQueueCount;
                    }
                }
                return total;
            }
        }

        public long ConnectionId
        {
            get { return _connection_id; }
        }

        // Trace feature
        private bool _trace;
        public bool TraceStatus
        {
            get
            {
                return _trace;
            }
            set
            {
                // This reaches only unsecured sockets present now. Sockets added later copy
                // TraceStatus in AddSocket, but secured sockets already present are not updated.
                _trace = value;

                // Turn on in all active branches
                lock (_allconnection)
                {
                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        ((AppSocket)_allconnection[iiface]).TraceStatus = _trace;
                    }
                }
            }
        }
        public bool TraceDataFinal
        {
            set
            {
                // This is static on AppSocket, so it applies to every socket in the process.
                AppSocket.TraceDataFinal = value;
            }
        }

        // access to internal socket manager
        public static ISocket CreateSocket(bool useSsl)
        {
            return new AppSocket(useSsl);
        }

        // add connection
        public static ISocket CreateSocket(TcpClient client, bool useSsl)
        {
            return new AppSocket(client, useSsl);
        }
        /// <summary>
        /// The socket must be an AppSocket. The return value is the unsecured count even when the
        /// socket went to the secured list, and it is read outside the lock.
        /// </summary>
        public int AddSocket(ISocket socket)
        {
            AppSocket _socket = (AppSocket)socket;

            // Add the required events to manage the interface with the listener
            _socket.OnConnected += new EventHandler<ConnectedEventArgs>(ss_OnConnected);
            _socket.OnDisconnected += new EventHandler<DisconnectedEventArgs>(ss_OnDisconnected);
            _socket.OnReceiveData += new EventHandler<ReceiveEventArgs>(ss_OnReceiveData);
            _socket.OnNewPacket += new EventHandler<AppDataEventArgs>(ss_OnNewPacket);
            _socket.OnAck += new EventHandler<AckDataEventArgs>(ss_OnAck); ;
            _socket.OnNak += new EventHandler<NakDataEventArgs>(ss_OnNak);
            _socket.OnIdn += new EventHandler<IdnDataEventArgs>(ss_OnIdn);
            _socket.OnEsc += new EventHandler<EscDataEventArgs>(ss_OnEsc);

            // Flag this socket as NOT being a User Interface (released when the application closes the connection)
            _socket.UserInterface = false;

            // Set the operating mode of this socket
            _socket.TraceStatus = TraceStatus;

            // Add to the connections on the socket
            if (_socket.IsUseSSL)
            {
                List<ISocket> lc_2020 = _allconnectionSecured;
                lock (lc_2020)
                {
                    _allconnectionSecured.Add(_socket);
                }
            }
            else
            {
                List<ISocket> lc_2020 = _allconnection;
                lock (lc_2020)
                {
                    _allconnection.Add(_socket);
                }
            }
            Thread.Sleep(20);

            return _allconnection.Count;
        }
        /// <summary>
        /// Any exception while creating or wiring the socket is swallowed, so the caller sees only
        /// an unchanged count.
        /// </summary>
        public int AddSocket()
        {
            // Create an AppSocket that is unsecured
            try
            {
                AppSocket _s = new AppSocket(false);

                // Add the required events to manage the interface with the listener
                _s.OnConnected += new EventHandler<ConnectedEventArgs>(ss_OnConnected);
                _s.OnDisconnected += new EventHandler<DisconnectedEventArgs>(ss_OnDisconnected);
                _s.OnReceiveData += new EventHandler<ReceiveEventArgs>(ss_OnReceiveData);
                _s.OnNewPacket += new EventHandler<AppDataEventArgs>(ss_OnNewPacket);
                _s.OnAck += new EventHandler<AckDataEventArgs>(ss_OnAck); ;
                _s.OnNak += new EventHandler<NakDataEventArgs>(ss_OnNak);
                _s.OnIdn += new EventHandler<IdnDataEventArgs>(ss_OnIdn);
                _s.OnEsc += new EventHandler<EscDataEventArgs>(ss_OnEsc);

                // Flag this socket as NOT being a User Interface (released when the application closes the connection)
                _s.UserInterface = false;

                // Set the operating mode of this socket
                _s.TraceStatus = TraceStatus;

                // Add this item to the socket list            
                lock (_allconnection)
                {
                    _allconnection.Add(_s); // make it easier to find
                }
            }
            catch
            {
            }

            return _allconnection.Count;
        }
        public int AddSecuredSocket()
        {
            // Create an AppSocket that is secured
            try
            {
                AppSocket _s = new AppSocket(true);

                // Add the required events to manage the interface with the listener
                _s.OnConnected += new EventHandler<ConnectedEventArgs>(ss_OnConnected);
                _s.OnDisconnected += new EventHandler<DisconnectedEventArgs>(ss_OnDisconnected);
                _s.OnReceiveData += new EventHandler<ReceiveEventArgs>(ss_OnReceiveData);
                _s.OnNewPacket += new EventHandler<AppDataEventArgs>(ss_OnNewPacket);
                _s.OnAck += new EventHandler<AckDataEventArgs>(ss_OnAck); ;
                _s.OnNak += new EventHandler<NakDataEventArgs>(ss_OnNak);
                _s.OnIdn += new EventHandler<IdnDataEventArgs>(ss_OnIdn);
                _s.OnEsc += new EventHandler<EscDataEventArgs>(ss_OnEsc);

                // Flag this socket as NOT being a User Interface (released when the application closes the connection)
                _s.UserInterface = false;

                // Set the operating mode of this socket
                _s.TraceStatus = TraceStatus;

                // Add this item to the socket list            
                lock (_allconnectionSecured)
                {
                    _allconnectionSecured.Add(_s); // make it easier to find
                }
            }
            catch
            {
            }

            return _allconnectionSecured.Count;
        }
        /// <summary>
        /// OnConnectionDropped fires before removal, so handlers still find the socket in
        /// Connections. The socket is removed from both lists, since only one can hold it, and then
        /// disposed.
        /// </summary>
        public void DropSocket(ISocket socket)
        {
            AppSocket _socket = (AppSocket)socket;
            InvokeOnConnectionDropped(new DisconnectedEventArgs(_socket));
            List<ISocket> lc_2020 = _allconnection;
            lock (lc_2020)
            {
                _allconnection.Remove(_socket);
            }
            lc_2020 = _allconnectionSecured;
            lock (lc_2020)
            {
                _allconnectionSecured.Remove(_socket);
            }
            _socket.Dispose();
        }

        // methods
        public bool Connect(string host, int port)
        {
            // This returns false only when no socket exists. Otherwise it returns true even if
            // every connect attempt threw and was suppressed. host must be an IP literal:
            // IPAddress.Parse runs after the connects and throws on a name, leaving _reconnect and
            // the stored target unchanged.
            if ((_allconnection.Count == 0) && (_allconnectionSecured.Count == 0)) return false;

            List<ISocket> lc_2020 = _allconnection;
            lock (lc_2020)
            {
                for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                {
                    try
                    {
                        _allconnection[iiface].Connect(host, port);
                    }
                    catch (SocketException)
                    {
                        // suppress
                    }
                    catch (System.ObjectDisposedException)
                    {
                        // suppress
                    }
                    catch (System.NullReferenceException)
                    {
                        // suppress
                    }
                }
            }

            lc_2020 = _allconnectionSecured;
            lock (lc_2020)
            {
                for (int iiface = 0; iiface < _allconnectionSecured.Count; iiface++)
                {
                    try
                    {
                        // Secured sockets always use port 80, whatever port was passed in.
                        _allconnectionSecured[iiface].Connect(host, 80);
                    }
                    catch (SocketException)
                    {
                        // suppress
                    }
                    catch (System.ObjectDisposedException)
                    {
                        // suppress
                    }
                    catch (System.NullReferenceException)
                    {
                        // suppress
                    }
                }
            }

            // Save location and remote values
            _remotehost = IPAddress.Parse(host);
            _remoteport = port;

            // Enable the reconnect process
            _reconnect = true;

            return true;
        }
        /// <summary>
        /// Unsecured sockets use their own stored targets, while secured ones use _remotehost on
        /// port 80.
        /// </summary>
        public bool Connect()
        {
            if ((_allconnection.Count == 0) && (_allconnectionSecured.Count == 0)) return false;

            List<ISocket> lc_2020 = _allconnection;
            lock (lc_2020)
            {
                for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                {
                    try
                    {
                        _allconnection[iiface].Connect();
                    }
                    catch (SocketException)
                    {
                        // suppress
                    }
                    catch (System.ObjectDisposedException)
                    {
                        // suppress
                    }
                    catch (System.NullReferenceException)
                    {
                        // suppress
                    }
                }
            }

            lc_2020 = _allconnectionSecured;
            lock (lc_2020)
            {
                for (int iiface = 0; iiface < _allconnectionSecured.Count; iiface++)
                {
                    try
                    {
                        _allconnectionSecured[iiface].Connect(_remotehost.ToString(), 80);
                    }
                    catch (SocketException)
                    {
                        // suppress
                    }
                    catch (System.ObjectDisposedException)
                    {
                        // suppress
                    }
                    catch (System.NullReferenceException)
                    {
                        // suppress
                    }
                }
            }

            // Enable the reconnect process
            _reconnect = true;

            return true;
        }
        public bool Disconnect()
        {
            bool disconnect = true;

            // _reconnect is cleared first so the reconnect logic in Process does not reopen
            // sockets while they are being closed.
            _reconnect = false;

            List<ISocket> lc_2020 = _allconnection;
            lock (lc_2020)
            {
                if (_allconnection.Count > 0)
                {
                    disconnect = false;

                    for (int iiface = 0; iiface < _allconnection.Count; iiface++)
                    {
                        // Close the connection
                       ISocket _s = _allconnection[iiface];
                        _s.Disconnect();

                        // Remove it from the 'User Interface' if this is a ClientSocket object
                        _s.UserInterface = false;
                    }
                }
            }

            lc_2020 = _allconnectionSecured;
            lock (lc_2020)
            {
                if (_allconnectionSecured.Count > 0)
                {
                    disconnect = false;

                    for (int iiface = 0; iiface < _allconnectionSecured.Count; iiface++)
                    {
                        // Close the connection
                        ISocket _s = _allconnectionSecured[iiface];
                        _s.Disconnect();

                        // Remove it from the 'User Interface' if this is a ClientSocket object
                        _s.UserInterface = false;
                    }
                }
            }

            // With no sockets at all, no per-socket event will follow, so OnDisconnected is raised
            // here directly.
            if (disconnect)
            {
                InvokeOnDisconnected(new DisconnectedEventArgs(this));
            }

            return true;
        }
        public void SendData(byte[] transmitedData)
        {
            send_via_idlest(transmitedData, 0);
        }

        // Main method
        public void Process()
        {
            // This works on a snapshot, so sockets are processed outside the lock and event
            // handlers may add or drop sockets meanwhile.
            ISocket[] tmparray = null;

            // make a working list
            lock (_allconnection)
            {
                tmparray = _allconnection.ToArray();
            }

            // Process the main interface channels
            for (int iiface = 0; iiface < tmparray.Length; iiface++)
            {
                AppSocket S = (AppSocket)tmparray[iiface];

                // Check for connections to open
                if (S != null)
                {
                    S.Process();

                    // Copy over to the underlying sockets
                    if (S.ConnectionState == EnumSocketState.StateDisconnected)
                    {
                        // Attempt reconections ??
                        if (_reconnect)
                        {
                            // A disconnected socket retries once every 1000 passes. Each pass
                            // sleeps 1 ms here and 1 ms in the thread loop, so the gap between
                            // attempts is at least about 2 s.
                            if (S.ReconnectCountdown == 0)
                            {
                                S.Connect(_remotehost.ToString(), _remoteport);
                                S.ReconnectCountdown = 1000;
                            }
                            else
                            {
                                S.ReconnectCountdown--;
                                Thread.Sleep(1);
                            }
                        }
                    }
                    else
                    {
                        // Clear the attempts
                        if (( S.ReconnectCountdown > 0) && (S.ConnectionState == EnumSocketState.StateConnected))
                        {
                            // The countdown is reset only once fully connected, so a socket in any
                            // other state keeps its countdown.
                            S.ReconnectCountdown = 0;
                        }
                    }
                }
            }
        }
        public void ProcessSecured()
        {
            // Unlike Process, this holds the lock while each socket runs, so other threads that
            // change the secured list wait until the pass ends.
            lock (_allconnectionSecured)
            {
                for (int iiface = 0; iiface < _allconnectionSecured.Count; iiface++)
                {
                    AppSocket S = (AppSocket)_allconnectionSecured[iiface];

                    // Check for connections to open
                    if (S != null)
                    {
                        S.Process();

                        // Copy over to the underlying sockets
                        if (S.ConnectionState == EnumSocketState.StateDisconnected)
                        {
                            // Attempt reconections ??
                            if (_reconnect)
                            {
                                if (S.ReconnectCountdown == 0)
                                {
                                    S.Connect(_remotehost.ToString(), 80);
                                    S.ReconnectCountdown = 1000;
                                }
                                else
                                {
                                    S.ReconnectCountdown--;
                                    Thread.Sleep(1);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void ProcessPaired()
        {
            List<ISocket> lc1 = _allconnection;
            lock (lc1)
            {
            }
        }
        public void ProcessPairedSecured()
        {
            List<ISocket> lc1 = _allconnectionSecured;
            lock (lc1)
            {
            }
        }
        /// <summary>
        /// The search runs only after a sub-channel 255 packet has supplied the port. Thirteen
        /// empty receives in a row mark the server lost, and replies are raised as Iqp data.
        /// </summary>
        public void ProcessUdp()
        {
            // Find the srver if possible and not already done so
            if (!udpConnected && knowServerPort) udpConnected = _udp.ServerFinder(_remotehost, 99);

            // piggy back on this wiht a receive call        
            if (udpConnected)
            {
                _udp.ReceiveData();
                if (_udp.ReplyLength == 0)
                {
                    // suppress the client after about 3 seconds
                    udpActivityCounter++;
                    if (udpActivityCounter > 12)
                    {
                        udpActivityCounter = 0;
                        udpConnected = false;
                    }
                }
                else
                {
                    udpActivityCounter = 0;

                    // we have a reply ... kick out a reply event
                    byte[] _data = new byte[_udp.ReplyLength];
                    Array.Copy(_udp.ReplyBuffer, _data, _udp.ReplyLength);
                    ReceiveEventArgs rea = new ReceiveEventArgs(_data);
                    InvokeOnReceiveDataIqp(rea);
                }
            }
            else
            {
                // With no server found, each call blocks for 2 s.
                Thread.Sleep(2000);
            }
        }

        public bool AuthenticateAsServer()
        {
            return false;
        }

        private bool knowServerPort = false;

        // UDP methods
        private bool udpConnected = false;
        private int udpActivityCounter = 0; // keep going until no packets received

        private UdpSearcher _udp = new UdpSearcher();
    }
}
