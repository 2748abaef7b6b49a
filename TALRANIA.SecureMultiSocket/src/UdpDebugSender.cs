using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// Sends trace text, one UTF-8 datagram per message, to a debug viewer listening on a UDP
    /// port of this machine. Nothing listening is not an error.
    /// </summary>
    public class UdpDebugSender
    {
        private UdpClient _udp = new UdpClient();
        private IPEndPoint _target;

        public UdpDebugSender(int port)
        {
            _target = new IPEndPoint(IPAddress.Loopback, port);
        }

        public void SendDebug(string message)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(message ?? "");
                _udp.Send(data, data.Length, _target);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
