/*
 * Tests a multi-socket client/server transport over loopback TCP: each test starts a SecureServer
 * and one or more SecureClientSocket instances on a local port, waits on events through blocking
 * collections or spin-waits, asserts on what arrived, and disposes everything in a finally block.
 * Connect builds a connected pair and returns the server-side socket. Collect and Next turn
 * receive events into tagged strings that a test takes with a timeout. The tests cover the three
 * data channels in both directions, a remote-trading request and reply through framing into a data
 * queue, 66,000 small packets, a client's second socket, a raw socket's connect preamble, and
 * server disposal.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TALRANIA.Net.Common;
using TALRANIA.Net.Communication;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    public class TransportTests
    {
        /// <summary>
        /// Bounds every blocking wait, so a missing event fails the test within ten seconds instead
        /// of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The caller's lambda does the actual += on whichever event it names, so one helper serves
        /// every channel; bytes "order" collected under "RT" become the string "RT:order".
        /// </summary>
        static void Collect(BlockingCollection<string> into, string tag, Action<EventHandler<ReceiveEventArgs>> subscribe)
        {
            subscribe((s, e) => into.Add(tag + ":" + Encoding.UTF8.GetString(e.ReceivedData.ToArray())));
        }

        static string Next(BlockingCollection<string> from)
        {
            // On timeout the assertion throws, so the default value of item is never returned.
            Assert.True(from.TryTake(out string item, Wait), "nothing arrived in time");
            return item;
        }

        /// <summary>
        /// Implements the data-queue interface by adding each pushed frame to Frames, where a test
        /// can wait for it with TryTake.
        /// </summary>
        class Queue : IS21NetQueueData
        {
            public readonly BlockingCollection<IFramingData> Frames = new BlockingCollection<IFramingData>();
            public void PushCommand(IFramingData data) { Frames.Add(data); }
        }

        // Starts a server and a connected client; returns once the server has grouped the client.
        static SecureServerSocket Connect(int port, out SecureServer server, out SecureClientSocket client, out bool connectedInEvent)
        {
            server = new SecureServer(port);
            // OnNewClient hands over the server-side socket, cast to SecureServerSocket, so the
            // test can subscribe to its receive events.
            var newClient = new BlockingCollection<SecureServerSocket>();
            server.OnNewClient += (s, e) => newClient.Add((SecureServerSocket)e.Client);

            client = new SecureClientSocket(42, IPAddress.Loopback, port, false, false);
            var connected = new ManualResetEventSlim();
            // inEvent keeps the value of Connected read inside the OnConnected handler, which
            // shows whether the client already reported itself connected when the event fired; c
            // exists because a lambda cannot capture an out parameter such as client.
            bool inEvent = false;
            SecureClientSocket c = client;
            client.OnConnected += (s, e) => { inEvent = c.Connected; connected.Set(); };
            client.AddSocket();
            client.Connect("127.0.0.1", port);

            // The server seeing the client and OnConnected firing are awaited separately, since
            // either may happen first.
            Assert.True(newClient.TryTake(out SecureServerSocket remote, Wait), "server saw no client");
            Assert.True(connected.Wait(Wait), "OnConnected did not fire");
            connectedInEvent = inEvent;
            // Matching ConnectionId confirms the socket taken from OnNewClient belongs to this
            // client.
            Assert.Equal(client.ConnectionId, remote.ConnectionId);
            return remote;
        }

        [Fact]
        public void ClientAndServerExchangeDataOnEachChannelBothWays()
        {
            SecureServerSocket remote = Connect(47311, out SecureServer server, out SecureClientSocket client, out bool connectedInEvent);
            try
            {
                Assert.True(connectedInEvent);

                var atServer = new BlockingCollection<string>();
                Collect(atServer, "RT", h => remote.OnReceiveDataRT += h);
                Collect(atServer, "IQP", h => remote.OnReceiveDataIqp += h);
                Collect(atServer, "MI", h => remote.OnReceiveDataMI += h);
                var atClient = new BlockingCollection<string>();
                Collect(atClient, "RT", h => client.OnReceiveDataRT += h);
                Collect(atClient, "IQP", h => client.OnReceiveDataIqp += h);
                Collect(atClient, "MI", h => client.OnReceiveDataMI += h);

                client.SendDataRT(Encoding.UTF8.GetBytes("order"));
                client.SendDataIqp(Encoding.UTF8.GetBytes("quote?"));
                client.SendDataMI(Encoding.UTF8.GetBytes("mi-logon"));
                // Arrival order across channels is not asserted, so the three items are sorted
                // before comparing: "IQP:…" < "MI:…" < "RT:…".
                Assert.Equal(new[] { "IQP:quote?", "MI:mi-logon", "RT:order" }, new[] { Next(atServer), Next(atServer), Next(atServer) }.OrderBy(x => x));

                // A message larger than the socket's 2,560-byte send buffer goes out whole.
                string big = new string('x', 5000);
                remote.SendDataRT(Encoding.UTF8.GetBytes(big));
                remote.SendDataIqp(Encoding.UTF8.GetBytes("quote!"));
                remote.SendDataMI(Encoding.UTF8.GetBytes("mi-ok"));
                // The 5,000-character RT message must arrive as one receive event with its full
                // text, not split across several.
                Assert.Equal(new[] { "IQP:quote!", "MI:mi-ok", "RT:" + big }, new[] { Next(atClient), Next(atClient), Next(atClient) }.OrderBy(x => x));
            }
            finally
            {
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void RTRequestReachesTheServerAndTheReplyReachesTheDataQueue()
        {
            SecureServerSocket remote = Connect(47312, out SecureServer server, out SecureClientSocket client, out _);
            var rt = new RTCommunication();
            try
            {
                var queue = new Queue();
                // The client is attached first and the queue set afterwards; replies decoded by rt
                // are pushed to this queue.
                rt.Initialize(client);
                rt.DataQueue = queue;

                var serverFraming = new RemoteTradingFraming();
                var requests = new BlockingCollection<RTData>();
                serverFraming.OnNewFrame += (s, e) => requests.Add((RTData)e.Data);
                // The server-side framing state machine is initialised and reset before any byte
                // is fed to it.
                serverFraming.InitStateMachine();
                serverFraming.ResetStateMachine();
                // Each received byte is passed to ProcessStream as a char, and a completed frame
                // raises OnNewFrame, which puts the decoded RTData into requests.
                remote.OnReceiveDataRT += (s, e) => { foreach (byte b in e.ReceivedData) serverFraming.ProcessStream((char)b); };

                rt.RequestAllStock(7, 200, "100");
                Assert.True(requests.TryTake(out RTData request, Wait), "request did not reach the server");
                // The three RequestAllStock arguments 7, 200 and "100" arrive joined with
                // semicolons as "7;200;100".
                Assert.Equal("7;200;100", new RTAllStockDataRequest(request).VersionRevision);

                // A 3,000-character StockName makes the reply frame longer than the 2,560-byte
                // send buffer mentioned above, and the length check below shows it is reassembled
                // intact.
                var reply = new RTAllStockData { StockId = "BBCA", StockName = new string('N', 3000) };
                remote.SendDataRT(serverFraming.CreateFrame(reply, 0));
                Assert.True(queue.Frames.TryTake(out IFramingData pushed, Wait), "reply not pushed");
                var stock = new RTAllStockData((RTData)pushed);
                Assert.Equal("BBCA", stock.StockId);
                Assert.Equal(3000, stock.StockName.Length);
            }
            finally
            {
                rt.Dispose();
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void ServerKeepsTakingPacketsAfterTheSequenceCounterWraps()
        {
            SecureServerSocket remote = Connect(47314, out SecureServer server, out SecureClientSocket client, out _);
            int got = 0;
            // Interlocked.Increment keeps the count exact if the handler runs on a thread other
            // than the test's.
            remote.OnReceiveDataMI += (s, e) => Interlocked.Increment(ref got);
            try
            {
                // 66 batches of 1,000 one-byte MI packets make 66,000 packets in total; after each
                // batch the test waits for the running total of batch * 1000, so a failure message
                // reports the count where delivery stopped.
                for (int batch = 1; batch <= 66; batch++)
                {
                    for (int i = 0; i < 1000; i++) client.SendDataMI(new byte[] { 1 });
                    Assert.True(SpinWait.SpinUntil(() => got == batch * 1000, Wait), "stopped at " + got);
                }
            }
            finally
            {
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void AClientsSecondSocketJoinsItsFirstOnTheServer()
        {
            var server = new SecureServer(47315);
            var newClients = new BlockingCollection<SecureServerSocket>();
            server.OnNewClient += (s, e) => newClients.Add((SecureServerSocket)e.Client);
            var client = new SecureClientSocket(44, IPAddress.Loopback, 47315, false, false);
            try
            {
                // Two sockets are added before a single Connect; the server must group both under
                // one client.
                client.AddSocket();
                client.AddSocket();
                client.Connect("127.0.0.1", 47315);
                Assert.True(newClients.TryTake(out SecureServerSocket remote, Wait), "server saw no client");
                // The second socket shows up as ConnectionCount 2 on the same server socket, and
                // no second OnNewClient item appears.
                Assert.True(SpinWait.SpinUntil(() => remote.ConnectionCount == 2, Wait), "the second socket did not join the client");
                Assert.Equal(0, newClients.Count);
                Assert.Equal(client.ConnectionId, remote.ConnectionId);
            }
            finally
            {
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void ASocketMadeWithHostAndPortConnectsOnItsFirstProcess()
        {
            // Port 0 lets the OS pick a free port, which is then read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The SecureSocket type is looked up by name in the SecureServer assembly and
                // built through Activator with a host string, a port and a bool.
                var socket = (ISocket)Activator.CreateInstance(typeof(SecureServer).Assembly.GetType("TALRANIA.SecureMultiSocket.SecureSocket"), "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false);
                socket.Process();   // the connect the constructor queued
                using (TcpClient accepted = listener.AcceptTcpClient())
                {
                    var preamble = new byte[4];
                    // The first four bytes the socket sends after connecting are the ASCII text
                    // "NORM".
                    Assert.Equal(4, accepted.GetStream().Read(preamble, 0, 4));
                    Assert.Equal("NORM", Encoding.UTF8.GetString(preamble));
                    Assert.True(socket.Connected);
                    accepted.GetStream().Write(new byte[3], 0, 3);   // not yet read: the receive queue holds it
                    Assert.True(SpinWait.SpinUntil(() => socket.RcvQueueCount == 3, Wait));
                    socket.Dispose();
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void DisposingTheServerDropsEveryClient()
        {
            SecureServerSocket first = Connect(47313, out SecureServer server, out SecureClientSocket c1, out _);
            var c2 = new SecureClientSocket(43, IPAddress.Loopback, 47313, false, false);
            try
            {
                c2.AddSocket();
                c2.Connect("127.0.0.1", 47313);
                // The result of this wait is not asserted; the next line makes the actual check on
                // the server-socket count.
                SpinWait.SpinUntil(() => c2.Connected && server.CountServerSockets() == 2, Wait);
                Assert.Equal(2, server.CountServerSockets());

                server.Dispose();
                // After the server is disposed, both clients must report Connected as false, and
                // the server must hold no sockets.
                Assert.True(SpinWait.SpinUntil(() => !c1.Connected && !c2.Connected, Wait), "a client stayed connected");
                Assert.Equal(0, server.CountServerSockets());
            }
            finally
            {
                c1.Dispose();
                c2.Dispose();
                server.Dispose();
            }
        }
    }
}
