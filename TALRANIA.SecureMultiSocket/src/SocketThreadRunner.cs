/*
 * Runs one TCP connection on two background threads. The processing thread connects, and with the
 * host-and-port constructor keeps reconnecting. On each pass it checks the link, reads any
 * available bytes into RxQueue and writes TxQueue contents in batches, limited to MAXSENT bytes
 * per 10 ms slot; it also records per-second transfer rates. The receive thread drains RxQueue and
 * raises OnNewReceived for each chunk. Callers queue outgoing bytes with Send; Stop clears both
 * running flags and joins the threads, and most ISocket members throw NotImplementedException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using System.Globalization;


namespace TALRANIA.SecureMultiSocket {
	public class SocketThreadRunner : IDisposable, ISocket {
		String ip;
		int port;
		bool reconnect;
		Thread procThread;
		Thread rxThread;
		public TcpClient Client;

		readonly bool dumpDebug = false;
		readonly bool dumpBandwidth = false;

		/// <summary>
		/// maxBps is divided by 100 because the send loop budgets bytes per 10 ms slot; for
		/// example, 100000 Bps gives 1000 bytes per slot. This constructor sets reconnect, so a
		/// dropped link is dialled again.
		/// </summary>
		public SocketThreadRunner(String serverIp, int serverPort, int maxBps) {
			ip = serverIp;
			port = serverPort;
			MAXSENT = maxBps / 100;
			reconnect = true;
			Start();
		}

		/// <summary>
		/// Wraps an already accepted client and reads the remote address and port from its
		/// endpoint. Because reconnect is false, once this link drops the processing loop only
		/// idles until Stop.
		/// </summary>
		public SocketThreadRunner(TcpClient newClient, int maxBps) {
			Client = newClient;
			IPEndPoint point = (IPEndPoint)Client.Client.RemoteEndPoint;
			ip = point.Address.ToString();
			port = point.Port;
			MAXSENT = maxBps / 100;
			reconnect = false;
			Start();
		}

		/// <summary>
		/// RxQueue is filled by the processing thread and emptied by the receive thread; TxQueue is
		/// filled by Send callers and emptied by sendingData, with the queue locked while enqueuing
		/// or dequeuing.
		/// </summary>
		private Queue<byte[]> RxQueue = new Queue<byte[]>();
		private Queue<byte[]> TxQueue = new Queue<byte[]>();
		public event EventHandler<NewReceivedDataEArgs> OnNewReceived;
		public event EventHandler<ReceiveEventArgs> OnReceiveData;
		public event EventHandler<ConnectedEventArgs> OnConnected;
		public event EventHandler<DisconnectedEventArgs> OnDisconnected;

		public void Send(byte[] dataSent) {
			lock(TxQueue) 
				TxQueue.Enqueue(dataSent);
		}

		bool procRunning = true;
		bool rxRunning = true;
		byte[] buffer = new byte[65536];
		int bytesSent = 0;
		int totalBytesSent = 0;
		int totalBytesReceived = 0;
		/// <summary>
		/// Bytes allowed per 10 ms send slot; both constructors overwrite this initial value.
		/// </summary>
		readonly int MAXSENT = 41943;
		/// <summary>
		/// The last five per-second rates, newest at index 0, shifted in by pushAverage and read by
		/// average.
		/// </summary>
		int[] _BandwithSent = new int[5];
		int[] _BandwidthReceived = new int[5];

		TimeSpan tsTenMiliSecond = new TimeSpan(0, 0, 0, 0, 10);
		TimeSpan tsSecond = new TimeSpan(0, 0, 0, 1);
		DateTime lastSent = DateTime.MinValue;
		DateTime lastMeasured = DateTime.MinValue;

		/// <summary>
		/// Exceptions from Stop are swallowed, so Dispose does not throw from it.
		/// </summary>
		public virtual void Dispose() {
			try {
				Stop();
			}
			catch { }
		}

		public void Start() {
			procRunning = true;
			procThread = new Thread(execute);
			rxRunning = true;
			rxThread = new Thread(receiveEventRunner);
			procThread.Start();
			rxThread.Start();
		}

		/// <summary>
		/// The receive thread is joined first, then the processing thread, which closes Client as
		/// its loop ends.
		/// </summary>
		public void Stop() {
			try {
				procRunning = false;
				rxRunning = false;
				rxThread.Join();
				procThread.Join();
				GC.Collect();
			}
			catch { }
		}

		public int BandwithSent { get { return average(_BandwithSent); } }
		public int BandwidthReceived { get { return average(_BandwidthReceived); } }

		/// <summary>
		/// Weights grow by 1.5 toward index 0, so the newest rate counts most. For example,
		/// {10,0,0,0,0} gives 10×5.0625 / 13.1875 ≈ 3.84, which rounds to 4.
		/// </summary>
		private int average(int[] list) {
			if (list.Length == 0)
				return 0;

			double result = 0;
			double weight = 1;
			double totalWeights = 0;
			for (int x = 0; x < list.Length; x++) {
				result += list[list.Length - 1 - x] * weight;
				totalWeights += weight;
				weight *= 1.5;
			}
			return Convert.ToInt32(result / totalWeights);
		}

		/// <summary>
		/// Shifts every entry one place toward the end, dropping the oldest, and stores newMember
		/// at index 0.
		/// </summary>
		private void pushAverage(int[] list, int newMember) {
			if (list.Length == 0)
				return;

			for (int x = list.Length - 1; x > 0; x--)
				list[x] = list[x - 1];

			list[0] = newMember;
		}

		private void execute() {
			NetworkStream ns = null;

			while (procRunning) {
				bool connected = false;
				try {
					if (Client != null)
						connected = Client.Connected;
				}
				catch { }

				// A failed connect attempt waits 5 s before the next pass, and a successful one
				// waits 500 ms.
				if (Client == null || connected == false) {
					if (reconnect) {
						try {
							if (Client != null)
								Client.Close();
							Client = new TcpClient();
							Client.Connect(IPAddress.Parse(ip), port);
							Thread.Sleep(500);
						}
						catch {
							Thread.Sleep(5000);
						}
					}
				}
				else {
					try {
						// A zero-length send plus a 1 ms read poll detects a closed peer: readable
						// with no bytes available means the remote side has shut down, so the
						// client is closed and the next pass handles reconnecting.
						Client.Client.Send(new byte[0]);
						bool checka = Client.Client.Poll(1000, SelectMode.SelectRead);
						bool checkb = (Client.Client.Available == 0);
						if ((checka == true) && (checkb == true)) {
							Client.Close();
							continue;
						}
					}
					catch {
						Client.Close();
						continue;
					}
					try {
						Client.Client.Poll(10, SelectMode.SelectError);
						ns = Client.GetStream();
					}
					catch (Exception) {
						continue;
					}
					// Makes one read per pass, of at most one 65536-byte buffer.
					receivingData(ns);

					// bytesSent resets only when a new 10 ms slot starts, so the budget carries
					// across passes within the same slot.
					TimeSpan ts = DateTime.Now - lastSent;
					if (ts >= tsTenMiliSecond) {
						lastSent = DateTime.Now;
						bytesSent = 0;
					}

					// At most 500 batches per pass, stopping early once the queue is empty, a write
					// fails or this 10 ms slot has sent MAXSENT bytes.
					for (int x = 0; x < 500; x++) {
						if (bytesSent >= MAXSENT)
							break;
						int sn = sendingData(ns);
						if (sn == 0)
							break;

						bytesSent += sn;
						totalBytesSent += sn;
					}
				}
				// After at least a second, the totals become per-second rates and feed the
				// averages, then reset; for example, 50000 bytes over 2 s gives 25000.
				TimeSpan ts2 = DateTime.Now - lastMeasured;
				if (ts2.Seconds > 0 && ts2 >= tsSecond) {
					string xyz = DateTime.Now.ToString("HH:mm:ss") + " Transmitted " + ((totalBytesSent / ts2.Seconds).ToString()).PadLeft(5) + " Bps   Received    " + ((totalBytesReceived / ts2.Seconds).ToString()).PadLeft(5) + " Bps";
					pushAverage(_BandwithSent, totalBytesSent / ts2.Seconds);
					pushAverage(_BandwidthReceived, totalBytesReceived / ts2.Seconds);
					totalBytesSent = 0;
					totalBytesReceived = 0;
					lastMeasured = DateTime.Now;
				}

				Thread.Sleep(1);// rest, avoids lockups w/ mono
			}
			Client.Close();
		}

		/// <summary>
		/// Concatenates queued chunks until at least 1400 bytes are gathered or the queue empties,
		/// so a batch can exceed 1400; for example, chunks of 1000 and 800 give one 1800-byte
		/// write. Returns the bytes written, or 0 when nothing was queued or the write threw, which
		/// ends the caller's batch loop.
		/// </summary>
		private int sendingData(NetworkStream ns) {
			byte[] dataSending;
			if (TxQueue.Count > 0) {
				lock (TxQueue) {
					List<byte> dataToSend = new List<byte>();

					while (dataToSend.Count < 1400 && TxQueue.Count>0) {
						dataToSend.AddRange(TxQueue.Dequeue());
					}
					dataSending = dataToSend.ToArray();
				}
			}
			else
				return 0; 

			try {
				ns.Write(dataSending, 0, dataSending.Length);
				trace_data_sent(dataSending);
			}
			catch { return 0; }
			return dataSending.Length;
		}

		/// <summary>
		/// When false, both trace helpers return at once without formatting anything.
		/// </summary>
		public static bool TraceDataFinal;

		/// <summary>
		/// Reads only when the stream reports data, with a 1 ms timeout; a read error is traced and
		/// leaves numBytes at 0. Received bytes are copied out of the shared buffer before queuing,
		/// because the next read reuses that buffer.
		/// </summary>
		private int receivingData(NetworkStream ns) {
			int numBytes = 0;
			try {
				if (ns.DataAvailable) {
					ns.ReadTimeout = 1;
					numBytes = ns.Read(buffer, 0, buffer.Length);
					totalBytesReceived += numBytes;
				}
			}
			catch (Exception e) {
				Trace.WriteLineIf(dumpDebug, "Reading FAIL !!! : " + e.Message);
			}

			if (numBytes > 0) {
				byte[] dataIn = new byte[numBytes];
				Array.Copy(buffer, dataIn, numBytes);

				lock (RxQueue) {
					RxQueue.Enqueue(dataIn);
				}
				trace_data_received(dataIn);
			}
			return numBytes;
		}

		/// <summary>
		/// Snapshots the queue length and dequeues that many chunks, each under its own lock, so
		/// chunks arriving meanwhile wait for the next pass. Handler exceptions are swallowed so a
		/// failing subscriber does not end the thread.
		/// </summary>
		private void receiveEventRunner() {
			while (rxRunning) {
				int theCount = 0;
				lock (RxQueue) {
					theCount = RxQueue.Count;
				}
				if (theCount > 0) {
					while ((theCount--) > 0) {
						byte[] data = null;
						lock (RxQueue) {
							if (RxQueue.Count>0) {
								data = RxQueue.Dequeue();
							}
						}
						try {
							if (OnNewReceived != null)
								OnNewReceived(this, new NewReceivedDataEArgs(data));
						}

						catch { }
					}
				}
				Thread.Sleep(1);// rest, avoids lockups w/ mono
			}
		}
		#region ISocket Members

		public IPAddress RemoteHost {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public int RemotePort {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public string RemoteId {
			get { throw new NotImplementedException(); }
		}

		public IPAddress Localhost {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public int LocalPort {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public string LocalId {
			get { throw new NotImplementedException(); }
		}

		public object UserInterface {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public object LinkedObject {
			get {
				throw new NotImplementedException();
			}
			set {
				throw new NotImplementedException();
			}
		}

		public bool Connected {
			get { throw new NotImplementedException(); }
		}

		public bool Sending {
			get { throw new NotImplementedException(); }
		}

		public int XmtQueueCount {
			get { throw new NotImplementedException(); }
		}

		public int RcvQueueCount {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Does nothing, because the two threads already do all the work.
		/// </summary>
		public void Process() {
		}

		public bool Connect(string host, int port) {
			throw new NotImplementedException();
		}

		public bool Connect() {
			throw new NotImplementedException();
		}

		public bool Disconnect() {
			throw new NotImplementedException();
		}

		public void SendData(byte[] transmitedData) {
			throw new NotImplementedException();
		}
		public bool AuthenticateAsServer() {
			throw new NotImplementedException();
		}
		#endregion
		/// <summary>
		/// Shows printable ASCII as characters, byte 2 as "||" and any other byte as two hex
		/// digits, each followed by a space.
		/// </summary>
		private static void trace_data_sent(byte[] data) {
			if (!TraceDataFinal) return;
			string dataSent = "";
			for (int x=0;x<data.Length;x++) {
				if (data[x] >= 32 && data[x] < 128)
					dataSent += (char)(data[x]) + " ";
				else if (data[x] == 2)
					dataSent += "|| ";
				else
					dataSent += data[x].ToString("x02", CultureInfo.InvariantCulture) + " ";
			}
		}
		/// <summary>
		/// Formats received chunks the same way that trace_data_sent formats sent ones.
		/// </summary>
		private static void trace_data_received(byte[] data) {
			if (!TraceDataFinal) return;
			string dataReceived = "";
			for (int x = 0; x < data.Length; x++) {
				if (data[x] >= 32 && data[x] < 128)
					dataReceived += (char)(data[x]) + " ";
				else if (data[x] == 2)
					dataReceived += "|| ";
				else
					dataReceived += data[x].ToString("x02", CultureInfo.InvariantCulture) + " ";
			}
		}
	}

	/// <summary>
	/// Carries one received chunk as raised by OnNewReceived.
	/// </summary>
	public class NewReceivedDataEArgs : EventArgs {
		public byte[] theData;
		public NewReceivedDataEArgs(byte[] newData) {
			theData = newData;
		}
	}
}
