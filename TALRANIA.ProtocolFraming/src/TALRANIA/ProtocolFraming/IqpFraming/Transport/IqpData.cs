using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.IqpFraming.Transport
{
    /// <summary>
    /// Packet types of the IQP channel.
    /// </summary>
    public enum EnumIqpFrame
    {
        // [Client -> Server]
        Subscription = 1,              // @StockCodes (';' list) @FieldIds (';' list of EnumQuoteFieldIdCode numbers)
        RequestBestQuoteOrderBook = 2, // @StockCode
        Interest = 3,                  // @Kind (EnumInterestKind number) @Key @On ("1"/"0")
        RequestTop20 = 4,              // @Top20Type (EnumTop20Type number)
        // [Server -> Client]
        Quote = 11,                    // @StockCode, then one "fieldId=value" per field
        BestQuoteOrderBook = 12,       // @StockCode, then one "BuySell;Price;Lot;Volume;Number" per level
        Top20 = 13,                    // @Top20Type, then the codes in rank order
        LiveTrade = 14,                // one "Code;Price;Volume;AveragePrice;Buyer;BuyerType;Seller;SellerType;Change;Date;Time;TradeNumber" per trade
        LiveOrder = 15,                // one "Code;Price;Volume;Balance;Broker;Investor;OrderCommand;OrderNumber;Time" per order
    }

    /// <summary>
    /// IQP frame record: a packet type and text fields, as RTData carries them on the RT channel.
    /// </summary>
    public class IqpData : IFramingData
    {
        private List<String> _Fields = new List<String>();
        private Collection<String> _fieldCollection;

        public String PacketType { get; set; }

        public Collection<String> Fields
        {
            get
            {
                if (_fieldCollection == null)
                    _fieldCollection = new Collection<String>(this._Fields);
                return _fieldCollection;
            }
        }

        public IqpData()
        {
            this.PacketType = "";
        }

        public IqpData(int fieldCount, EnumIqpFrame packetType)
        {
            this.PacketType = Convert.ToString((int)packetType, CultureInfo.InvariantCulture);
            for (int i = 0; i < fieldCount; i++)
                this._Fields.Add("");
        }

        public IqpData(IqpData source)
        {
            this.PacketType = source.PacketType;
            this._Fields.AddRange(source.Fields);
        }

        public void AddField(String dataField)
        {
            this._Fields.Add(dataField);
        }

        public int DataLength
        {
            get { return this._Fields.Count; }
        }

        /// <summary>
        /// The packet type as the enum; -1 when the text is not a number.
        /// </summary>
        public EnumIqpFrame FrameType
        {
            get
            {
                int type;
                return int.TryParse(this.PacketType, NumberStyles.Integer, CultureInfo.InvariantCulture, out type) ? (EnumIqpFrame)type : (EnumIqpFrame)(-1);
            }
        }

        protected void AssertFieldCount(int count)
        {
            while (this._Fields.Count < count)
                this._Fields.Add("");
        }
    }
}
