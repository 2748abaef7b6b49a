/*
 * Names a three-field previous-price request with packet type 61 and the PreviousPrice frame. Its
 * order is market id at 0, board id at 1 and stock id at 2. RTGetPreviousPriceData uses the same
 * count but puts stock id at 0, so swapping wrappers on one record reads the wrong slots.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetPreviousPriceDataRequest : RTData
	{
		public RTGetPreviousPriceDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(61, CultureInfo.InvariantCulture);
			AssertFieldCount(3);
		}

        public RTGetPreviousPriceDataRequest()
			: base(3, EnumRemoteTradingFrame.PreviousPrice)
        {
        }

        public string MarketId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        
        public string BoardId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string StockId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
	}
}
