using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TALRANIA.SecureMultiSocket {
	/// <summary>
	/// Simple struct with byte[] data 
	/// </summary>
	struct STSocketData {
		/// <summary>
		/// Contains the main socket data
		/// </summary>
		Collection<byte> _Data;
		public Collection<byte> Data {
			get { return _Data; }
		}

		/// <summary>
		/// Returns a new array on every call, sized to the current byte count; an empty packet
		/// gives an empty array.
		/// </summary>
		public byte[] GetDataBytes() {
			byte[] theData = new byte[_Data.Count];
			_Data.CopyTo(theData, 0);
			return theData;
		}

		/// <summary>
		/// Contains the sequence number of the data
		/// Main usage is when acknowledging packets
		/// </summary>
		short _SequenceNumber;
		public short SequenceNumber {
			get { return _SequenceNumber; }
			set { _SequenceNumber = value; }
		}

		/// <summary>
		/// Contains the age of the packet
		/// </summary>
		int _age;
		public int Age {
			get { return _age; }
			set { _age = value; }
		}

		public STSocketData(byte[] socketData, short sequenceNumber) {
			_Data = new Collection<byte>(socketData);
			_SequenceNumber = sequenceNumber;
			_age = 0;
		}
		public STSocketData(Collection<byte> socketData, short sequenceNumber) {
			_Data = new Collection<byte>(socketData);
			_SequenceNumber = sequenceNumber;
			_age = 0;
		}
		/// <summary>
		/// A constant hash stays consistent with Equals, which compares age and sequence number;
		/// hashed collections then put all packets in one bucket.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		public override bool Equals(object obj) {
			if (!(obj is STSocketData))
				return false;

			return Equals((STSocketData)obj);
		}

		/// <summary>
		/// Two packets are equal when age and sequence number match; the data bytes are never
		/// compared.
		/// </summary>
		public bool Equals(STSocketData other) {
			if (_age != other._age)
				return false;
			if (_SequenceNumber != other._SequenceNumber)
				return false;
			return true;
		}

		public static bool operator == (STSocketData data1, STSocketData data2) {
			return data1.Equals(data2);
		}

		public static bool operator != (STSocketData data1, STSocketData data2) {
			return !data1.Equals(data2);
		}
	}
	/// <summary>
	/// This is a thread safe queue of STSocketData
	/// </summary>
	class SocketDataQueueSafe {
		/// <summary>
		/// This is the actual queue
		/// </summary>
		private Queue<STSocketData> _queue = new Queue<STSocketData>();
		/// <summary>
		/// This counter is used to age the outgoing packets
		/// </summary>
		int Age;

		public SocketDataQueueSafe() {
			// -1 marks the age counter as stopped; Tick only advances it once Pop has set it to 0.
			Age = -1;
		}

		/// <summary>
		/// Pushes data to the end of the queue
		/// </summary>
		/// <param name="socketData">The STSocketData to push</param>
		/// <returns></returns>
		public bool Push(STSocketData socketData) {
			lock (_queue) {
				// A fresh packet is built from the data and sequence number, so the queued age
				// starts at 0 whatever age the caller's packet had.
				STSocketData stData = new STSocketData(socketData.Data, socketData.SequenceNumber);
				_queue.Enqueue(stData);
			}
			return true;
		}

		/// <summary>
		/// Returns the first element in the queue but does not remove 
		/// </summary>
		/// <returns></returns>
		public STSocketData Peek() {

			STSocketData m;
			lock (_queue) {
				// Throws InvalidOperationException when the queue is empty, as Queue.Peek does.
				m = _queue.Peek();
			}
			return m;
		}

		/// <summary>
		/// Pops the first element in the queue
		/// </summary>
		/// <returns></returns>
		public Boolean Pop() {
			lock (_queue) {
				// Throws on an empty queue. Afterwards the age restarts at 0 for the new head, or
				// stops at -1 when nothing is left.
				_queue.Dequeue();
				if (_queue.Count == 0)
					Age = -1;
				else
					Age = 0;
			}
			return true;
		}

		/// <summary>
		/// Advances only while items are queued and the counter is running, which only Pop switches
		/// on.
		/// </summary>
		public void Tick() {
			lock (_queue) {
				if ((_queue.Count > 0) && (Age != -1)) {
					Age++;
				}
			}
		}

	}



	/// <summary>
	/// This is a thread safe list of packets, each packet is embedded in STSocketData
	/// </summary>
	class SocketDataList {
		/// <summary>
		/// Holds the STSocketData packets in a list - which is ideal in this case
		/// </summary>
		private List<STSocketData> _list = new List<STSocketData>();

		/// <summary>
		/// Read only indexer has no effect what so ever without locking
		/// </summary>
		/// <param name="theIndex"></param>
		/// <returns></returns>
		public STSocketData this[int theIndex] {
			get {
				STSocketData theData;
				// Throws ArgumentOutOfRangeException for an index outside the list.
				lock (_list) {
					theData = _list[theIndex];
				}
				return theData;
			}
		}

		public event EventHandler<EventArgs> OnDataExpired;

		/// <summary>
		/// Adds an STSocketData packet to the list
		/// </summary>
		/// <param name="dataA"></param>
		/// <param name="sequenceNumberA"></param>
		/// <returns>Returns whether the data was succesfully added</returns>
		public Boolean Add(byte[] dataA, short sequenceNumberA) {
			// Check for duplicated packets
			if (Find(sequenceNumberA) != -1)
				return false;

			lock (_list) {
				STSocketData theData = new STSocketData(dataA, sequenceNumberA);
				_list.Add(theData);
			}
			return true;
		}

		/// <summary>
		/// Retrieves an packet based on an sequence number
		/// </summary>
		/// <param name="sequenceNumberA"></param>
		/// <returns>Returns the index of packet if found, otherwise -1</returns>
		public int Find(short sequenceNumberA) {
			// Linear scan returning the first match; an empty list or no match gives -1.
			int iFound = -1;
			lock (_list) {
				for (int x = 0; x < _list.Count; x++) {
					if (_list[x].SequenceNumber == sequenceNumberA) {
						iFound = x;
						return iFound;
					}
				}
			}
			return iFound;
		}


		/// <summary>
		/// Removes the last added STSocketData packet with the given sequence number from the list
		/// </summary>
		/// <param name="sequenceNumberA"></param>
		/// <returns>The last index of the list before removal, -1 if the item was not found</returns>
		public int Remove(int sequenceNumberA) {
			lock (_list) {
				int listCountLast = _list.Count - 1;
				for (int x = listCountLast; x >= 0; x--) {
					STSocketData theData = _list[x];
					// The int argument is compared with the short sequence numbers after widening,
					// so values outside the short range never match.
					if (theData.SequenceNumber == sequenceNumberA) {
						_list.Remove(theData);
						return listCountLast;
					}
				}
			}
			return -1;
		}

		public void RemoveAt(int indexA) {
			lock (_list) {
				// Throws ArgumentOutOfRangeException for an index outside the list.
				_list.RemoveAt(indexA);
			}
		}

		/// <summary>
		/// Removes all STSocketData packets in the list
		/// </summary>
		public void Clear() {
			lock (_list) {
				_list.Clear();
			}
		}

		/// <summary>
		/// Count the number of STSocketData packets in the list
		/// </summary>
		public int Count {
			get {
				return _list.Count;
			}
		}

		/// <summary>
		/// Sum of payload byte counts over all packets; 0 for an empty list.
		/// </summary>
		public int TotalBytesCount {
			get {
				int theCounter = 0;
				lock (_list) {
					int x;
					for (x = 0; x < _list.Count; x++) {
						theCounter += _list[x].Data.Count;
					}
				}
				return theCounter;
			}
		}

		public void Tick() {
			lock (_list) {
				for (int x = 0; x < _list.Count; x++) {
					STSocketData theData = _list[x];
					theData.Age++;
					_list[x] = theData;
					if (theData.Age >= 10) {
						// The event is raised inside the list lock, so a handler that waits on
						// another thread using this list will deadlock.
						if (OnDataExpired != null)
							OnDataExpired(this, new EventArgs());
					}
				}
			}
		}
	}
}
