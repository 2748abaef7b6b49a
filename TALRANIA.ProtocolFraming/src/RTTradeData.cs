using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// A trade of one of the user's clients' orders, one frame for each side of a match that is
    /// the user's: the fields of the RT_Trade table, in its order.
    /// </summary>
    public class RTTradeData : RTData
    {
        public RTTradeData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(54, CultureInfo.InvariantCulture);
            AssertFieldCount(11);
        }

        public RTTradeData() : base(11, EnumRemoteTradingFrame.Trade)
        {
        }

        public string MarketOrderId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string BoardId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string BuySell { get { return Fields[2]; } set { Fields[2] = value; } }
        public string StockId { get { return Fields[3]; } set { Fields[3] = value; } }
        public string InvestorType { get { return Fields[4]; } set { Fields[4] = value; } }
        public string CounterPartBrokerId { get { return Fields[5]; } set { Fields[5] = value; } }
        public string MarketReference { get { return Fields[6]; } set { Fields[6] = value; } }
        public string TradeTime { get { return Fields[7]; } set { Fields[7] = value; } }
        public string TradePrice { get { return Fields[8]; } set { Fields[8] = value; } }
        public string TradeVolume { get { return Fields[9]; } set { Fields[9] = value; } }
        public string TradeLot { get { return Fields[10]; } set { Fields[10] = value; } }
    }
}
