/*
 * Runs a background thread that repeatedly calls Process, which steps every SecureSocket
 * registered with AddSocket and reconnects those that stay disconnected. The constructor creates
 * and starts the thread. Dispose or the finalizer stops it by setting _ThreadState to
 * ThreadStopped, waits briefly through Join, then aborts it. _ThreadState is the only signal
 * between the caller's thread and the loop, and _AllConnection is read through array copies in
 * Process and RcvQueueCount. Events are raised only through the Invoke methods, which skip raising
 * when no handler is attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace TALRANIA.SecureMultiSocket
{
    using System.Collections.ObjectModel;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    public class SecureSocketRunner : IMultiSocket
    {
        /// <summary>
        /// Null before create_thread and after destroy_thread; stop_thread returns early in that
        /// case.
        /// </summary>
        private Thread _ExecutionThread;
        /// <summary>
        /// Entries can be null when a socket that is not a SecureSocket is added, because AddSocket
        /// stores the result of an as-cast.
        /// </summary>
        private List<SecureSocket> _AllConnection = new List<SecureSocket>();
        private eThreadState _ThreadState;
        /// <summary>
        /// Shared by all instances: each runner adds its thread here on creation and removes it
        /// when the thread is destroyed.
        /// </summary>
        private static ArrayList ThreadList = new ArrayList();

        public SecureSocketRunner()
        {
            // create_thread must run first, since start_thread calls Start on _ExecutionThread
            // without a null check.
            create_thread();
            start_thread();
        }
        ~SecureSocketRunner()
        {
            // The finalizer runs the same stop-and-destroy sequence as Dispose(true).
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            // Once cleanup has run, SuppressFinalize keeps the finalizer from running the sequence
            // a second time.
            System.GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool status)
        {
            // Order matters: stop_thread gives the loop up to one second to see ThreadStopped and
            // return before destroy_thread aborts whatever is still running. status is not read,
            // so both paths do the same work.
            stop_thread();
            destroy_thread();
        }

        private enum eThreadState
        {
            ThreadStopped = 0,
            ThreadSuspended = 1,
            ThreadRunning = 2
        }

        /// <summary>
        /// Reads _ThreadState on every pass: ThreadStopped ends the loop and the thread, and
        /// ThreadRunning calls Process once. A state with no case, such as ThreadSuspended, lets
        /// the loop spin without calling Process. There is no wait between passes, so the loop runs
        /// as fast as Process returns.
        /// </summary>
        private void execute_thread()
        {
            bool threadAlive = true;

            while (threadAlive == true)
            {
                switch (_ThreadState)
                {
                    case eThreadState.ThreadStopped:
                        {
                            threadAlive = false;
                        }
                        break;
                    case eThreadState.ThreadRunning:
                        {
                            try
                            {
                                // Exceptions are traced and swallowed so the loop keeps running; a
                                // throwing socket still cuts short the rest of that pass.
                                Process();
                            }
                            catch (Exception e)
                            {
                                System.Diagnostics.Trace.WriteLine(e.Message, "SecureSocketRunner");
                            }
                        }
                        break;
                }
            }
        }

        private void create_thread()
        {
            // Keeps an existing thread, so repeated calls do nothing.
            if (_ExecutionThread != null)
            {
                return;
            }
            // Stays ThreadStopped until start_thread sets ThreadRunning.
            _ThreadState = eThreadState.ThreadStopped;

            _ExecutionThread = new Thread(new ThreadStart(execute_thread));
            _ExecutionThread.Name = "SecureSocketRunner";

            ThreadList.Add(_ExecutionThread);
        }

        private void destroy_thread()
        {
            // Set first so that a thread still looping leaves at its next check.
            _ThreadState = eThreadState.ThreadStopped;
            try
            {
                if (_ExecutionThread != null)
                {
                    // Security and thread-state failures from Abort are ignored. Any other
                    // exception propagates before the lines below run, leaving the thread in
                    // ThreadList and the field set.
                    _ExecutionThread.Abort();
                }
            }
            catch (System.Security.SecurityException)
            {

            }
            catch (System.Threading.ThreadStateException)
            {

            }
            catch
            {
                throw;
            }
            // Clearing the field lets create_thread build a new thread later.
            ThreadList.Remove(_ExecutionThread);
            _ExecutionThread = null;
        }

        private void start_thread()
        {
            // Guards against a second Start, which a Thread object does not allow.
            if (_ThreadState == eThreadState.ThreadRunning)
            {
                return;
            }
            try
            {
                // State is set before Start so the loop's first read already sees ThreadRunning;
                // set afterwards, the new thread could read ThreadStopped and exit at once.
                _ThreadState = eThreadState.ThreadRunning;
                // Start on an already started thread throws ThreadStateException, which is
                // swallowed, leaving _ThreadState as ThreadRunning.
                _ExecutionThread.Start();
            }
            catch (System.Threading.ThreadStateException)
            {

            }
            catch
            {
                throw;
            }

        }
        private void stop_thread()
        {
            if (_ExecutionThread == null)
            {
                return;
            }
            // The loop sees this on its next pass and returns.
            _ThreadState = eThreadState.ThreadStopped;
            try
            {
                // Waits at most 1000 ms and does not report whether the thread ended;
                // destroy_thread deals with a thread that is still alive. Join on a thread that
                // was never started throws ThreadStateException, which is ignored.
                _ExecutionThread.Join(1000);
            }
            catch (System.ArgumentOutOfRangeException)
            {

            }

            catch (System.Threading.ThreadStateException)
            {

            }
            catch
            {
                throw;
            }
        }

        #region IMultiSocket Members

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public event EventHandler<NewClientEventArgs> OnNewConnection;
        public event EventHandler<DisconnectedEventArgs> OnConnectionDropped;

        protected virtual void InvokeOnNewConnection(NewClientEventArgs connectionData)
        {
            if (OnNewConnection != null)
            {
                OnNewConnection(this, connectionData);
            }
        }
        protected virtual void InvokeOnConnectionDropped(DisconnectedEventArgs connectionData)
        {
            if (OnConnectionDropped != null)
            {
                OnConnectionDropped(this, connectionData);
            }
        }

        private string _Name;

        #endregion
        #region ISocket

        /// <summary>
        /// Factories that each return a new SecureSocket; the second wraps the given TcpClient.
        /// </summary>
        public static ISocket CreateSocket(Boolean useSsl)
        {
            return new SecureSocket(useSsl);
        }
        public static ISocket CreateSocket(TcpClient client, Boolean useSsl)
        {
            return new SecureSocket(client, useSsl);
        }
        /// <summary>
        /// Returns the number of entries after the add, counting duplicates and null entries, since
        /// the list accepts the same socket twice.
        /// </summary>
        public int AddSocket(ISocket socket)
        {
            _AllConnection.Add(socket as SecureSocket);
            return _AllConnection.Count;
        }
        public void DropSocket(ISocket socket)
        {
           
            // Remove takes out only the first matching entry, so a socket added twice stays once.
            // A socket that is not a SecureSocket casts to null and removes the first null entry,
            // if any.
            _AllConnection.Remove(socket as SecureSocket);
        }
        public int ConnectionCount
        { get { return 0; } }
        /// <summary>
        /// Builds a fresh collection on each call, so changes to it do not touch _AllConnection;
        /// null entries are copied as null.
        /// </summary>
        public Collection<ISocket> Connections
        {
            get
            {
                Collection<ISocket> connections = new Collection<ISocket>();

                foreach (var socket in _AllConnection)
                {
                    connections.Add(socket as ISocket);
                }
                return new Collection<ISocket>(connections);
            }
        }
        public event EventHandler<ReceiveEventArgs> OnReceiveData;
        public event EventHandler<ConnectedEventArgs> OnConnected;
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;

        protected virtual void InvokeOnReceiveData(ReceiveEventArgs receivedData)
        {
            if (OnReceiveData != null)
            {
                OnReceiveData(this, receivedData);
            }
        }
        protected virtual void InvokeOnConnected(ConnectedEventArgs connectedData)
        {
            if (OnConnected != null)
            {
                OnConnected(this, connectedData);
            }
        }
        protected virtual void InvokeOnDisconnected(DisconnectedEventArgs disconnectedData)
        {
            if (OnDisconnected != null)
            {
                OnDisconnected(this, disconnectedData);
            }
        }

        public IPAddress RemoteHost { get { return null; } set { } }
        public int RemotePort { get { return 0; } set { } }
        public String RemoteId { get { return ""; } }
        public IPAddress Localhost { get { return null; } set { } }
        public int LocalPort { get { return 0; } set { } }
        public String LocalId { get { return ""; } }

        public object UserInterface { get { return null; } set { } }
        public object LinkedObject { get { return null; } set { } }

        public bool Connected { get { return false; } }
        public bool Sending { get { return false; } }
        public int XmtQueueCount { get { return 0; } }
        /// <summary>
        /// Sums RcvQueueCount of each non-null socket over an array copy of the list; with sockets
        /// holding 3 and 5 queued items it returns 8.
        /// </summary>
        public int RcvQueueCount
        {
            get
            {
                if (_AllConnection == null)
                    return 0;
                int count = 0;

                var list = _AllConnection.ToArray();

                foreach (var item in list)
                {
                    if (item == null) continue;
                    count += (item as SecureSocket).RcvQueueCount;
                }
                return count;
            }
        }

        public bool Connect(String host, int port)
        {
            return false;
        }
        public bool Connect()
        {
            return false;
        }

        public bool Disconnect()
        {
            return false;
        }

        public void SendData(byte[] transmitedData)
        { }

        /// <summary>
        /// Makes one pass over a copy of _AllConnection, so sockets added or dropped during the
        /// pass do not invalidate the enumeration. Each socket gets its own Process call, then its
        /// reconnect countdown is checked.
        /// </summary>
        public void Process()
        {
            var list = _AllConnection.ToArray();

            foreach (var item in list)
            {
                if (item == null) continue;
                (item as SecureSocket).Process();
                // Only sockets in StateDisconnected or StateDisconnecting count down; other
                // sockets keep their ReconnectCountdown unchanged.
                if ((item as SecureSocket).ConnectionState == EnumSocketState.StateDisconnected || (item as SecureSocket).ConnectionState == EnumSocketState.StateDisconnecting)
                {
                    // The countdown counts passes of this method, not time. For example, a value
                    // of 2 becomes 1 and then 0 over two passes, and the third pass reconnects and
                    // resets it to 500, so the next attempt waits another 500 passes.
                    if ((item as SecureSocket).ReconnectCountdown == 0)
                    {
                        // The reconnect reuses the socket's stored RemoteHost and RemotePort.
                        System.Console.WriteLine("Reconnect Count Down = 0 !!! " + (item as SecureSocket).RemoteHost?.ToString() + ":" + (item as SecureSocket).RemotePort.ToString());
                        (item as SecureSocket).ReconnectCountdown = 500;

                        (item as SecureSocket).Connect((item as SecureSocket).RemoteHost.ToString(), (item as SecureSocket).RemotePort);
                    }
                    else
                    {
                        (item as SecureSocket).ReconnectCountdown--;
                    }
                }
            }
        }
        public bool AuthenticateAsServer()
        {
            return false;
        }
        #endregion
    }
}
