/*
 * Locates a server over UDP by serializing DataRequest packets into RequestBuffer, sending them to
 * multicastPort at the given address, and parsing each reply from ReplyBuffer into a DataReply.
 * ServerFinder runs the whole exchange. ReceiveData reads one more datagram afterwards and needs
 * the socket that ServerFinder creates. ReplyBuffer and ReplyLength are public and hold the last
 * datagram read. Caught send or receive failures, including timeouts, come back as false or as
 * ReplyLength 0 rather than as exceptions.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// Finds a server with a two-round UDP exchange. In each round it sends a request and waits for
    /// a reply that carries the request's service ID and echoes its trial counter and total. One
    /// socket is created on first use and reused across calls until Dispose closes it.
    /// </summary>
    internal class UdpSearcher : System.IDisposable
    {
        /// <summary>
        /// Read on each ServerFinder call, so a new value applies to the next search.
        /// </summary>
        public int multicastPort = 90;
        private System.Net.Sockets.Socket _UdpSocket;
        /// <summary>
        /// Reused for every request; SerializeToPacket returns how many of its 100 bytes to send.
        /// </summary>
        byte[] RequestBuffer = new byte[100];
        /// <summary>
        /// Holds the last datagram read; reads are capped at its 100 bytes, and ReplyLength gives
        /// how many are valid.
        /// </summary>
        public byte[] ReplyBuffer = new byte[100];

        private bool udpDebug = true;

        public int ReplyLength;
        /// <summary>
        /// Returns true only when both rounds complete and each reply echoes its request's
        /// serviceID, trialCounter and trialTotal. Any mismatch, caught exception or timeout
        /// returns false at once, so the second request goes out only after a matching first reply.
        /// </summary>
        public bool ServerFinder(IPAddress serverAddress, int serviceID)
        {
            IPEndPoint myTargetIP = new IPEndPoint(serverAddress, multicastPort);


            // Port 0 lets the operating system choose a free local port on any interface.
            IPEndPoint myLocalIP = new IPEndPoint(IPAddress.Any, 0);
            string overLord = myTargetIP.Address.ToString() + ":" + myTargetIP.Port.ToString();
            // The socket is created and bound only once; later calls reuse it, and its
            // ReceiveTimeout is set again before each read.
            if (_UdpSocket == null)
            {
                _UdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Needed for SendTo to accept a broadcast serverAddress; otherwise such a send
                // fails with SocketException and the search returns false.
                _UdpSocket.EnableBroadcast = true;
                _UdpSocket.Bind(myLocalIP);
                Thread.Sleep(1);
            }
            DataRequest myRequest = new DataRequest();

            myRequest.serviceID = serviceID;
            myRequest.trialCounter = 1;
            myRequest.trialTotal = 2;

            int requestLength = myRequest.SerializeToPacket(RequestBuffer);

            try

            {

                _UdpSocket.SendTo(RequestBuffer, requestLength, SocketFlags.None, myTargetIP);

            }

            catch (ArgumentOutOfRangeException)

            {

                return false;

            }

            catch (ArgumentNullException)

            {

                return false;

            }

            catch (System.Net.Sockets.SocketException)

            {

                return false;

            }

            catch (ObjectDisposedException)

            {

                return false;

            }

            catch

            {

                throw;

            }



            // Expects a reply message from server.

            EndPoint myRemoteIP = new IPEndPoint(0, 0);

            // Block until a reply can be read into ReplyBuffer

            try

            {
                // Timeout is in milliseconds: if no datagram arrives within 10 seconds,
                // ReceiveFrom throws SocketException and the search returns false. The second
                // round waits only 5 seconds.
                _UdpSocket.ReceiveTimeout = 10000;
                // myRemoteIP receives the sender but is not compared with serverAddress, so any
                // datagram reaching this port is judged by its content alone.
                ReplyLength = _UdpSocket.ReceiveFrom(ReplyBuffer, 0, 100, SocketFlags.None, ref myRemoteIP);



            }

            catch (ArgumentOutOfRangeException)

            {

                return false;

            }

            catch (ArgumentNullException)

            {

                return false;

            }

            catch (System.Net.Sockets.SocketException)

            {

                return false;

            }

            catch (ObjectDisposedException)

            {

                return false;

            }

            catch

            {

                throw;

            }

            DataReply myReply = new DataReply(ReplyBuffer);

            // The reply must come from the same service and echo counter 1 of total 2; a mismatch
            // ends the search with false.
            if (myReply.serviceID != myRequest.serviceID)
            {
                return false;
            }

            if (myReply.trialCounter != myRequest.trialCounter)
            {
                return false;
            }

            if (myReply.trialTotal != myRequest.trialTotal)
            {
                return false;
            }

            // Second round: same service, counter 2 of total 2, which the second reply must echo.
            myRequest.serviceID = serviceID;
            myRequest.trialCounter = 2;
            myRequest.trialTotal = 2;



            requestLength = myRequest.SerializeToPacket(RequestBuffer);

            try

            {

                _UdpSocket.SendTo(RequestBuffer, requestLength, SocketFlags.None, myTargetIP);

            }

            catch (ArgumentOutOfRangeException)

            {

                return false;

            }

            catch (ArgumentNullException)

            {

                return false;

            }

            catch (System.Net.Sockets.SocketException)

            {

                return false;

            }

            catch (ObjectDisposedException)

            {

                return false;

            }

            catch

            {

                throw;

            }
            // Expects a reply message from server.

            try

            {
                _UdpSocket.ReceiveTimeout = 5000;
                ReplyLength = _UdpSocket.ReceiveFrom(ReplyBuffer, 0, 100, SocketFlags.None, ref myRemoteIP);



            }

            catch (ArgumentOutOfRangeException)

            {

                return false;

            }

            catch (ArgumentNullException)

            {

                return false;

            }

            catch (System.Net.Sockets.SocketException)

            {

                return false;

            }

            catch (ObjectDisposedException)

            {

                return false;

            }

            catch

            {

                throw;

            }

            myReply = new DataReply(ReplyBuffer);

            if (myReply.serviceID != myRequest.serviceID)
            {
                return false;
            }

            if (myReply.trialCounter != myRequest.trialCounter)
            {
                return false;
            }

            if (myReply.trialTotal != myRequest.trialTotal)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads one datagram into ReplyBuffer with a 5 second timeout and reports the outcome only
        /// through ReplyLength. It is reset to 0 first, so it stays 0 after a timeout or other
        /// caught failure.
        /// </summary>
        public void ReceiveData()
        {

            ReplyLength = 0;
            // Expects a reply message from server.

            EndPoint myRemoteIP = new IPEndPoint(0, 0);

            // Block until a reply can be read into ReplyBuffer

            try

            {
                _UdpSocket.ReceiveTimeout = 5000;
                ReplyLength = _UdpSocket.ReceiveFrom(ReplyBuffer, 0, 100, SocketFlags.None, ref myRemoteIP);
            }

            catch (ArgumentOutOfRangeException)

            {



            }

            catch (ArgumentNullException)

            {

            }

            catch (System.Net.Sockets.SocketException )

            {

            }

            catch (ObjectDisposedException )

            {
            }

            catch

            {

                throw;

            }


        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Closes the socket but keeps the reference, so a later ServerFinder call fails on the
        /// closed socket and returns false instead of creating a new one.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_UdpSocket != null)
            {
                _UdpSocket.Close();
            }
        }
    }
}
