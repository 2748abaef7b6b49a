/*
 * Groups several AppSocket connections that share one connection id into a single logical socket,
 * sorting them into an SSL list and a plain list as they are added. Outgoing data on each numbered
 * channel goes to the first connection of the preferred list, falling back to the other list.
 * Every send takes the next value of one shared packet counter. Incoming packets are dropped as
 * duplicates by their 16-bit sequence number, routed to a per-channel event by their channel
 * number, and acknowledged back over the connection they came in on. A static pool of worker
 * thread pairs calls Process, ProcessSecured and ProcessRtMi about every millisecond for each
 * registered instance, from construction until Disconnect or Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace TALRANIA.SecureMultiSocket
{
    [System.Runtime.Remoting.Contexts.Synchronization]
    public class SecureServerSocket: IDisposable, IMultiSocket, ISocket, IS21Socket
    {
        /// <summary>
        /// Shared UDP port counter for all instances. Each constructor pre-increments it, so the
        /// first instance gets 10001 and the next 10002, and ProcessUdp moves on to a further
        /// number after a failed probe.
        /// </summary>
        private static int globalUdpPort = 10000;
        private static readonly object errFileLock = new object(); // threads aborted together write the error file one at a time

        /// <summary>
        ///  Pooled worker threads; each one drives the processing of a single SecureServerSocket.
        /// </summary>
        /// 
        private class SecureServerSocketThread
        {
            /// <summary>
            /// An object is Running from Start until Stop or Destroy. Both loops read this field on
            /// every pass, so setting it to ThreadStopped ends them once the current Process call
            /// returns.
            /// </summary>
            enum eThreadState { ThreadStopped, ThreadSuspended, ThreadRunning };

            /// <summary>
            /// Objects whose threads currently serve a socket. Every add and remove locks the list
            /// object itself.
            /// </summary>
            private static List<SecureServerSocketThread> ActiveThreadList = new List<SecureServerSocketThread>();
            /// <summary>
            /// Idle objects kept for reuse, capped at 50 by UnregisterRunned. Their threads keep
            /// running with no socket and only sleep in the loop.
            /// </summary>
            private static List<SecureServerSocketThread> PasiveThreadList = new List<SecureServerSocketThread>();

            private Thread _ExecutionThread;
            private Thread _ExecutionThreadSecured;
            private Thread _ExecutionThreadUdp;
            private eThreadState _ThreadState;

            /// <summary>
            /// The socket these threads drive. It is null while the object sits in the idle list,
            /// and the loops check it before each call.
            /// </summary>
            public SecureServerSocket ChannelHandled=null;

            /// <summary>
            /// This thread function processes the unsecured connections of the handled socket
            /// </summary>
            /// 
            private void execute_thread()
            {
                // The outer handler only sees what escapes the loop itself, such as the abort from
                // Destroy, and ends the thread without writing anything.
                try
                {
                    bool done = false;
                    while (!done)
                    {
                        // Stopped ends the loop and Running processes the handled socket. Any
                        // other state only sleeps, which keeps the thread alive.
                        switch (_ThreadState)
                        {
                            case eThreadState.ThreadStopped:
                                done = true;
                                break;
                            case eThreadState.ThreadRunning:
                                try
                                {
                                    if (ChannelHandled != null)
                                    {
                                        // An exception from one pass is traced and swallowed, so a
                                        // failing socket is tried again on the next pass instead
                                        // of ending the thread.
                                        ChannelHandled.Process();
                                    }
                                }
                                catch (Exception e)
                                {
                                    System.Diagnostics.Trace.WriteLine(e.Message, "SecureServerSocket");
                                }
                                break;
                        }
                        // The 1 ms sleep keeps the poll from spinning a core, and it sets the pace
                        // for every handled socket, busy or idle.
                        Thread.Sleep(1);
                    }
                }
                catch (Exception)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.ResetColor();
                }
            }

            private void execute_thread_secured()
            {
                try
                {
                    bool done = false;
                    while (!done)
                    {
                        switch (_ThreadState)
                        {
                            case eThreadState.ThreadStopped:
                                done = true;
                                break;
                            case eThreadState.ThreadRunning:
                                try
                                {
                                    if (ChannelHandled != null)
                                    {
                                        // SSL connections and then the RT/MI client sockets are
                                        // processed on this same thread, so a slow call in one
                                        // delays the others.
                                        ChannelHandled.ProcessSecured();
                                        ChannelHandled.ProcessRtMi();
                                    }
                                }
                                catch (Exception e)
                                {
                                    System.Diagnostics.Trace.WriteLine(e.Message, "SecureServerSocket");
                                }
                                break;
                        }
                        Thread.Sleep(1);
                    }
                }
                catch (Exception e)
                {
                    // A thread abort from Destroy is raised again at the end of the inner catch
                    // and ends up here. Each aborted thread then appends one line to the error
                    // file under errFileLock.
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("ERROR at SecureServerSocketThread execute_thread_secured : " + e.Message);
                    Console.ResetColor();
                    lock (errFileLock) File.AppendAllText("SecureMultiSocket.err", "ERROR at SecureServerSocketThread execute_thread_secured : " + e.Message + "\r\n");
                }
            }

            private void execute_thread_udp()
            {

            }



            /// <summary>
            ///  called by initial creation
            /// </summary>
            ///        
            public void Create()
            {
                // Both threads are created here but not started. Start sets Running before
                // starting them, so the loops never see Stopped on their first pass.
                _ThreadState = eThreadState.ThreadStopped;
                if (_ExecutionThread == null)
                {
                    _ExecutionThread = new Thread(new ThreadStart(execute_thread));
                    _ExecutionThread.Name = "SecureServerSocket.ExecutionThread";
                    _ExecutionThread.IsBackground = true; // pooled threads never end: they must not keep the process alive
                }
                if (_ExecutionThreadSecured == null)
                {
                    _ExecutionThreadSecured = new Thread(new ThreadStart(execute_thread_secured));
                    _ExecutionThreadSecured.Name = "SecureServerSocket.ExecutionThreadSecured";
                    _ExecutionThreadSecured.IsBackground = true;
                }
            }

            /// <summary>
            /// called by final cleanup
            /// </summary>
            /// 
            public void Destroy()
            {
                try
                {
                    // Setting Stopped first lets loops that are between calls exit on their own.
                    // Abort then interrupts any thread still inside a Process call.
                    _ThreadState = eThreadState.ThreadStopped;
                    try
                    {
                        // Aborting a thread that was never started raises ThreadStateException,
                        // which is ignored. Any other failure is rethrown to the outer handler and
                        // logged, and then the thread fields are not cleared.
                        if (_ExecutionThread != null)
                            _ExecutionThread.Abort();
                        if (_ExecutionThreadSecured != null)
                            _ExecutionThreadSecured.Abort();
                        if (_ExecutionThreadUdp != null)
                            _ExecutionThreadUdp.Abort();
                    }
                    catch (System.Security.SecurityException)
                    {
                    }
                    catch (ThreadStateException)
                    {
                    }
                    catch
                    {
                        throw;
                    }
                    _ExecutionThread = null;
                    _ExecutionThreadSecured = null;
                    _ExecutionThreadUdp = null;
                }
                catch (Exception e)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("ERROR at SecureServerSocketThread Destroy : " + e.Message);
                    Console.ResetColor();
                    lock (errFileLock) File.AppendAllText("SecureMultiSocket.err", "ERROR at SecureServerSocketThread Destroy : " + e.Message + "\r\n");
                }
            }

            /// <summary>
            /// call to start the thread executing
            /// </summary>
            /// 
            public void Start()
            {
                // A reused idle object is still Running, so this returns at once and its existing
                // threads pick up the new ChannelHandled on their next pass.
                if (_ThreadState == eThreadState.ThreadRunning)
                    return;
                try
                {
                    // State is set before the threads start so that they enter the Running branch.
                    // A thread that has been started before cannot be started again; that
                    // ThreadStateException is swallowed.
                    _ThreadState = eThreadState.ThreadRunning;
                    _ExecutionThread.Start();
                    _ExecutionThreadSecured.Start();
                }
                catch (ThreadStateException)
                {
                }
                catch
                {
                    throw;
                }
            }

            /// <summary>
            /// call to stop the thread executing
            /// </summary>
            /// 
            public void Stop()
            {
                // Each Join waits up to one second, so Stop can block for a few seconds. A thread
                // that was never started throws ThreadStateException, which is ignored.
                _ThreadState = eThreadState.ThreadStopped;
                try
                {
                    if (_ExecutionThread != null)
                        _ExecutionThread.Join(1000);
                    if (_ExecutionThreadSecured != null)
                        _ExecutionThreadSecured.Join(1000);
                    if (_ExecutionThreadUdp != null)
                        _ExecutionThreadUdp.Join(1000);
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (ThreadStateException)
                {
                }
                catch (Exception e)
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("ERROR at SecureServerSocketThread Stop : " + e.Message);
                    Console.ResetColor();
                    lock (errFileLock) File.AppendAllText("SecureMultiSocket.err", "ERROR at SecureServerSocketThread Stop : " + e.Message + "\r\n");
                }
            }

            /// <summary>
            /// Assigns a pooled (or new) thread to the given socket and starts it.
            /// </summary>
            ///
            public static void RegisterRunned(SecureServerSocket runned)
            {
                // The idle list and the active list are locked one after the other and never
                // nested, in both this method and UnregisterRunned.
                SecureServerSocketThread ArunningThread;
                lock (PasiveThreadList)
                {
                    // With no idle object, a new pair of threads is created. Otherwise the object
                    // at index 0 is reused.
                    if (PasiveThreadList.Count == 0)
                    {
                        ArunningThread = new SecureServerSocketThread();
                        ArunningThread.Create();
                    }
                    else
                    {
                        // Released objects are appended at the end of the idle list, so index 0 is
                        // the one that has been idle longest.
                        ArunningThread = PasiveThreadList[0];
                        PasiveThreadList.Remove(ArunningThread);
                    }
                }
                lock (ActiveThreadList)
                {
                    ActiveThreadList.Add(ArunningThread);
                }
                // The socket is attached before Start, so a newly started thread finds it on its
                // first pass.
                ArunningThread.ChannelHandled = runned;
                ArunningThread.Start();
                Console.WriteLine("R Active/Pasive " + ActiveThreadList.Count + "/" + PasiveThreadList.Count);
            }

            /// <summary>
            /// Releases the thread handling the given socket back to the pool.
            /// </summary>
            /// 
            public static void UnregisterRunned(SecureServerSocket runned)
            {
                try
                {
                    SecureServerSocketThread threadHandled = null;
                    // The search runs over a copy of the active list and matches on ConnectionId,
                    // not on the instance. If two sockets share an id, the first active match is
                    // the one released.
                    foreach (SecureServerSocketThread thrd in ActiveThreadList.ToArray())
                    {
                        if (thrd.ChannelHandled.ConnectionId == runned.ConnectionId)
                        {
                            threadHandled = thrd;
                            break;
                        }
                    }

                    if (threadHandled != null)
                    {
                        // Detaching the socket first means the threads stop calling into it on
                        // their next pass, while the threads themselves keep running.
                        threadHandled.ChannelHandled = null;
                        lock (ActiveThreadList)
                        {
                            ActiveThreadList.Remove(threadHandled);
                        }
                        lock (PasiveThreadList)
                        {
                            // At most 50 idle objects are kept. Past that, the object is stopped
                            // and left out of both lists, and its threads end once they see
                            // Stopped.
                            if (PasiveThreadList.Count < 50)
                            {
                                PasiveThreadList.Add(threadHandled);
                            }
                            else
                            {
                                threadHandled.Stop();
                            }
                        }
                        Console.WriteLine("U Active/Pasive " + ActiveThreadList.Count + "/" + PasiveThreadList.Count);
                    }
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Does nothing: the pool creates threads on demand in RegisterRunned.
        /// </summary>
        void create_thread()
        {
        }

        void destroy_thread()
        {
            // Releases this instance's pool thread in the same way stop_thread does.
            stop_thread();
        }

        void start_thread()
        {
            // Hands this instance to a pooled thread pair, which starts calling Process,
            // ProcessSecured and ProcessRtMi on it right away.
            SecureServerSocketThread.RegisterRunned(this);
        }

        void stop_thread()
        {
            SecureServerSocketThread.UnregisterRunned(this);
        }

        /// <summary>
        /// Plain (non-SSL) connections. The address properties, Sending, the queue counts, SendData
        /// and SendDataListenerUdpPort read only this list.
        /// </summary>
        List<ISocket> _allconnection = new List<ISocket>();
        /// <summary>
        /// SSL connections, tried first for RT, Rtbo, Arm and Algo traffic. Both lists are locked
        /// on the list object itself.
        /// </summary>
        List<ISocket> _allconnectionSecured = new List<ISocket>();

        bool disposed;

        /// <summary>
        /// Bitmap of sequence numbers already seen: the row is sequence / 256 and the column is
        /// sequence % 256. Rows are added on demand, up to 256 rows for the full 16-bit range.
        /// </summary>
        private List<bool[]> checkSequence = new List<bool[]>();

        private object _UserInterface;
        private object _LinkedObject;
        long _connection_id;
        /// <summary>
        /// One packet counter shared by every channel and connection. It is post-incremented on
        /// each send and, being a short, wraps from 32767 to -32768 in an unchecked context.
        /// </summary>
        short _packet_ctr;
        ISocket _SocketRT;
        ISocket _SocketMI;
        ISocket _SocketRTBO;
        ISocket _SocketIQP;
        ISocket _GraphServerHandler;
        ISocket _AdminServerHandler;
        UdpServer _udp;
        bool useUdp;
        int usedUdpPort;


        /// <summary>
        /// MinValue makes the first reconnect check after a drop pass at once, because the elapsed
        /// time is far above nextSpan.
        /// </summary>
        DateTime lastRt = DateTime.MinValue;
        DateTime lastMi = DateTime.MinValue;
        /// <summary>
        /// Minimum gap of 20 seconds between reconnect attempts, timed separately for MI and RT.
        /// </summary>
        TimeSpan nextSpan = new TimeSpan(0, 0, 0, 20);
        /// <summary>
        /// Cleared only by Disconnect. After that, ProcessRtMi stops reconnecting RT and MI.
        /// </summary>
        bool reconnectRtMi = true;

        public SecureServerSocket(Int64 connectionId)
        {
            // start_thread runs before _connection_id is stored, so a pooled thread may call
            // Process while ConnectionId is still 0. UnregisterRunned later matches on the stored
            // id.
            globalUdpPort++;
            usedUdpPort = globalUdpPort;
            create_thread();
            start_thread();
            _connection_id = connectionId;
        }

        public SecureServerSocket(ISocket firstSocket)
        {
            // Only an AppSocket is accepted. The socket is not added here; callers such as
            // RedirectSocket call AddSocket afterwards.
            if (!(firstSocket is AppSocket)) throw new ArgumentException();
            globalUdpPort++;
            usedUdpPort = globalUdpPort;
            AppSocket appSocket = firstSocket as AppSocket;
            create_thread();
            start_thread();
            // The logical connection id is the last id that the first socket received.
            _connection_id = appSocket.LastReceivedIdn;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                // The pool thread is released before the disposed check. A repeated Dispose
                // therefore runs the unregister again, which finds no match and does nothing.
                stop_thread();
                destroy_thread();

                if (disposed)
                    return;
                disposed = true;

                lock (_allconnection)
                {
                    // The cast to AppSocket throws for any other ISocket type. AddSocket only ever
                    // adds AppSocket instances to either list.
                    List<AppSocket> tmp = new List<AppSocket>();
                    for (int i = 0; i < _allconnection.Count; i++) tmp.Add((AppSocket)_allconnection[i]);

                    for (int i = 0; i < tmp.Count; i++)
                        tmp[i].Dispose(); // the pump is stopped: a queued Disconnect would never run
                    _allconnection.Clear();
                }

                lock (_allconnectionSecured)
                {
                    List<AppSocket> tmp = new List<AppSocket>();
                    for (int i = 0; i < _allconnectionSecured.Count; i++) tmp.Add((AppSocket)_allconnectionSecured[i]);

                    for(int i=0;i<tmp.Count;i++)
                        tmp[i].Dispose();
                    _allconnectionSecured.Clear();
                }

                // Teardown order is: plain connections, SSL connections, the UDP helper, then the
                // MI, RT, IQP and RTBO client sockets.
                if (_udp != null)
                {
                    _udp.Dispose();
                }

                if (_SocketMI != null)
                    _SocketMI.Dispose();
                if (_SocketRT != null)
                    _SocketRT.Dispose();
                if (_SocketIQP != null)
                    _SocketIQP.Dispose();
                if (_SocketRTBO != null)
                    _SocketRTBO.Dispose();

                // After the disposed guard this runs at most once per instance, with this object
                // as the disconnected socket, provided no earlier step threw.
                if (OnDisconnected != null) OnDisconnected(this, new DisconnectedEventArgs(this));
            }
            catch (Exception e)
            {
                // A failure above is written to the console and appended to SecureMultiSocket.err.
                // The teardown steps after the failing one are skipped and nothing is rethrown.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("ERROR at SecureServerSocket Dispose : " + e.Message);
                Console.ResetColor();
                lock (errFileLock) File.AppendAllText("SecureMultiSocket.err", "ERROR at SecureServerSocket Dispose : " + e.Message + "\r\n");
            }
        }


        #region Protected member functions

        private void ss_OnConnected(object sender, ConnectedEventArgs e)
        {
            if (OnConnected != null) OnConnected(this, e);
        }

        private void ss_OnDisconnected(object sender, DisconnectedEventArgs e)
        {
            // The outer OnDisconnected is forwarded only when no connection in either list still
            // reports Connected. For example, with one plain and one SSL link, the plain one
            // dropping stays silent while the SSL one is up.
            lock (_allconnection)
            {
                for (int i = 0; i < _allconnection.Count; i++)
                    if (_allconnection[i].Connected)
                        return;
            }
            lock (_allconnectionSecured)
            {
                for (int i = 0; i < _allconnectionSecured.Count; i++)
                    if (_allconnectionSecured[i].Connected)
                        return;
            }
            if (OnDisconnected != null) OnDisconnected(this, e);
        }

        private void ss_OnReceiveData(object sender, ReceiveEventArgs e)
        {
            InvokeOnReceiveData(e);
        }

        private void ss_OnNewPacket(object sender,AppDataEventArgs e)
        {
            // Headers shorter than four bytes are ignored entirely, with no dispatch and no
            // acknowledgement.
            if (e.Header.Count < 4) return;
            // Bytes 0 and 1 form a little-endian sequence number in 0..65535. For example, header
            // bytes 0x34, 0x12 give 4660, which is row 18, column 52.
            int sequence = e.Header[0] + (e.Header[1] << 8);
            int line = sequence / 256;
            int page = sequence % 256;


            // Rows are appended until the row index exists. A first packet with sequence 65535
            // adds all 256 rows at once.
            while (line >= checkSequence.Count)
                checkSequence.Add(new bool[256]);
            // A duplicate returns before dispatch and before the ack, so no second acknowledgement
            // is sent for it.
            if (checkSequence[line][page]) //ja vzēmām šo paketi - izmetam nost.
                return;
            checkSequence[line][page] = true;
            int ahead = (sequence + 32768) % 65536; // free the number again before the counter wraps to it
            // The slot is cleared only if its row already exists. Receiving 4660 clears 37428 (row
            // 146, column 52), and receiving 37428 clears 4660, so a number is accepted again once
            // the counter has gone half way round.
            if (ahead / 256 < checkSequence.Count) checkSequence[ahead / 256][ahead % 256] = false;
            

            // Bytes 2 and 3 give the little-endian channel number, which selects the event raised
            // below.
            int channel = e.Header[2] + (e.Header[3] << 8);
            ReceiveEventArgs re = new ReceiveEventArgs(e.Data);
            switch (channel)
            {
                case 1:
                    InvokeOnReceiveDataRt(re);
                    break;
                case 2:
                    InvokeOnReceiveDataRtbo(re);
                    break;
                case 3:
                    InvokeOnReceiveDataIqp(re);
                    break;
                case 4:
                    InvokeOnReceiveDataMi(re);
                    break;
                case 9:
                    InvokeOnReceiveDataAdmin(re);
                    break;
                case 10:
                    InvokeOnReceiveDataGraph(re);
                    break;
                case 11:
                    InvokeOnReceiveDataArm(re);
                    break;
                case 12:
                    InvokeOnReceiveDataAlgo(re);
                    break;
                // Channel 255 is the one SendDataListenerUdpPort uses. Such packets raise no event
                // but are still acknowledged.
                case 255:
                    break;
                // Any unlisted channel, including 0 from SendData, goes to the general
                // OnReceiveData event.
                default:
                    InvokeOnReceiveData(re);
                    break;
            }
            //Apgriežam datus atpakaļ.
            byte[] header = new byte[e.Header.Count];
            // The whole received header, with sequence and channel, is echoed through SendAck on
            // the connection that raised the packet, so each ack goes back the way its packet
            // came.
            e.Header.CopyTo(header, 0);
            ((AppSocket)sender).SendAck(header);
        }

        private void ss_OnAck(object sender, AckDataEventArgs e)
        {
        }

        private void ss_OnNak(object sender, NakDataEventArgs e)
        {
        }

        //MULTI BASED
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRT;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataMI;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataRtbo;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataIqp;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataAdmin;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataGraph;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataArm;
        public event EventHandler<ReceiveEventArgs> OnReceiveDataAlgo;


        /// <summary>
        /// RT is sent over SSL first. The two-argument overload below sends RT plain-first instead.
        /// </summary>
        public void SendDataRT(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 1);
        }
        public void SendDataRT(byte[] transmitedData, bool unsecured)
        {
            send_via_idlest_unsecured(transmitedData, 1);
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
        public void SendDataArm(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 11);
        }

        public void SendDataAlgo(byte[] transmitedData)
        {
            send_via_idlest_secured(transmitedData, 12);
        }


        public void SendDataUdp(byte[] transmitedData)
        {
            if (!useUdp) //NO UDP: fall back to the IQP channel.
            {
                SendDataIqp(transmitedData);
                return;
            }

            // Send failures of the listed kinds are dropped silently. Any other exception is
            // rethrown to the caller.
            try
            {
                _udp.SendData(transmitedData);
            }
            catch (ArgumentException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch
            {
                throw;
            }

        }

        public void SendDataListenerUdpPort(byte[] transmitedData)
        {
            // The port goes out as four little-endian bytes on channel 255; for example, 10001
            // (0x2711) becomes 0x11, 0x27, 0x00, 0x00. It is sent only over the first plain
            // connection, so nothing is sent when only SSL links exist.
            int UdpPortToListen = usedUdpPort;
            byte[] packet = new byte[4];
            packet[0] = (byte)((int)(UdpPortToListen) & 0xFF);
            packet[1] = (byte)((int)(UdpPortToListen >> 8) & 0xFF);
            packet[2] = (byte)((int)(UdpPortToListen >> 16) & 0xFF);
            packet[3] = (byte)((int)(UdpPortToListen >> 24) & 0xFF);
            send_via_idlest(packet, 255);
        }

        public ISocket SocketMI { get { return _SocketMI; } set { _SocketMI = value; } }
        public ISocket SocketRT { get { return _SocketRT; } set { _SocketRT = value; } }
        public ISocket SocketRtbo { get { return _SocketRTBO; } set { _SocketRTBO = value; } }
        public ISocket SocketIqp { get { return _SocketIQP; } set { _SocketIQP = value; } }
        public ISocket GraphServerHandler { get { return _GraphServerHandler; } set { _GraphServerHandler = value; } }
        public ISocket AdminServerHandler { get { return _AdminServerHandler; } set { _AdminServerHandler = value; } }

        /// <summary>
        /// Sends data using the first unsecured connection, if there is one.
        /// </summary>
        /// <param name="transmitedData"></param>
        /// <param name="channel"></param>
        void send_via_idlest(byte[] transmitedData, short channel)
        {
            // Picks index 0 of the plain list. With no plain connection, the data is dropped
            // without an error.
            AppSocket appSocket = null;
            if (appSocket == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0)
                    {
                        appSocket = (AppSocket)_allconnection[0];
                    }
                }
            }
            if (appSocket == null)
            {
                return ;
            }
            // Each send takes one value of the shared counter, whatever its channel.
            appSocket.SendData(transmitedData, _packet_ctr++, channel);
        }

        /// <summary>
        /// Sends data preferring non-secured connections, falling back to secured ones.
        /// </summary>
        /// <param name="transmitedData"></param>
        /// <param name="channel"></param>
        void send_via_idlest_unsecured(byte[] transmitedData, short channel)
        {
            AppSocket appSocket = null;
            if (appSocket == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0)
                    {
                        appSocket = (AppSocket)_allconnection[0];
                    }
                }
            }
            
            if (appSocket == null)
            {
                //send non-critical traffic via secured connections, if others are not opened...
                lock (_allconnectionSecured)
                {
                    if (_allconnectionSecured.Count > 0)
                    {
                        appSocket = (AppSocket)_allconnectionSecured[0];
                    }
                }
            }

            if(appSocket==null)
            {
                return ;
            }
            appSocket.SendData(transmitedData, _packet_ctr++, channel);
        }

        //with secured preference, falling back to unsecured...

        void send_via_idlest_secured(byte[] transmitedData, short channel)
        {
            // Mirror of send_via_idlest_unsecured: the first SSL connection, else the first plain
            // one, else nothing is sent.
            AppSocket appSocket = null;
            if (appSocket == null)
            {
                lock (_allconnectionSecured)
                {
                    if (_allconnectionSecured.Count > 0)
                    {
                        appSocket = (AppSocket)_allconnectionSecured[0];
                    }
                }
            }

            if (appSocket == null)
            {
                lock (_allconnection)
                {
                    if (_allconnection.Count > 0)
                    {
                        appSocket = (AppSocket)_allconnection[0];
                    }
                }
            }

            if (appSocket == null)
            {
                return;
            }
            // Like the other send paths, this takes one counter value per call and reports nothing
            // when no connection exists.
            appSocket.SendData(transmitedData, _packet_ctr++, channel);
        }


        private void InvokeOnReceiveDataRt(ReceiveEventArgs ea)
        {
            if (OnReceiveDataRT != null) OnReceiveDataRT(this, ea);
        }
        private void InvokeOnReceiveDataRtbo(ReceiveEventArgs ea)
        {
            if (OnReceiveDataRtbo != null) OnReceiveDataRtbo(this, ea);
        }
        private void InvokeOnReceiveDataIqp(ReceiveEventArgs ea)
        {
            if (OnReceiveDataIqp != null) OnReceiveDataIqp(this, ea);
        }
        private void InvokeOnReceiveDataMi(ReceiveEventArgs ea)
        {
            if (OnReceiveDataMI != null) OnReceiveDataMI(this, ea);
        }

        private void InvokeOnReceiveDataAdmin(ReceiveEventArgs ea)
        {
            if (OnReceiveDataAdmin != null) OnReceiveDataAdmin(this, ea);
        }

        private void InvokeOnReceiveDataGraph(ReceiveEventArgs ea)
        {
            if (OnReceiveDataGraph != null) OnReceiveDataGraph(this, ea);
        }

        private void InvokeOnReceiveDataArm(ReceiveEventArgs ea)
        {
            if (OnReceiveDataArm != null) OnReceiveDataArm(this, ea);
        }
        private void InvokeOnReceiveDataAlgo(ReceiveEventArgs ea)
        {
            if (OnReceiveDataAlgo != null) OnReceiveDataAlgo(this, ea);
        }

        private void InvokeOnReceiveData(ReceiveEventArgs ea)
        {
            if (OnReceiveData != null) OnReceiveData(this, ea);
        }

        private void InvokeOnConnectionDropped(DisconnectedEventArgs arg)
        {
            if (OnConnectionDropped != null) OnConnectionDropped(this, arg);
        }
        //ISocket by default
        public event EventHandler<NewClientEventArgs> OnNewConnection;
        public event EventHandler<DisconnectedEventArgs> OnConnectionDropped;
        public event EventHandler<ReceiveEventArgs> OnReceiveData;
        public event EventHandler<ConnectedEventArgs> OnConnected;
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;

        #endregion

        #region Public member properties
        /// <summary>
        /// Counts plain connections only; SSL connections are not included.
        /// </summary>
        public int ConnectionCount { get { lock (_allconnection)return _allconnection.Count; } }
        /// <summary>
        /// Collection&lt;T&gt; wraps the given list instead of copying it. The returned object
        /// therefore shows later adds and removes, and the lock only covers building the wrapper.
        /// </summary>
        public Collection<ISocket> Connections { get { lock (_allconnection)return new Collection<ISocket>(_allconnection); } }
        /// <summary>
        /// The address and port getters report the first plain connection, or loopback and 0 when
        /// there is none. Their setters ignore the value.
        /// </summary>
        public IPAddress RemoteHost { get { lock (_allconnection) if (_allconnection.Count > 0) return _allconnection[0].RemoteHost; else return IPAddress.Loopback; } set { } }
        public int RemotePort { get { lock (_allconnection) if (_allconnection.Count > 0) return _allconnection[0].RemotePort; else return 0; } set { } }
        public string RemoteId { get { lock (_allconnection) if (_allconnection.Count > 0) return _allconnection[0].RemoteId; else return ""; } }
        public IPAddress Localhost { get { lock (_allconnection) if (_allconnection.Count > 0) return _allconnection[0].Localhost; else return IPAddress.Loopback; } set { } }
        public int LocalPort { get { lock (_allconnection) if (_allconnection.Count > 0)return _allconnection[0].LocalPort; else return 0; } set { } }
        public string LocalId
        {
            get
            {
                // The connection id as 16 lowercase hex digits, so 255 gives 00000000000000ff. It
                // is empty when no plain connection exists, even if SSL ones do.
                lock (_allconnection)
                    if (_allconnection.Count > 0)
                        return ConnectionId.ToString("x16");
                    else
                        return "";
            }
        }
        public object UserInterface { get { return _UserInterface; } set { _UserInterface = value; } }
        public object LinkedObject { get { return _LinkedObject; } set { _LinkedObject = value; } }
        /// <summary>
        /// True as soon as any connection in either list is connected; the plain list is checked
        /// first.
        /// </summary>
        public bool Connected
        {
            get
            {
                lock (_allconnection)
                {
                    for (int i = 0; i < _allconnection.Count; i++)
                    {
                        if (((AppSocket)_allconnection[i]).Connected)
                            return true;
                    }
                }
                lock (_allconnectionSecured)
                {
                    for (int i = 0; i < _allconnectionSecured.Count; i++)
                    {
                        if (((AppSocket)_allconnectionSecured[i]).Connected)
                            return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Sending and both queue counts sum or scan the plain connections only.
        /// </summary>
        public bool Sending
        {
            get
            {
                lock (_allconnection)
                {
                    for (int i = 0; i < _allconnection.Count; i++)
                    {
                        if (_allconnection[i].Sending)
                            return true;
                    }
                }
                return false;
            }
        }
        public int XmtQueueCount
        {
            get
            {
                int n = 0;
                lock (_allconnection)
                {
                    for (int i = 0; i < _allconnection.Count; ++i)
                    {
                        ISocket a = (ISocket)_allconnection[i];
                        n += a.XmtQueueCount;
                    }
                }
                return n;
            }
        }
        public int RcvQueueCount
        {
            get
            {
                int n = 0;
                lock (_allconnection)
                {
                    for (int i = 0; i < _allconnection.Count; ++i)
                    {
                        ISocket a = (ISocket)_allconnection[i];
                        n += a.RcvQueueCount;
                    }
                }
                return n;
            }
        }

        public Int64 ConnectionId { get { return _connection_id; } }

        private bool _trace;

        public bool TraceStatus
        {
            get { return _trace; }
            set
            {
                _trace = value;
                // Only connections listed now get the flag. AddSocket does not apply it to sockets
                // added later.
                lock (_allconnection)
                {
                    for (int a = 0; a < _allconnection.Count; a++)
                    {
                        ((AppSocket)_allconnection[a]).TraceStatus = _trace;
                    }
                }
            }
        }

        public bool TraceDataFinal
        {
            set
            {
                // This sets a static on AppSocket, so it affects every AppSocket in the process,
                // not only this instance's.
                AppSocket.TraceDataFinal = value;
            }
        }
        #endregion

        #region Public static functions

        public static ISocket CreateSocket(bool useSsl)
        {
            return new AppSocket(useSsl);
        }

        public static ISocket CreateSocket(TcpClient client, bool useSsl)
        {
            return new AppSocket(client, useSsl);
        }

        static public SecureServerSocket RedirectSocket(TcpClient client, bool useSsl, IPAddress address, int port)
        {
            // Builds the server socket from the client connection, with its id taken from
            // LastReceivedIdn. It then adds the socket and sends a redirect frame with the given
            // address and port.
            AppSocket appSocket = new AppSocket(client, useSsl);
            SecureServerSocket mms = new SecureServerSocket(appSocket);
            mms.AddSocket(appSocket);

            // The redirect payload is five shorts: four address bytes, each 0..255, then the port.
            // Only the first four address bytes are taken, which is the whole address for IPv4.
            short[] data = new short[5];
            byte[] ip = address.GetAddressBytes();
            data[0] = ip[0];
            data[1] = ip[1];
            data[2] = ip[2];
            data[3] = ip[3];
            // The port is cast to short, so values above 32767 travel as negatives; for example,
            // 40000 becomes -25536.
            data[4] = (short)port;
            appSocket.SendRedirect(data);
            return mms;
        }

        #endregion

        #region Public member functions

        /// <summary>
        /// Handlers are attached before the socket joins a list. Adding the same socket twice
        /// attaches them again and lists the socket twice.
        /// </summary>
        public int AddSocket(ISocket socket)
        {
            AppSocket appSocket = (AppSocket)socket;
            appSocket.OnConnected += new EventHandler<ConnectedEventArgs>(ss_OnConnected);
            appSocket.OnDisconnected += new EventHandler<DisconnectedEventArgs>(ss_OnDisconnected);
            appSocket.OnReceiveData += new EventHandler<ReceiveEventArgs>(ss_OnReceiveData);
            appSocket.OnNewPacket += new EventHandler<AppDataEventArgs>(ss_OnNewPacket);
            appSocket.OnAck += new EventHandler<AckDataEventArgs>(ss_OnAck);
            appSocket.OnNak += new EventHandler<NakDataEventArgs>(ss_OnNak);
            // IsUseSSL decides which list the socket joins, and with it which process loop drives
            // it and which send preference applies.
            if (appSocket.IsUseSSL)
            {
                lock(_allconnectionSecured)
                    _allconnectionSecured.Add(appSocket);
            }
            else
            {
                lock(_allconnection)
                    _allconnection.Add(appSocket);
            }
            if (OnNewConnection != null)
                OnNewConnection(this, new NewClientEventArgs(socket));
            // The returned count covers plain connections only and is read after the lock is
            // released. Adding an SSL socket therefore returns the unchanged plain count.
            return _allconnection.Count;
        }

        public void DropSocket(ISocket socket)
        {
            AppSocket appSocket = (AppSocket)socket;
            // OnConnectionDropped fires while the socket is still listed and not yet disposed. The
            // socket is then removed from both lists and disposed.
            InvokeOnConnectionDropped(new DisconnectedEventArgs(appSocket));
            lock (_allconnection)
                _allconnection.Remove(appSocket);
            lock (_allconnectionSecured)
                _allconnectionSecured.Remove(appSocket);
            appSocket.Dispose();
        }

        public bool HasAsChild(ISocket socket)
        {
            lock (_allconnection)
            {
                if (_allconnection.Contains((AppSocket)socket)) return true;
            }

            lock (_allconnectionSecured)
            {
                if (_allconnectionSecured.Contains((AppSocket)socket)) return true;
            }

            return false;
        }

        // Client intention
        public bool Connect(string host, int port)
        {
            return true;
        }

        // Client intention
        public bool Connect()
        {
            return true;
        }

        /// <summary>
        /// Stop the server.
        /// </summary>
        /// <returns>Does not matter.</returns>
        public bool Disconnect()
        {
            // Each list is copied, and every connection is asked to disconnect while that list's
            // lock is held.
            lock (_allconnection)
            {
                List<AppSocket> tmp = new List<AppSocket>();
                for (int i = 0; i < _allconnection.Count; i++) tmp.Add((AppSocket)_allconnection[i]);
                for (int i = 0; i < tmp.Count; i++)
                    tmp[i].Disconnect();
            }

            lock (_allconnectionSecured)
            {
                List<AppSocket> tmp = new List<AppSocket>();
                for (int i = 0; i < _allconnectionSecured.Count; i++) tmp.Add((AppSocket)_allconnectionSecured[i]);
                for (int i = 0; i < tmp.Count; i++)
                    tmp[i].Disconnect();
            }

            // RT/MI reconnect is turned off before those sockets are disconnected, so ProcessRtMi
            // does not reopen them.
            reconnectRtMi = false;
            if (_SocketMI != null) _SocketMI.Disconnect();
            if (_SocketRT != null) _SocketRT.Disconnect();

            // The 10 ms pause gives the pool threads, which poll every millisecond, a few passes
            // over the disconnecting sockets before stop_thread detaches this instance from them.
            Thread.Sleep(10);
            stop_thread();
            return true;
        }

        /// <summary>
        /// To the best or socket.
        /// </summary>
        /// <param name="transmitedData">Data.</param>
        public void SendData(byte[] transmitedData)
        {
            // Channel 0 goes over the first plain connection only, with no SSL fallback.
            send_via_idlest(transmitedData, 0);
        }

        public void Process()
        {
            // Works on a copy, so other threads can add or remove sockets while each one is
            // processed outside the lock.
            ISocket[] tmpArray = new ISocket[0];

            try
            {
                lock (_allconnection)
                {
                    tmpArray = _allconnection.ToArray();
                }
            }
            catch (ArgumentException)
            {
                return;
            }

            foreach (ISocket sock in tmpArray)
            {
                AppSocket ass = (AppSocket)sock;
                if (ass != null)
                {
                    ass.Process();
                    // Plain connections that have reached StateDisconnected are removed here.
                    // OnDisconnected is raised only when this empties the plain list, whatever the
                    // SSL list still holds.
                    if (ass.ConnectionState == EnumSocketState.StateDisconnected) //drop
                    {
                        bool noneLeft;
                        lock (_allconnection)
                        {
                            _allconnection.Remove(ass);
                            noneLeft = _allconnection.Count == 0;
                        }
                        if (noneLeft)
                            if (OnDisconnected != null) OnDisconnected(this, new DisconnectedEventArgs(ass));
                    }
                }
            }
        }

        public void ProcessRtMi()
        {
            // MI is handled before RT. Each is processed on every pass whether it is connected or
            // not, and reconnects only while reconnectRtMi is set.
            if (_SocketMI != null)
            {
                _SocketMI.Process();
                if (!_SocketMI.Connected && reconnectRtMi)
                {
                    // Reconnects at most once per nextSpan. If the last attempt was at t=0, a
                    // check at t=15 s waits and one at t=21 s connects. Exactly 20 s does not
                    // count, since CompareTo must return above zero.
                    TimeSpan ts = System.DateTime.Now - lastMi;
                    if (ts.CompareTo(nextSpan) > 0)
                    {
                        lastMi = DateTime.Now;
                        _SocketMI.Connect();
                    }
                }
            }

            if (_SocketRT != null)
            {
                _SocketRT.Process();
                if (!_SocketRT.Connected && reconnectRtMi)
                {
                    TimeSpan ts1 = System.DateTime.Now - lastRt;
                    if (ts1.CompareTo(nextSpan) > 0)
                    {
                        lastRt = DateTime.Now;
                        _SocketRT.Connect();
                    }
                }
            }
        }

        /// <summary>
        /// Processes SSL connections only. Unlike Process, it removes nothing and raises no event
        /// when one of them disconnects.
        /// </summary>
        public void ProcessSecured()
        {
            ISocket[] tmpArray = new ISocket[0];

            try
            {
                lock (_allconnectionSecured)
                {
                    tmpArray = _allconnectionSecured.ToArray();
                }
            }
            catch (ArgumentException)
            {
                return;
            }

            foreach (ISocket sock in tmpArray)
            {
                AppSocket ass = (AppSocket)sock;
                if (ass != null)
                {
                    ass.Process();
                }
            }
        }

        public void ProcessUdp()
        {
            // Until a FindMe probe on the current port succeeds, each failed call advances this
            // instance to the next shared port number. After a success, the probe is repeated on
            // the same port on each call.
            if(!useUdp)
            {
                if (_udp.FindMe(99, usedUdpPort))
                {
                    useUdp = true;
                }
                else
                {
                    globalUdpPort++;
                    usedUdpPort = globalUdpPort;
                }
            }
            else
            {
                _udp.FindMe(99, usedUdpPort);
            }
            
        }
        // Server intenion - no implementation.
        public bool AuthenticateAsServer()
        {
            return false;
        }

        #endregion
    }
}
