using System;
using System.Collections.Generic;
using System.Globalization;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    // 11 - [Server -> Client] Quote of one stock or index
    /*
     * @StockCode
     * then one "fieldId=value" field per quote field sent (fieldId: EnumQuoteFieldIdCode number)
     */
    public class QuoteFrameData : IqpData
    {
        public QuoteFrameData()
            : base(1, EnumIqpFrame.Quote)
        {
        }

        public QuoteFrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(1);
        }

        public string StockCode
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Sets a field's value, replacing the one already in the frame.
        /// </summary>
        public void SetValue(EnumQuoteFieldIdCode fieldId, string value)
        {
            string prefix = ((int)fieldId).ToString(CultureInfo.InvariantCulture) + "=";
            for (int i = 1; i < this.DataLength; i++)
            {
                if (this.Fields[i].StartsWith(prefix, StringComparison.Ordinal))
                {
                    this.Fields[i] = prefix + value;
                    return;
                }
            }
            this.AddField(prefix + value);
        }

        /// <summary>
        /// The value of a field, or null when the frame does not carry it.
        /// </summary>
        public string GetValue(EnumQuoteFieldIdCode fieldId)
        {
            string value;
            return this.Values.TryGetValue(fieldId, out value) ? value : null;
        }

        /// <summary>
        /// Every field carried, by id; items without a numeric id are skipped.
        /// </summary>
        public Dictionary<EnumQuoteFieldIdCode, string> Values
        {
            get
            {
                Dictionary<EnumQuoteFieldIdCode, string> values = new Dictionary<EnumQuoteFieldIdCode, string>();
                for (int i = 1; i < this.DataLength; i++)
                {
                    int pos = this.Fields[i].IndexOf('=');
                    int id;
                    if (pos > 0 && int.TryParse(this.Fields[i].Substring(0, pos), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                        values[(EnumQuoteFieldIdCode)id] = this.Fields[i].Substring(pos + 1);
                }
                return values;
            }
        }
    }

    /// <summary>
    /// One price level of a best-quote order book.
    /// </summary>
    public class BestQuoteLevel
    {
        public string BuySell; // "B" bid, "S" offer
        public string Price;
        public string Lot;
        public string Volume;
        public string Number; // count of orders at the price
    }

    // 12 - [Server -> Client] Best-quote order book of one stock (the whole book, replacing the last)
    /*
     * @StockCode
     * then one "BuySell;Price;Lot;Volume;Number" field per level, best first on each side
     */
    public class BestQuoteOrderBookFrameData : IqpData
    {
        public BestQuoteOrderBookFrameData()
            : base(1, EnumIqpFrame.BestQuoteOrderBook)
        {
        }

        public BestQuoteOrderBookFrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(1);
        }

        public string StockCode
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        public void AddLevel(BestQuoteLevel level)
        {
            this.AddField(string.Join(";", level.BuySell, level.Price, level.Lot, level.Volume, level.Number));
        }

        public int LevelCount
        {
            get { return this.DataLength - 1; }
        }

        public BestQuoteLevel GetLevel(int index)
        {
            string[] parts = IqpReply.Split(this.Fields[index + 1], 5);
            return new BestQuoteLevel { BuySell = parts[0], Price = parts[1], Lot = parts[2], Volume = parts[3], Number = parts[4] };
        }
    }

    // 13 - [Server -> Client] Top 20 list
    /*
     * @Top20Type  EnumTop20Type number
     * then one stock (or broker) code per field, rank 1 first
     */
    public class Top20FrameData : IqpData
    {
        public Top20FrameData()
            : base(1, EnumIqpFrame.Top20)
        {
        }

        public Top20FrameData(IqpData source)
            : base(source)
        {
            this.AssertFieldCount(1);
        }

        public EnumTop20Type Top20Type
        {
            get { return (EnumTop20Type)int.Parse(this.Fields[0], CultureInfo.InvariantCulture); }
            set { this.Fields[0] = ((int)value).ToString(CultureInfo.InvariantCulture); }
        }

        public void AddCode(string code)
        {
            this.AddField(code);
        }

        public string[] Codes
        {
            get
            {
                string[] codes = new string[this.DataLength - 1];
                for (int i = 0; i < codes.Length; i++)
                    codes[i] = this.Fields[i + 1];
                return codes;
            }
        }
    }

    public class LiveTradeData
    {
        public string Price;
        public string Volume; // shares
        public string AveragePrice;
        public string Buyer;
        public string BuyerType;
        public string Seller;
        public string SellerType;
        public string Change;
        public string Date;
        public string Time; // HHmmss
        public string TradeNumber;
    }

    public class LiveTradeRecord
    {
        public string Code;
        public LiveTradeData TradeData = new LiveTradeData();
    }

    // 14 - [Server -> Client] Running trades
    /*
     * one "Code;Price;Volume;AveragePrice;Buyer;BuyerType;Seller;SellerType;Change;Date;Time;TradeNumber"
     * field per trade
     */
    public class LiveTradeFrameData : IqpData
    {
        public LiveTradeFrameData()
            : base(0, EnumIqpFrame.LiveTrade)
        {
        }

        public LiveTradeFrameData(IqpData source)
            : base(source)
        {
        }

        public void AddTrade(LiveTradeRecord trade)
        {
            LiveTradeData t = trade.TradeData;
            this.AddField(string.Join(";", trade.Code, t.Price, t.Volume, t.AveragePrice, t.Buyer, t.BuyerType, t.Seller, t.SellerType, t.Change, t.Date, t.Time, t.TradeNumber));
        }

        public int TradeCount
        {
            get { return this.DataLength; }
        }

        public LiveTradeRecord GetTrade(int index)
        {
            string[] p = IqpReply.Split(this.Fields[index], 12);
            return new LiveTradeRecord
            {
                Code = p[0],
                TradeData = new LiveTradeData { Price = p[1], Volume = p[2], AveragePrice = p[3], Buyer = p[4], BuyerType = p[5], Seller = p[6], SellerType = p[7], Change = p[8], Date = p[9], Time = p[10], TradeNumber = p[11] }
            };
        }
    }

    public class LiveOrderData
    {
        public string Price;
        public string Volume; // shares
        public string Balance; // shares left
        public string Broker;
        public string Investor;
        public string OrderCommand; // "0"/"2" buy, others sell
        public string OrderNumber;
        public string Time; // HHmmss
    }

    public class LiveOrderRecord
    {
        public string Code;
        public LiveOrderData OrderData = new LiveOrderData();
    }

    // 15 - [Server -> Client] Running orders
    /*
     * one "Code;Price;Volume;Balance;Broker;Investor;OrderCommand;OrderNumber;Time" field per order
     */
    public class LiveOrderFrameData : IqpData
    {
        public LiveOrderFrameData()
            : base(0, EnumIqpFrame.LiveOrder)
        {
        }

        public LiveOrderFrameData(IqpData source)
            : base(source)
        {
        }

        public void AddOrder(LiveOrderRecord order)
        {
            LiveOrderData o = order.OrderData;
            this.AddField(string.Join(";", order.Code, o.Price, o.Volume, o.Balance, o.Broker, o.Investor, o.OrderCommand, o.OrderNumber, o.Time));
        }

        public int OrderCount
        {
            get { return this.DataLength; }
        }

        public LiveOrderRecord GetOrder(int index)
        {
            string[] p = IqpReply.Split(this.Fields[index], 9);
            return new LiveOrderRecord
            {
                Code = p[0],
                OrderData = new LiveOrderData { Price = p[1], Volume = p[2], Balance = p[3], Broker = p[4], Investor = p[5], OrderCommand = p[6], OrderNumber = p[7], Time = p[8] }
            };
        }
    }

    internal static class IqpReply
    {
        /// <summary>
        /// Splits a ';' item into exactly count parts; missing parts are "".
        /// </summary>
        internal static string[] Split(string item, int count)
        {
            string[] parts = item.Split(';');
            if (parts.Length < count)
                Array.Resize(ref parts, count);
            for (int i = 0; i < count; i++)
                if (parts[i] == null) parts[i] = "";
            return parts;
        }
    }

    /// <summary>
    /// Typed frame of a parsed IQP record, by its packet type; the record itself when the type is
    /// not one of these.
    /// </summary>
    public static class IqpFrameFactory
    {
        public static IqpData Create(IqpData data)
        {
            switch (data.FrameType)
            {
                case EnumIqpFrame.Subscription: return new SubscribtionFrameData(data);
                case EnumIqpFrame.RequestBestQuoteOrderBook: return new RequestBestQuoteOrderBookFrameData(data);
                case EnumIqpFrame.Interest: return new InterestFrameData(data);
                case EnumIqpFrame.RequestTop20: return new RequestTop20FrameData(data);
                case EnumIqpFrame.Quote: return new QuoteFrameData(data);
                case EnumIqpFrame.BestQuoteOrderBook: return new BestQuoteOrderBookFrameData(data);
                case EnumIqpFrame.Top20: return new Top20FrameData(data);
                case EnumIqpFrame.LiveTrade: return new LiveTradeFrameData(data);
                case EnumIqpFrame.LiveOrder: return new LiveOrderFrameData(data);
                default: return data;
            }
        }
    }
}
