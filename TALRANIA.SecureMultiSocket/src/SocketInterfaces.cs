/*
 * Defines the socket contracts used across the library. ISocket describes one connection: its
 * endpoints, queue counts, connect, disconnect, send and a Process call. IS21Socket adds separate
 * send methods and receive events for each data channel. IMultiSocket holds several ISocket
 * connections and reports new and dropped ones. The two enums list the states a connection passes
 * through and the signals that can be raised to it.
 */
using System;
using System.Net;
using System.Collections.ObjectModel;

namespace TALRANIA.SecureMultiSocket {
	public enum EnumSocketState {
		StateDisconnected,
		StateConnecting,
		StateAuthenticating,
		StateConnected,
		StateDisconnecting
	};
	enum EnumSocketSignal {
		SignalNone,
		SignalConnect,
		SignalDisconnect
	};
	
	/// <summary>
	/// Both IMultiSocket and IS21Socket extend ISocket, so either can be used wherever a single
	/// socket is expected.
	/// </summary>
	public interface IMultiSocket : ISocket, IDisposable {
		event EventHandler<NewClientEventArgs> OnNewConnection;
		event EventHandler<DisconnectedEventArgs> OnConnectionDropped;
		int AddSocket(ISocket socket);
		void DropSocket(ISocket socket);
		int ConnectionCount { get; }
		Collection<ISocket> Connections { get; }
	}

    public interface IS21Socket : ISocket, IDisposable
    {
        event EventHandler<ReceiveEventArgs> OnReceiveDataRT;
        event EventHandler<ReceiveEventArgs> OnReceiveDataMI;
        event EventHandler<ReceiveEventArgs> OnReceiveDataRtbo;
        event EventHandler<ReceiveEventArgs> OnReceiveDataIqp;
        event EventHandler<ReceiveEventArgs> OnReceiveDataAdmin;
        event EventHandler<ReceiveEventArgs> OnReceiveDataGraph;
		event EventHandler<ReceiveEventArgs> OnReceiveDataArm;
        event EventHandler<ReceiveEventArgs> OnReceiveDataAlgo;
		void SendDataRT(byte[] transmitedData);
        void SendDataRtbo(byte[] transmitedData);
        void SendDataIqp(byte[] transmitedData);
        void SendDataMI(byte[] transmitedData);
        void SendDataAdmin(byte[] transmitedData);
        void SendDataGraph(byte[] transmitedData);
        void SendDataUdp(byte[] transmitedData);
		void SendDataArm(byte[] transmitedData);
        void SendDataAlgo(byte[] transmitedData);
	}
	
	/// <summary>
	/// Receive, connect and disconnect results reach callers through the three events rather than
	/// through return values.
	/// </summary>
	public interface ISocket : IDisposable 
	{
        event EventHandler<ReceiveEventArgs> OnReceiveData;
        event EventHandler<ConnectedEventArgs> OnConnected;
        event EventHandler<DisconnectedEventArgs> OnDisconnected;

		IPAddress RemoteHost {get; set; }
		int RemotePort {get ; set ; }
		string RemoteId {get; }
		IPAddress Localhost { get; set; }
		int LocalPort { get; set; }
		string LocalId { get; }
		object UserInterface { get; set; }
		object LinkedObject { get; set; }
		bool Connected {get;}
		bool Sending {get;}
		int XmtQueueCount {get;}
		int RcvQueueCount { get; }
		bool Connect(string host, int port);
		bool Connect();
		bool Disconnect();
		void SendData(byte[] transmitedData);
		void Process();
		bool AuthenticateAsServer();
	}


}
