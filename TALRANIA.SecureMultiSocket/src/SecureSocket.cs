using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.IO;
using System.Threading; // only for Thread.Sleep()

using TALRANIA.SocketScreen;


namespace TALRANIA.SecureMultiSocket
{

	internal class SecureSocket : IDisposable, ISocket
	{
		public static bool TraceSocketState = false;

		private static byte[] NORMstr = Encoding.UTF8.GetBytes("NORM");
		private static byte[] SSLstr  = Encoding.UTF8.GetBytes("SSL");


		// instrumentation, used for debug
		private long myId;
		private int stateConnCtr = 0;
		private bool showDebug = false;

		#region SecureSocket events

		public event EventHandler<ReceiveEventArgs> OnReceiveData;

		public event EventHandler<ConnectedEventArgs> OnConnected;

		public event EventHandler<DisconnectedEventArgs> OnDisconnected;

		#endregion // SecureSocket events

		#region State Management

		protected const bool ReuseSocketOnDisconnect = false;

		private EnumSocketState _SocketState = EnumSocketState.StateDisconnected;

		#endregion // State Management

		#region Socket Management

		private TcpClient _TheSocket;

		private NetworkStream _NStream;

		private Stream _AllStream;

		protected const int ConstReceivedBufferSize = 1 * 32768;

		private bool ReceivedDataAvailable = false;

		#endregion // Socket Management

		#region SecureSocket Properties

		public IPAddress RemoteHost
		{
			get { return _remote_host; }
			set { _remote_host = value; }
		}//RemoteHost

		public int RemotePort
		{
			get { return _remote_port; }
			set { _remote_port = value; }
		}//RemotePort

		public string RemoteId
		{
			get
			{
				try
				{
					IPEndPoint ep = null;

					if (TheSocket.Client != null)
					{
						if (TheSocket.Client.Connected)
						{
							ep = (IPEndPoint)TheSocket.Client.RemoteEndPoint;
						}
					}

					if (ep != null)
					{
						return (ep.Address.ToString() + ":" + ep.Port.ToString(System.Globalization.CultureInfo.InvariantCulture));
					}
					else
					{
						return ("(" + _remote_host.ToString() + ":" + _remote_port.ToString() + ")");
					}
				}
				catch (SocketException)
				{
					return "";
				}
				catch (ObjectDisposedException)
				{
					return "";
				}
				catch
				{
					throw;
				}
			}
		}//RemoteId

		public IPAddress Localhost
		{
			get
			{
				try
				{
					return ((IPEndPoint)TheSocket.Client.LocalEndPoint).Address;
				}
				catch (SocketException)
				{
					return null;
				}
				catch (ObjectDisposedException)
				{
					return null;
				}
				catch
				{
					throw;
				}
			}
			set
			{
				((IPEndPoint)TheSocket.Client.LocalEndPoint).Address = value;
			}
		}//Localhost

		public int LocalPort
		{
			get
			{
				try
				{
					return ((IPEndPoint)TheSocket.Client.LocalEndPoint).Port;
				}
				catch (SocketException)
				{
					return 0;
				}
				catch (ObjectDisposedException)
				{
					return 0;
				}
				catch
				{
					throw;
				}
			}
			set
			{
				((IPEndPoint)TheSocket.Client.LocalEndPoint).Port = value;
			}
		}//LocalPort

		public virtual string LocalId
		{
			get
			{
				try
				{
					IPEndPoint ep = (IPEndPoint)TheSocket.Client.LocalEndPoint;
					return (ep.Address.ToString() + ":" + ep.Port.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
				catch (SocketException)
				{
					return "";
				}
				catch (ObjectDisposedException)
				{
					return "";
				}
				catch
				{
					throw;
				}
			}
		}//LocalId

		public object UserInterface
		{
			get { return _user_interface; }
			set { _user_interface = value; }
		}//UserInterface

		public object LinkedObject
		{
			get { return _linked_object; }
			set { _linked_object = value; }
		}//LinkedObject


		public EnumSocketState ConnectionState
		{
			get { return this.SocketState; }
		}//ConnectionState


		public bool Connected
		{
			get { return (this.SocketState == EnumSocketState.StateConnected); }
		}//Connected

		public bool Sending
		{
			get
			{
				bool rv = false;
				return rv;
			}
		}//Sending

		public int XmtQueueCount
		{
			get
			{
				lock (this._TransmitedData)
				{
					return this._TransmitedData.TotalBytesCount;
				}
			}
		}//XmtQueueCount

		public int RcvQueueCount
		{
			get
			{
				if (AllStream == null)
				{
					return 0;
				}
				return AllStream.CanSeek ? (int)AllStream.Length : TheSocket.Available;
			}
		}//RcvQueueCount


		#endregion // SecureSocket Properties

		#region Constructors

		private IPAddress _remote_host;
		private int _remote_port;

		// make a client
		public SecureSocket(string remoteHost, int port, bool useSsl)
		{
			this._UseSsl = useSsl;
			this.TheSocket = new TcpClient(AddressFamily.InterNetwork);
			this._remote_host = IPAddress.Parse(remoteHost);
			this._remote_port = port;
			this.InitializeThis();
			this.QueSignal.Enqueue(EnumSocketSignal.SignalConnect);
		}

		// assume we're the server
		public SecureSocket(TcpClient socket, bool useSsl)
		{
			this.UseSsl = useSsl;
			this.TheSocket = socket;
			if (TheSocket.Connected)
			{
				this.WhenSockConnected();
				this.ExitState(EnumSocketState.StateConnected);
			}
			else
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			this.InitializeThis();

			IPEndPoint remoteep = (IPEndPoint)socket.Client.RemoteEndPoint;
			this._remote_host = remoteep.Address;
			this._remote_port = remoteep.Port;
		}

		// blind client
		public SecureSocket(bool useSsl)
		{
			this.UseSsl = useSsl;
			this.TheSocket = new TcpClient(AddressFamily.InterNetwork);
			this.InitializeThis();
			this._remote_host = Dns.GetHostEntry("localhost").AddressList[0];
			this._remote_port = 10000;
			this.ExitState(EnumSocketState.StateDisconnected);
		}

		// blind client with custom local host
		public SecureSocket(bool useSsl, string localHost)
		{
			this.UseSsl = useSsl;
			this.TheSocket = new TcpClient(AddressFamily.InterNetwork);
			IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(localHost), 0);
			TheSocket.Client.Bind(localEP);
			this.InitializeThis();
			this._remote_host = Dns.GetHostEntry("localhost").AddressList[0];
			this._remote_port = 10000;
			this.ExitState(EnumSocketState.StateDisconnected);
		}

		#endregion // Constructors

		#region initialize

		private void InitializeThis()
		{
			myId = System.DateTime.Now.ToBinary();
			_TransmitedData.Clear();
		}

		#endregion // initialize

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			this.DisconnectSocket();
		}

		#endregion // IDisposable

		#region State Handlers

		protected virtual void StateDisconnected(EnumSocketSignal signal)
		{
			if (this.CheckConnection())
			{
				this.ExitState(EnumSocketState.StateConnected);
			}
			else
			{
				if (signal == EnumSocketSignal.SignalConnect)
				{
					this.ConnectSocket();
				}
			}
			return;
		}

		protected virtual void StateConnecting(EnumSocketSignal signal)
		{
			if (signal == EnumSocketSignal.SignalDisconnect)
			{
				this.DisconnectSocket();
			}

			if (!this.CheckConnection())
			{
				this.Disconnect();
			}

			return;
		}

		protected virtual void StateConnected(EnumSocketSignal signal)
		{
			showDebug = false;

			if (!this.CheckConnection())
			{
				this.ExitState(EnumSocketState.StateDisconnected);
				Console.WriteLine("Secure Socket : StateConnected : CheckConnection() == false");

				this.DisconnectSocket();

				if (showDebug)
				{
					Console.ForegroundColor = ConsoleColor.Cyan;
					Console.WriteLine("" + System.DateTime.Now.ToString("HH:mm:ss") + " " + RemoteId + " StateConnected EXIT NOT CONNECTED");
					Console.ResetColor();
				}

				return;
			}

			SendingData();

			if (showDebug)
			{
				Console.ForegroundColor = ConsoleColor.Cyan;
				Console.WriteLine("" + System.DateTime.Now.ToString("HH:mm:ss") + " " + RemoteId + " StateConnected AFTER SENDING");
				Console.ResetColor();
			}

			ReceivingData();

			if (showDebug)
			{
				Console.ForegroundColor = ConsoleColor.Cyan;
				Console.WriteLine("" + System.DateTime.Now.ToString("HH:mm:ss") + " " + RemoteId + " StateConnected EXIT");
				Console.ResetColor();
			}


			if (signal == EnumSocketSignal.SignalDisconnect)
			{
				this.DisconnectSocket();
			}
			return;
		}

		protected virtual void StateDisconnecting(EnumSocketSignal signal)
		{
			if (signal == EnumSocketSignal.SignalConnect)
			{
				this.ConnectSocket();
			}
			return;
		}
		
		protected virtual void StateAuthenticating(EnumSocketSignal signal)
		{
			if (signal == EnumSocketSignal.SignalConnect)
			{
				this.ConnectSocket();
			}
			else if (signal == EnumSocketSignal.SignalDisconnect)
			{
				this.DisconnectSocket();
			}

			if (!this.CheckConnection())
			{
				this.Disconnect();
			}

			return;
		}

		protected virtual bool CheckConnection()
		{
			if (!TheSocket.Connected)
			{
				return false;
			}
			if (TheSocket.Client.Poll(5000, SelectMode.SelectRead))
			{
				if (!TheSocket.Connected)
				{
					return false;
				}
				if (TheSocket.Available == 0)
				{
					return false;
				}
			}

			return true;
		}

		protected virtual void SendingData()
		{
			if (AllStream == null)
			{
				return;
			}

			if (_TransmitedData.Count == 0)
			{
				return;
			}

			// see how many messages will fit into the buffer
			int msgCnt = 0;
			this.gTransmitLen = 0;
			lock (_TransmitedData)
			{
				while (gTransmitLen < gTransmitBufferMax && msgCnt < _TransmitedData.Count)
				{
					byte[] theBytes = this._TransmitedData[msgCnt].GetDataBytes();
					int theCount = _TransmitedData[msgCnt].Data.Count;
					if (theCount > (gTransmitBuffer.Length - gTransmitLen))
					{
						// what does not fit waits for the next round; a message larger than the buffer goes alone
						if (msgCnt > 0) break;
						gTransmitBuffer = new byte[theCount];
					}
					Array.Copy(theBytes, 0, gTransmitBuffer, gTransmitLen, theCount);
					this.gTransmitLen += _TransmitedData[msgCnt].Data.Count;
					msgCnt++;
				}
			}

			// if there is something to send, send it
			if (this.gTransmitLen > 0)
			{
				for (int retries = 0; retries < 5; retries++)
				{
					try
					{
						AllStream.WriteTimeout = 10;
						AllStream.Write(gTransmitBuffer, 0, gTransmitLen);
						lock (_TransmitedData)
						{
							for (int i = 0; i < msgCnt && _TransmitedData.Count > 0; i++)
							{
								_TransmitedData.RemoveAt(0);
							}
						}
					}
					catch (ArgumentNullException)
					{
						// buffer is a null reference
						continue;
					}
					catch (ArgumentOutOfRangeException)
					{
						// offset or count is negative.
						// ... or -or-
						// offset + count is greater then the buffer length.
						continue;
					}
					catch (ArgumentException)
					{
						continue;
					}
					catch (IOException)
					{
						//An error occurred when accessing the socket.
						continue;
					}
					catch (NotSupportedException)
					{
						// The current stream instance does not support writing.
						continue;
					}
					catch (ObjectDisposedException)
					{
						// AllStream is closed.
						continue;
					}
					catch
					{
						continue;
					}

					break;
				}
			}
		}

		protected virtual void ReceivingData()
		{
			if (showDebug)
			{
				Console.ForegroundColor = ConsoleColor.Cyan;
				Console.WriteLine("SecureSocket to " + RemoteId + " still alive.");
				if (AllStream == null)
				{
					Console.WriteLine("AllStream is null");
				}
				Console.ResetColor();
			}

			if (AllStream == null)
			{
				return;
			}

			ReceivedDataAvailable = false;

			//
			// We don't expect either of these to normally be valid conditions, but once in a 
			// while, we command the pump to open and a socket really delivers data before
			// the pump is open.  We aren't expecting that to happen any more.  We may have
			// covered it for all users of SecureSocket too.
			//
			if (AllStream.CanSeek)
			{
				// use Stream properties
				try
				{
					ReceivedDataAvailable = (AllStream.Length > 0);

					if (showDebug)
					{
						Console.WriteLine("Stream CanSeek ReceivedDataAvailable = " + ReceivedDataAvailable.ToString());
					}
				}
				catch (NotSupportedException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				catch
				{
					// not expected
				}
			}
			else if (AllStream is NetworkStream)
			{
				// use stream as NetworkStream object
				NetworkStream nstrm = (AllStream as NetworkStream);

				try
				{
					ReceivedDataAvailable = nstrm.DataAvailable;

					if (showDebug)
					{
						Console.WriteLine("NetworkStream ReceivedDataAvailable = " + ReceivedDataAvailable.ToString());
					}
				}
				catch (ObjectDisposedException)
				{
					// socket has been closed
				}
				catch (IOException)
				{
				}
				catch (SocketException)
				{
					//Use the ErrorCode property to obtain the specific error code.When you have obtained this code, 
					//you can refer to the Windows Sockets version 2 API error code documentation in MSDN for a 
					//detailed description of the error.
				}
				catch
				{
					// not expected
				}
			}
			else if (AllStream is SslStream)
			{
				// couldn't get this to work, but don't want to eliminate ssl as an option
				// so jerry rig a solution

				try
				{
					ReceivedDataAvailable = (TheSocket.Available > 0);

					if (showDebug)
					{
						Console.WriteLine("SslStream ReceivedDataAvailable = " + ReceivedDataAvailable.ToString());
					}
				}
				catch (SocketException)
				{
					//Use the ErrorCode property to obtain the specific error code.When you have obtained this code, 
					//you can refer to the Windows Sockets version 2 API error code documentation in MSDN for a 
					//detailed description of the error.
				}
				catch (ObjectDisposedException)
				{
				}
				catch
				{
					// not expected
				}
			}
			else
			{
				// if you land here leave a breakpoint line and debug carefully
				return;
			}

			if (ReceivedDataAvailable)
			{
				// receive data and feed to upper layer
				int msgLen = 0;
				try
				{
					AllStream.ReadTimeout = 1;
					msgLen = AllStream.Read(ReceivedData, 0, ConstReceivedBufferSize);
				}
				catch (ArgumentNullException)
				{
					// buffer is a null reference.
				}
				catch (ArgumentOutOfRangeException)
				{
					// offset or count is negative.
					// ... or - or -
					//    offset + count is greater than the length of buffer.
				}
				catch (ArgumentException)
				{
				}
				catch (IOException)
				{
					// The underlying Socket is closed.
				}
				catch (NotSupportedException)
				{
					// The current Stream implementation does not support the read operation.
				}
				catch (ObjectDisposedException)
				{
					// underlying stream was closed
				}
				catch
				{
				}

				if (msgLen > 0)
				{
					byte[] msg = new byte[msgLen];
					Array.Copy(this.ReceivedData, msg, msgLen);
					this.InvokeOnReceivedData(new ReceiveEventArgs(msg));
				}
			}
		}

		protected virtual void ConnectSocket()
		{
			// close TheSocket
			try
			{
				if (TheSocket != null)
				{
					TheSocket.Close();
				}
			}
			catch
			{
			}

			// make new adapter here
			TheSocket = new TcpClient(AddressFamily.InterNetwork);

			DateTime started = DateTime.Now;

			// connect to remote host and port
			try
			{
				this.ExitState(EnumSocketState.StateConnecting);

				TheSocket.ReceiveTimeout = 10;
				TheSocket.SendTimeout = 10;

				TheSocket.Connect(this._remote_host, this._remote_port);

				this.AuthenticateSocket();

				// A failed SSL handshake has already disconnected the socket in AuthenticateSocket.
				if (this._SocketState == EnumSocketState.StateConnected)
					this.InvokeOnConnected();
			}
			catch (ArgumentNullException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch (ArgumentOutOfRangeException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch (SocketException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);

				TimeSpan elap = DateTime.Now - started;

				// A socket error has occurred.
			}
			catch (ObjectDisposedException)
			{
				// The TcpClient has been closed.
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}

			return;
		}

		protected virtual void AuthenticateSocket()
		{
			this.ExitState(EnumSocketState.StateAuthenticating);
			this.WhenSockConnected();

			bool ssl_ok = this.BuildSsl(TheSocket);
			if (ssl_ok)
			{
				this.ExitState(EnumSocketState.StateConnected);
			}
			else
			{
				this.DisconnectSocket();
			}

			return;
		}

		protected virtual void DisconnectSocket()
		{
			try
			{
				if (TheSocket.Client != null && !TheSocket.Client.Connected)
				{
					this.ExitState(EnumSocketState.StateDisconnected);
					this.InvokeOnDisconnected();
					TheSocket.Close();
					return;
				}

				this.ExitState(EnumSocketState.StateDisconnecting);

				if (TheSocket.Client != null)
				{
					TheSocket.Client.Shutdown(SocketShutdown.Both);
					TheSocket.Client.Disconnect(false);
				}

				TheSocket.Close();

				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch (SocketException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch (ObjectDisposedException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch (PlatformNotSupportedException)
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}
			catch
			{
				this.ExitState(EnumSocketState.StateDisconnected);
			}

			this.InvokeOnDisconnected();
		}

		#endregion // State Handlers

		#region State Management

		protected EnumSocketState SocketState
		{
			get { return _SocketState; }
		}//SocketState

		protected void ExitState(EnumSocketState newState)
		{
			_SocketState = newState;

			string remoteId = " @ " + this.RemoteId;
		}

		internal Queue<EnumSocketSignal> QueSignal
		{
			get { return _QueSignal; } 
		}//QueSignal

		#endregion // State Management

		#region Socket Management


		protected TcpClient TheSocket
		{
			get { return _TheSocket; }
			set { _TheSocket = value; }
		}//TheSocket

		protected NetworkStream NStream
		{
			get { return _NStream; }
			set { this._NStream = value; }
		}//NStream

		protected Stream AllStream
		{
			get { return _AllStream; }
			set { this._AllStream = value; }
		}//AllStream

		#endregion // Socket Management

		#region SSL

		private bool _UseSsl = true;

		protected bool UseSsl
		{
			get { return _UseSsl; }
			set { this._UseSsl = value; }
		}//UseSsl

		private SslStream _Ssl;

		protected SslStream Ssl
		{
			get { return _Ssl; }
			set { this._Ssl = value; }
		}//Ssl

		#endregion // SSL

		#region privates

		private Queue<EnumSocketSignal> _QueSignal = new Queue<EnumSocketSignal>();

		// data queued up for transmission
		//
		protected SocketDataList _TransmitedData = new SocketDataList();

		// receive buffer
		//
		private byte[] ReceivedData = new byte[ConstReceivedBufferSize];

		private int _ReconnectCountdown = 2000;

		public int ReconnectCountdown
		{
			get { return _ReconnectCountdown; }
			set { this._ReconnectCountdown = value; }
		}

		#endregion // privates

		#region Socket API Interface

		protected void WhenSockConnected()
		{
			try
			{
				LingerOption lo = new LingerOption(false, 0);
				this.TheSocket.LingerState = lo; // no wait to terminate connection

				this.AllStream = this.TheSocket.GetStream();
			}
			catch
			{
				// ignore failures on this slow path
			}
		}
		//
		// static function which validates servers certificate
		//
		protected static bool ValidateServerCertificateCallback(object sender,X509Certificate certificate,X509Chain chain,SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		private static X509Certificate Certificate = null;

		protected static X509Certificate LocalCertificateSelectionCallback(
		  object sender,
		  string targetHost,
		  X509CertificateCollection localCertificates,
		  X509Certificate remoteCertificate,
		  string[] acceptableIssuers)
		{
			if (Certificate == null)
			{
				Certificate = X509Certificate.CreateFromCertFile("client.cer");
			}
			return Certificate;
		}

		protected bool BuildSslSrv(TcpClient tcpClient)
		{
			if (!this.UseSsl)
			{
				return true;
			}
			string strCertificateFile = "online.pfx";
			if (Certificate == null)
			{
				byte[] cert = null;
				cert = File.ReadAllBytes(strCertificateFile);
				Certificate = new X509Certificate2();
				((X509Certificate2)SecureSocket.Certificate).Import(cert, "CERTIFICATE_PASSWORD", X509KeyStorageFlags.DefaultKeySet);
			}
			try
			{
				this.ExitState(EnumSocketState.StateAuthenticating);

				Ssl = new SslStream(tcpClient.GetStream(), true);

				// AuthenticateAsServer is blocking
				Ssl.AuthenticateAsServer(Certificate, clientCertificateRequired: false, enabledSslProtocols: SslProtocols.Tls12, checkCertificateRevocation: true);

				AllStream = Ssl;

				this.ExitState(EnumSocketState.StateConnected);

				return true;
			}
			catch (ArgumentNullException)
			{
				//The sslStream or server certificate parameters are null.
			}
			catch (ArgumentException)
			{
				//The base stream parameter is not authenticated.
			}
			catch (AuthenticationException)
			{
				//The server certificate is null.

				//-or-

				//Authentication failed, and the remote party sent a TLS/SSL alert message.
			}
			catch (ObjectDisposedException)
			{
				//The contexts have already been closed and the handles cleaned up.
			}
			catch (InvalidOperationException)
			{
				//A null cipher suite is accepted by both the client and server, that is, no data encryption is negotiated.
			}
			catch (PlatformNotSupportedException)
			{
				//The operating system does not support TLS or SSL.
			}
			catch
			{
			}

			if (Ssl != null)
			{
				Ssl.Close();
			}
			this.AllStream = null;

			return false;
		}

		protected bool BuildSsl(TcpClient tcpClient)
		{
			if (!this.UseSsl)
			{
				try
				{
					tcpClient.GetStream().Write(NORMstr, 0, NORMstr.Length);
				}
				catch
				{
				}

				return true;
			}
			else
			{
				// tell remote party that you want ssl
				try
				{
					tcpClient.GetStream().Write(SSLstr, 0, SSLstr.Length);
				}
				catch
				{
				}
			}
			// wait for answer to come
			Thread.Sleep(500);

			// continue to enableSSL
			try
			{
				this.Ssl = new SslStream(
				  tcpClient.GetStream(),
				  false, // leaveInnerStreamOpen
				  new RemoteCertificateValidationCallback(SecureSocket.ValidateServerCertificateCallback),
				  new LocalCertificateSelectionCallback(SecureSocket.LocalCertificateSelectionCallback)
				  );

				this.Ssl.ReadTimeout = 1000;
				this.Ssl.WriteTimeout = 1000;

				this.Ssl.AuthenticateAsClient(RemoteHost.ToString());

				AllStream = Ssl;

				return true;
			}
			catch (AuthenticationException)
			{
			}
			catch (ArgumentNullException)
			{
			}
			catch (ArgumentException)
			{
			}
			catch (InvalidOperationException)
			{
			}
			catch
			{
				throw;
			}

			AllStream = null;
			return false;
		}

		#endregion // Socket API Interface

		#region Event Invocation

		private void InvokeOnReceivedData(ReceiveEventArgs e)
		{
			if (this.OnReceiveData != null) OnReceiveData(this, e);
		}//InvokeOnReceivedData

		private void InvokeOnConnected()
		{
			if (OnConnected != null) OnConnected(this, new ConnectedEventArgs(this));
		}//InvokeOnConnected

		private void InvokeOnDisconnected()
		{
			if (OnDisconnected != null) OnDisconnected(this, new DisconnectedEventArgs(this));
		}//InvokeOnDisconnected

		#endregion // Event Invocation

		#region Properties

		private object _user_interface;

		private object _linked_object;
		#endregion // Properties

		#region Methods

		// connect to a new remote host
		public virtual bool Connect(string host, int port)
		{
			if (this._SocketState == EnumSocketState.StateConnected)
			{
				return false;
			}
			else if (this._SocketState == EnumSocketState.StateConnecting)
			{
				return false;
			}
			else
			{
				this._remote_host = IPAddress.Parse(host);
				this._remote_port = port;
				this.QueSignal.Enqueue(EnumSocketSignal.SignalConnect);
			}
			return true;
		}//Connect(host, port)

		// request a connection using previous remote host & port
		public virtual bool Connect()
		{
			if (this._SocketState == EnumSocketState.StateConnected)
			{
				return false;
			}
			else if (this._SocketState == EnumSocketState.StateConnecting)
			{
				return false;
			}
			else
			{
				this.QueSignal.Enqueue(EnumSocketSignal.SignalConnect);
			}
			return true;
		}//Connect()

		public virtual bool Disconnect()
		{
			if (this._SocketState == EnumSocketState.StateDisconnected)
			{
				return false;
			}
			else if (this._SocketState == EnumSocketState.StateDisconnecting)
			{
				return false;
			}
			else
			{
				this.QueSignal.Enqueue(EnumSocketSignal.SignalDisconnect);
			}
			return true;
		}//Disconnect()

		// tx user data (queue up for send)
		public virtual void SendData(byte[] transmitedData)
		{
			lock (this._TransmitedData)
			{
				_TransmitedData.Add(transmitedData, _SendSequenceNumber++);
			}
		}//SendData


		/// <summary>
		/// This method drives the state machine.  It is to be pumped regularly at something less than a second.
		/// It is not necessary to pump it any faster.
		/// </summary>
		public virtual void Process()
		{
			EnumSocketSignal signal = EnumSocketSignal.SignalNone;
			if (this.QueSignal.Count > 0)
			{
				signal = this.QueSignal.Dequeue();
			}

			switch (this._SocketState)
			{
				default:
					return;
				case EnumSocketState.StateDisconnected:
					this.StateDisconnected(signal);
					return;
				case EnumSocketState.StateConnecting:
					this.StateConnecting(signal);
					return;
				case EnumSocketState.StateAuthenticating:
					this.StateAuthenticating(signal);
					return;
				case EnumSocketState.StateConnected:
					this.StateConnected(signal);
					return;
				case EnumSocketState.StateDisconnecting:
					this.StateDisconnecting(signal);
					return;
			}
		}//Process()

		//
		// turn on ssl - this is a blocking call until Ssl handshake is completed
		//
		// we assume at this point that there is no user data from the remote party
		//
		// this point in time In the protocol corresponds to receiving "NORM" from remote
		//
		public virtual bool AuthenticateAsServer()
		{
			if (!this.BuildSslSrv(TheSocket))
			{
				return false;
			}
			return true;
		}

		#endregion // Methods

		#region Locals

		//
		// Data to send is queued up so that if we are able to only transmit a partial message
		// we can remove that portion of the messages that were sent, but keep what was not sent.
		//
		private short _SendSequenceNumber = 0;

		private const int gTransmitBufferMax = 1 * 2048;
		private byte[] gTransmitBuffer = new byte[1 * 2560];
		int gTransmitLen = 0;

		#endregion // Locals

	}//SecureSocket

	#region Receive / Connect & Disconnect Events

	//
	// ReceiveEventArgs is the class used to communicate received bytes from input to output
	// Memory Alloc.  Once byte array allocated, it is handed to the rx event handler and up the chain.
	//
	public class ReceiveEventArgs : EventArgs
	{
		private Collection<byte> _ReceivedData;

		public Collection<byte> ReceivedData
		{
			get { return _ReceivedData; }
		}//ReceivedData

		public ReceiveEventArgs(byte[] rxdata)
		{
			// make a new collection by copying contents from a byte array
			_ReceivedData = new Collection<byte>(rxdata);
		}//ReceiveEventArgs

		// this one used by SocketFlyWheel
		//
		public ReceiveEventArgs(Collection<byte> receivedData)
		{
			// instead of copying rx data, pass on the array given in this constructor
			// that is given us from the recycle pool - saved this copy step!
			//
			_ReceivedData = receivedData;
		}
	}

	//
	// Event Argument that is passed when a ISocket reports a successful connection has just occurred.
	//
	public class ConnectedEventArgs : EventArgs
	{
		private ISocket _Client;

		public ISocket Client
		{
			get { return _Client; }
			set { _Client = value; }
		}//Client

		public ConnectedEventArgs(ISocket socket)
		{
			this._Client = socket;
		}//ConnectedEventArgs
	}

	//
	// Event Argument that is passed when a ISocket reports that a graceful disconnect has just
	// occurred.
	//
	public class DisconnectedEventArgs : EventArgs
	{
		private ISocket _Client;

		public ISocket Client
		{
			get { return _Client; }
			set { _Client = value; }
		}//Client

		public DisconnectedEventArgs(ISocket socket)
		{
			this._Client = socket;
		}//DisconnectedEventArgs
	}
#endregion
}
