/*
 * Declares a callback type that takes one byte array of received data.
 */
using System.Net.Sockets;

namespace TALRANIA.SecureMultiSocket
{
	internal delegate void InsertRcvDataCallback(byte[] data);
}
