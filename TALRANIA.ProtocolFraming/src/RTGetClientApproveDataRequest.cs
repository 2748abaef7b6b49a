/*
 * One-field ClientApprove request holding a client id. It can also wrap a received RTData, which
 * then gets packet type "40", the same text RTGetClientApproveData uses, and a check for one
 * field.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Client Approve
    /// </summary>
    public class RTGetClientApproveDataRequest : RTData
	{
		#region Constructors

        public RTGetClientApproveDataRequest(RTData source)
			:base(source)
		{
            PacketType = Convert.ToString(40, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
		}

        public RTGetClientApproveDataRequest()
			:base(1, EnumRemoteTradingFrame.ClientApprove)
		{}
		#endregion

		#region Field Properties

		public string ClientId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
