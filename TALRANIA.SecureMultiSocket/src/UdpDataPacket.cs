/*
 * Converts between a fixed 17-byte datagram layout and three int fields, for the request and reply
 * that UdpServer.FindMe exchanges over UDP. Bytes 0-2 and 15-16 are fixed constants. Bytes 3-14
 * carry serviceID, trialCounter and trialTotal, four bytes each with the least significant byte
 * first. DataRequest and DataReply share this exact layout, so a buffer written by either class
 * can be read by the other.
 */
using TALRANIA.SocketScreen;

namespace TALRANIA.SecureMultiSocket
{
	internal class DataRequest
	{
		public int serviceID = 0;
		public int trialCounter = 0;
		public int trialTotal = 0; // client expects at least one reply


		/// <summary>
		/// Writes into the caller's buffer, which must hold at least 17 bytes, and returns 17 as
		/// the length to send. Example: serviceID 0x01020304 is stored as 04 03 02 01 in bytes 3
		/// through 6.
		/// </summary>
		public int SerializeToPacket(byte[] packet)
		{
			packet[0] = 22;
			packet[1] = 16;
			packet[2] = 9;

			packet[3] = (byte)(serviceID);
			packet[4] = (byte)(serviceID >> 8);
			packet[5] = (byte)(serviceID >> 16);
			packet[6] = (byte)(serviceID >> 24);

			packet[7] = (byte)(trialCounter);
			packet[8] = (byte)(trialCounter >> 8);
			packet[9] = (byte)(trialCounter >> 16);
			packet[10] = (byte)(trialCounter >> 24);

			packet[11] = (byte)(trialTotal);
			packet[12] = (byte)(trialTotal >> 8);
			packet[13] = (byte)(trialTotal >> 16);
			packet[14] = (byte)(trialTotal >> 24);
			
			packet[15] = 16;
			packet[16] = 3;
			return 17;
		}

		public DataRequest()
		{
		}

		/// <summary>
		/// Reads only bytes 3 through 14, so source must hold at least 15 bytes, and the fixed
		/// leading and trailing bytes are not compared. The top byte is shifted by 24 in int
		/// arithmetic, so a negative value written by SerializeToPacket reads back exactly.
		/// </summary>
		public DataRequest(byte[] source)
		{
			serviceID = source[3];
			serviceID += (source[4] << 8);
			serviceID += (source[5] << 16);
			serviceID += (source[6] << 24);

			trialCounter = source[7];
			trialCounter += (source[8] << 8);
			trialCounter += (source[9] << 16);
			trialCounter += (source[10] << 24);

			trialTotal = source[11];
			trialTotal += (source[12] << 8);
			trialTotal += (source[13] << 16);
			trialTotal += (source[14] << 24);
		}

	}

	internal class DataReply
	{
		public int serviceID = 0;
		public int trialCounter = 0;
		public int trialTotal = 0; // client expects at least one reply


		public int SerializeToPacket(byte[] packet)
		{
			packet[0] = 22;
			packet[1] = 16;
			packet[2] = 9;

			packet[3] = (byte)(serviceID);
			packet[4] = (byte)(serviceID >> 8);
			packet[5] = (byte)(serviceID >> 16);
			packet[6] = (byte)(serviceID >> 24);

			packet[7] = (byte)(trialCounter);
			packet[8] = (byte)(trialCounter >> 8);
			packet[9] = (byte)(trialCounter >> 16);
			packet[10] = (byte)(trialCounter >> 24);

			packet[11] = (byte)(trialTotal);
			packet[12] = (byte)(trialTotal >> 8);
			packet[13] = (byte)(trialTotal >> 16);
			packet[14] = (byte)(trialTotal >> 24);

			packet[15] = 16;
			packet[16] = 3;
			return 17;
		}

		public DataReply()
		{
		}

		/// <summary>
		/// Decodes the same way as DataRequest(byte[]), with the same 15-byte minimum.
		/// </summary>
		public DataReply(byte[] source)
		{
			serviceID = source[3];
			serviceID += (source[4] << 8);
			serviceID += (source[5] << 16);
			serviceID += (source[6] << 24);

			trialCounter = source[7];
			trialCounter += (source[8] << 8);
			trialCounter += (source[9] << 16);
			trialCounter += (source[10] << 24);

			trialTotal = source[11];
			trialTotal += (source[12] << 8);
			trialTotal += (source[13] << 16);
			trialTotal += (source[14] << 24);
		}

	}
}
