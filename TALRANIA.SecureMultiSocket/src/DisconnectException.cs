using System;
using System.Runtime.Serialization;

namespace TALRANIA.SecureMultiSocket
{
	/// <summary>
	/// Inherits from standard exception
	/// </summary>
	[Serializable()]
	class DisconnectException : Exception
	{
		public DisconnectException() : base() { }
		public DisconnectException(string message) : base(message) { }
		/// <summary>
		/// Keeps the underlying failure as the inner exception so the original cause stays visible
		/// to whoever catches this.
		/// </summary>
		public DisconnectException(string message, Exception exp) : base(message, exp) { }

		// A constructor is needed for serialization when an
		// exception propagates from a remoting server to the client.
		protected DisconnectException(SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}
}
