/*
 * Answers UDP requests that arrive on a multicast group, then lets the caller send datagrams back
 * to the client that spoke last. On first use, FindMe creates and binds one socket and joins the
 * group. It then blocks, answering each DataRequest with a DataReply that carries the current
 * service ID and echoes the request's trial numbers. The sender's address and port are kept in
 * ClientEndPoint and ClientPort for SendData to reuse, so SendData depends on an earlier FindMe.
 * Dispose closes the shared socket.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using TALRANIA.SocketScreen;

namespace TALRANIA.SecureMultiSocket
{
	public class UdpServer : IDisposable
	{
		private IPAddress multicastGroup = IPAddress.Parse("239.255.255.19");
		public int multicastPort = 90;

		public byte[] ClientRequestBuffer = new byte[100];
		public byte[] ServerReplyBuffer = new byte[100];

		public int currentServiceID = 0; // current service ID

		private EndPoint ClientEndPoint = new IPEndPoint(0, 0);
		public int ClientPort = 0;

		private bool udpDebug = false;

		private Socket _UdpSocket = null;

		public bool FindMe(int serviceID, int portNumber)
		{
			currentServiceID = serviceID;

			EndPoint UdpLocalEndPoint = null;
			EndPoint localEndPoint = new IPEndPoint(IPAddress.Any, portNumber);

			try
			{
				// The socket is created once per instance, so a later call with a different
				// portNumber keeps the socket bound by the first call.
				if (_UdpSocket == null)
				{
					_UdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
					_UdpSocket.Bind(localEndPoint);

					_UdpSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership,
						  new MulticastOption(multicastGroup));
				}
			}
			catch (System.Security.SecurityException)
			{
				return false;
			}
			catch (ArgumentNullException)
			{
				// localEndPoint is null 
				return false;
			}
			catch (SocketException)
			{
				// An error occurred when attempting to access the socket.
				if (_UdpSocket != null)
				{
					// Clearing the field lets the next FindMe call try to create and bind the
					// socket again.
					_UdpSocket.Close();
					_UdpSocket = null;
				}
				return false;
			}
			catch (ObjectDisposedException)
			{
				// The System.Net.Sockets.Socket has been closed.
				return false;
			}
			catch (Exception)
			{
				// abort
				throw;
			}

			bool bCont = true;
			while (bCont)
			{
				try
				{
					// Receive failures, including the 5-second timeout, restart the wait. The loop
					// ends only when a final trial arrives, when the socket has been disposed
					// (returning false), or when an unexpected exception is rethrown.
					_UdpSocket.ReceiveTimeout = 5000;
					_UdpSocket.ReceiveFrom(ClientRequestBuffer, 0, 100, SocketFlags.None, ref ClientEndPoint);
				}
				catch (ArgumentOutOfRangeException)
				{
					continue;
				}
				catch (ArgumentNullException)
				{
					// buffer is a null reference
					continue;
				}
				catch (SocketException)
				{
					continue;
				}
				catch (ObjectDisposedException)
				{
					return false;
				}
				catch
				{
					throw;
				}

				DataRequest request = new DataRequest(ClientRequestBuffer);

				ClientPort = ((IPEndPoint)ClientEndPoint).Port;

				DataReply reply = new DataReply();
				reply.serviceID = currentServiceID;
				reply.trialCounter = request.trialCounter;
				reply.trialTotal = request.trialTotal;

				int sendPacketSize = reply.SerializeToPacket(ServerReplyBuffer);

				// The reply goes straight back to the requester's own address and port, not to the
				// multicast group.
				UdpLocalEndPoint = new IPEndPoint(((IPEndPoint)ClientEndPoint).Address, ClientPort);

				try
				{
					_UdpSocket.SendTo(ServerReplyBuffer, sendPacketSize, SocketFlags.None, UdpLocalEndPoint);
				}
				catch (ArgumentOutOfRangeException)
				{
				}
				catch (ArgumentNullException)
				{
					// buffer is a null reference
				}
				catch (SocketException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				catch
				{
					throw;
				}
								
				// Example: a client sending trials 1, 2 and 3 with trialTotal 3 gets three
				// replies, and FindMe returns true after the third. A failed send does not stop
				// this count.
				if (request.trialCounter == request.trialTotal)
				{
					break;
				}

			}

			return true;
		}

		public void SendData(byte[] dataToSend)
		{
			EndPoint UdpLocalEndPoint = new IPEndPoint(((IPEndPoint)ClientEndPoint).Address, ClientPort);

			try
			{
				_UdpSocket.SendTo(dataToSend, dataToSend.Length, SocketFlags.None, UdpLocalEndPoint);
			}
			catch (ArgumentOutOfRangeException)
			{
				return;
			}
			catch (ArgumentException)
			{
				// offset is less than 0.
				// ... or -or-
				// size is less than 0.
				// ... or -or-
				// offset and size do not denote a valid section in buffer.
				return;
			}
			catch (SocketException)
			{
				// Windows NT : The datagram was too large to fit into the specified buffer and was truncated.
				return;
			}
			catch (ObjectDisposedException)
			{
				// The System.Net.Sockets.Socket has been closed. 
				return;
			}
			catch
			{
				throw;
			}

		}
	

	#region IDisposable

		public void Dispose()
		{
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Closes the socket without clearing the field. A later FindMe therefore reuses the closed
		/// socket, and the ObjectDisposedException that follows makes it return false.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_UdpSocket != null)
			{
				_UdpSocket.Close();
			}
		}

		#endregion // IDisposable
	}

}
