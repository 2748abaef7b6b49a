/*
 * Gives named string access to a four-field remote-trading record kept in the base Fields storage.
 * One constructor reinterprets an existing RTData. The other starts a new four-field record for
 * the OrderApprove frame.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTApproveRejectOrderData : RTData
	{
		public RTApproveRejectOrderData(RTData source)
			: base(source)
		{
			// Formatting with the invariant culture keeps the packet type text as the plain digits
			// "60" whatever the thread culture is. The count check with 4 matches the highest
			// index the properties use, Fields[3].
			PacketType = Convert.ToString(60, CultureInfo.InvariantCulture);
			AssertFieldCount(4);
		}

        public RTApproveRejectOrderData()
			: base(4, EnumRemoteTradingFrame.OrderApprove)
        {
        }

        public string OrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        
        public string OrderStatus
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string UserId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        
        public string TerminalId
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
	}
}
