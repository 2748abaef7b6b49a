/*
 * Holds one two-field market entry, with market id at Fields[0] and market name at Fields[1].
 * Wrapping an existing RTData sets packet type 58 and checks for two fields. The parameterless
 * constructor starts an AllMarket record.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllMarketData : RTData
	{
		public RTGetAllMarketData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(58, CultureInfo.InvariantCulture);
			AssertFieldCount(2);
		}

        public RTGetAllMarketData()
			: base(2, EnumRemoteTradingFrame.AllMarket)
		{
		}

        public string MarketId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string MarketName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
	}
}
