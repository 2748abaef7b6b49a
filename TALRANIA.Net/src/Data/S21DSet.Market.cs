/*
 * Sorts incoming market frames by runtime type into six concurrent queues, then empties each queue
 * with its own drain method. The drains write the Quote, OrderBook and Top20 tables and raise the
 * matching events on the thread that calls them. PushMarketCommand is the producer side, and
 * ProcessCommandMI and the ProcessQueue methods are the consumers. Draining quotes also refreshes
 * MarketPrice on the Client_Stock rows of each stock that got a new last price and recalculates
 * their net balance. The order-book counter and the composite foreign buy and sell values are
 * plain fields that carry over from one drain to the next.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;

namespace TALRANIA.Net.Data
{
    /// <summary>
    /// Market data: the IQP frames (quotes, best-quote order books, top 20 lists, running trades
    /// and orders) and the MI frames that IqpCommunication and MICommunication push, drained into
    /// the Quote, OrderBook and Top20 tables and the events the windows listen to.
    /// </summary>
    public partial class S21DSet
    {
        /// <summary>
        /// A ConcurrentQueue lets the receiving side enqueue while another thread dequeues. Each
        /// queue has exactly one drain method in this class.
        /// </summary>
        private readonly ConcurrentQueue<QuoteFrameData> _quoteQueue = new ConcurrentQueue<QuoteFrameData>();
        private readonly ConcurrentQueue<BestQuoteOrderBookFrameData> _orderBookQueue = new ConcurrentQueue<BestQuoteOrderBookFrameData>();
        private readonly ConcurrentQueue<Top20FrameData> _top20Queue = new ConcurrentQueue<Top20FrameData>();
        private readonly ConcurrentQueue<LiveTradeFrameData> _tradeQueue = new ConcurrentQueue<LiveTradeFrameData>();
        private readonly ConcurrentQueue<LiveOrderFrameData> _orderQueue = new ConcurrentQueue<LiveOrderFrameData>();
        private readonly ConcurrentQueue<MIData> _miQueue = new ConcurrentQueue<MIData>();

        /// <summary>
        /// Builds the outgoing MI frames. In this file only SendMICheckConnect uses it.
        /// </summary>
        private readonly MIFraming _miFraming = new MIFraming();

        // Stamped on every OrderBook row of a book as it arrives, so a window sees a new book by a
        // changed first-row ArrivalSequence.
        private int _orderBookSequence;

        // The composite's foreign buy and sell values, kept for its net foreign figure.
        private string _compositeForeignBuy = "0", _compositeForeignSell = "0";

        /// <summary>
        /// Each event is raised synchronously inside a drain method, on whatever thread called that
        /// drain. Handlers run before the drain moves on.
        /// </summary>
        public event EventHandler<QuoteDataEventArgs> OnQuoteDataChanged;
        public event EventHandler<QuoteCompositeDataEventArgs> OnQuoteCompositeData;
        public event EventHandler<Top20EventArgs> OnTop20DataChanged;
        public event EventHandler<LiveTradeEventArgs> OnOneDataLiveTrade;
        public event EventHandler<LiveOrderEventArgs> OnOneDataLiveOrder;
        public event EventHandler<MITradeListDoneEventArgs> OnMITradeListDone;
        public event EventHandler<EventArgs> OnClientStockFromQuote;

        partial void PushMarketCommand(IFramingData data)
        {
            // The if/else chain puts a frame into at most one queue. A frame of any type not
            // listed here is dropped without notice.
            if (data is QuoteFrameData) _quoteQueue.Enqueue((QuoteFrameData)data);
            else if (data is BestQuoteOrderBookFrameData) _orderBookQueue.Enqueue((BestQuoteOrderBookFrameData)data);
            else if (data is Top20FrameData) _top20Queue.Enqueue((Top20FrameData)data);
            else if (data is LiveTradeFrameData) _tradeQueue.Enqueue((LiveTradeFrameData)data);
            else if (data is LiveOrderFrameData) _orderQueue.Enqueue((LiveOrderFrameData)data);
            else if (data is MIData) _miQueue.Enqueue((MIData)data);
        }

        /// <summary>
        /// Sends the MI heartbeat for the logged-in user.
        /// </summary>
        public void SendMICheckConnect()
        {
            // With no socket, the heartbeat is skipped rather than queued for later.
            if (ClientSocket == null)
                return;
            MIDataCheckConnect request = new MIDataCheckConnect();
            // Null user or terminal IDs are sent as empty strings, so the frame is always built.
            request.UserId = LoginData.UserId ?? "";
            request.TerminalId = LoginData.TerminalId ?? "";
            ClientSocket.SendDataMI(_miFraming.CreateFrame(request, 0));
        }

        /// <summary>
        /// Drains the MI queue: a client's completed trade list raises OnMITradeListDone.
        /// </summary>
        public void ProcessCommandMI()
        {
            MIData data;
            // TryDequeue runs until the queue is empty, so frames pushed while the loop runs are
            // handled in the same call.
            while (_miQueue.TryDequeue(out data))
            {
                // Packets of any other type are dequeued and discarded. So are type "30" packets
                // when the event has no subscribers.
                if (data.PacketType == "30" && OnMITradeListDone != null)
                    OnMITradeListDone(this, new MITradeListDoneEventArgs(new MIDataTradeListDone(data).ClientId));
            }
        }

        /// <summary>
        /// Drains the quote queue into the Quote table (a row per code, created on its first
        /// quote), then raises OnQuoteDataChanged with the codes updated, OnQuoteCompositeData when
        /// the composite index was among them, and OnClientStockFromQuote when a held stock's market
        /// price changed.
        /// </summary>
        public void ProcessQueueQuote()
        {
            // Each updated code is collected once, in order of first arrival. A stock quoted three
            // times in one drain appears once in the list.
            List<string> codes = new List<string>();
            bool composite = false, clientStock = false;
            QuoteFrameData frame;
            while (_quoteQueue.TryDequeue(out frame))
            {
                string code = frame.StockCode;
                // A frame without a stock code is dequeued and skipped, so it creates no row.
                if (string.IsNullOrEmpty(code))
                    continue;
                QuoteRow row = Quote.FindByCode(code);
                if (row == null)
                {
                    row = Quote.NewQuoteRow();
                    row.Code = code;
                    StockRow stock = Stock.FindByStockID(code);
                    // If the stock is not in the Stock table, the code stands in as the name. A
                    // StockName field in this or a later frame overwrites it through
                    // SetQuoteValue.
                    row.Name = stock == null ? code : stock.StockName;
                    Quote.AddQuoteRow(row);
                }

                Dictionary<EnumQuoteFieldIdCode, string> values = frame.Values;
                foreach (KeyValuePair<EnumQuoteFieldIdCode, string> value in values)
                    SetQuoteValue(row, value.Key, value.Value);
                // The percentage is derived only when the frame carries Change but no percentage
                // of its own. The ClosePrice used may come from an earlier frame: a change of 50
                // on a close of 1000 gives 5, and a close of 0 gives 0 instead of a division by
                // zero.
                if (!values.ContainsKey(EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage) && values.ContainsKey(EnumQuoteFieldIdCode.Change))
                    row.PercentageChange = row.ClosePrice == 0 ? 0 : row.PriceChange / row.ClosePrice * 100;
                // With a lot size of 100, a bid volume of 2500 gives a BidLot of 25. The offer
                // side below works the same way.
                if (!values.ContainsKey(EnumQuoteFieldIdCode.BID_LOT) && values.ContainsKey(EnumQuoteFieldIdCode.BestBidVolume))
                    row.BidLot = row.BidVolume / GetLotSize(code);
                if (!values.ContainsKey(EnumQuoteFieldIdCode.OFFER_LOT) && values.ContainsKey(EnumQuoteFieldIdCode.BestOfferVolume))
                    row.OfferLot = row.OfferVolume / GetLotSize(code);
                // Incremented once per frame, so a window can tell the row changed even when the
                // visible values did not.
                row.ArrivalSequence++;

                if (code == "COMPOSITE")
                {
                    composite = true;
                    // ?? keeps the previous value when GetValue returns null, so a frame without
                    // foreign figures does not reset them.
                    _compositeForeignBuy = frame.GetValue(EnumQuoteFieldIdCode.ForeignBuy) ?? _compositeForeignBuy;
                    _compositeForeignSell = frame.GetValue(EnumQuoteFieldIdCode.ForeignSell) ?? _compositeForeignSell;
                }

                if (values.ContainsKey(EnumQuoteFieldIdCode.LastPrice))
                {
                    // LastTradedPrice is an int, so the text is a whole number. A last price of
                    // 1234.7 is stored as 1234 and written as "1234".
                    string marketPrice = row.LastTradedPrice.ToString(CultureInfo.InvariantCulture);
                    // Single quotes are doubled so the code stays one string literal in the
                    // DataTable.Select filter expression.
                    foreach (Client_StockRow held in Client_Stock.Select("StockID = '" + code.Replace("'", "''") + "'"))
                    {
                        // Only a real change rewrites the row and recalculates its net balance, so
                        // clientStock signals actual price moves.
                        if (held.MarketPrice != marketPrice)
                        {
                            held.MarketPrice = marketPrice;
                            SetNetBalance(held);
                            clientStock = true;
                        }
                    }
                }

                if (!codes.Contains(code))
                    codes.Add(code);
            }

            // No event is raised when the drain found no frame with a usable code.
            if (codes.Count == 0)
                return;
            if (OnQuoteDataChanged != null)
                OnQuoteDataChanged(this, new QuoteDataEventArgs(codes));
            if (composite && OnQuoteCompositeData != null)
            {
                // The composite flag is set only after its row was found or created above, so the
                // lookup here returns that row.
                QuoteRow row = Quote.FindByCode("COMPOSITE");
                // The net foreign value is buy minus sell from the latest values seen: buy "1500"
                // and sell "900" give "600".
                OnQuoteCompositeData(this, new QuoteCompositeDataEventArgs
                {
                    Change = Text(row.IndexChange),
                    Close = Text(row.ClosePrice),
                    Last = Text(row.LastIndex),
                    Open = Text(row.OpenIndex),
                    High = Text(row.HighIndex),
                    Low = Text(row.LowIndex),
                    Totalfreqbroker = Text(row.TotalFrequency),
                    Totalvolbroker = Text(row.TradableVolume),
                    Totalvalbroker = Text(row.TradableValue),
                    ForeignNetVal = Text(doubletryparse(_compositeForeignBuy) - doubletryparse(_compositeForeignSell)),
                });
            }
            if (clientStock && OnClientStockFromQuote != null)
                OnClientStockFromQuote(this, EventArgs.Empty);
        }

        /// <summary>
        /// The invariant culture always writes a '.' decimal point, whatever the machine's regional
        /// settings.
        /// </summary>
        private static string Text(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Text(float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts one quote field into its column; fields with no column are not kept. Prices of an
        /// index also go to the *Index columns, which keep their decimals.
        /// </summary>
        private void SetQuoteValue(QuoteRow row, EnumQuoteFieldIdCode fieldId, string text)
        {
            // Each field is parsed once up front. StockName and IndicativePrice keep the raw text
            // instead of the parsed number.
            double value = doubletryparse(text);
            switch (fieldId)
            {
                case EnumQuoteFieldIdCode.StockName: row.Name = text; break;
                // ClosePrice is stored as a float, so very large or highly precise closes lose
                // digits.
                case EnumQuoteFieldIdCode.ClosePrice: row.ClosePrice = (float)value; break;
                // The int cast drops the fraction toward zero: 1234.7 becomes 1234 in
                // LastTradedPrice, while LastIndex keeps 1234.7.
                case EnumQuoteFieldIdCode.LastPrice: row.LastTradedPrice = (int)value; row.LastIndex = value; break;
                case EnumQuoteFieldIdCode.OpenPrice: row.OpenPrice = value; row.OpenIndex = value; break;
                case EnumQuoteFieldIdCode.HighTradePrice: row.HighTradedPrice = value; row.HighIndex = value; break;
                case EnumQuoteFieldIdCode.LowTradePrice: row.LowTradePrice = value; row.LowIndex = value; break;
                case EnumQuoteFieldIdCode.Change: row.PriceChange = value; row.IndexChange = value; break;
                case EnumQuoteFieldIdCode.ChangedPreviousClosingPricePerecentage: row.PercentageChange = value; break;
                case EnumQuoteFieldIdCode.AveragePrice: row.AveragePrice = value; break;
                case EnumQuoteFieldIdCode.BestBidPrice: row.BidPrice = value; break;
                case EnumQuoteFieldIdCode.BestBidVolume: row.BidVolume = value; break;
                case EnumQuoteFieldIdCode.BID_LOT: row.BidLot = value; break;
                case EnumQuoteFieldIdCode.BestOfferPrice: row.OfferPrice = value; break;
                case EnumQuoteFieldIdCode.BestOfferVolume: row.OfferVolume = value; break;
                case EnumQuoteFieldIdCode.OFFER_LOT: row.OfferLot = value; break;
                case EnumQuoteFieldIdCode.Frequency: row.TotalFrequency = value; break;
                case EnumQuoteFieldIdCode.TradableVolume: row.TradableVolume = value; break;
                case EnumQuoteFieldIdCode.TradablePrincipal: row.TradableValue = value; break;
                case EnumQuoteFieldIdCode.IndicativePrice: row.TOPTOV = text; break;
            }
        }

        /// <summary>
        /// Drains the best-quote order books: each replaces the OrderBook rows of its stock, one
        /// row per level, all stamped with a new ArrivalSequence.
        /// </summary>
        public void ProcessQueueBestQuoteOrderBook()
        {
            BestQuoteOrderBookFrameData frame;
            while (_orderBookQueue.TryDequeue(out frame))
            {
                string code = frame.StockCode;
                // The stock's whole book is replaced, not merged. Old levels are removed first, so
                // a shorter book leaves no stale rows behind.
                foreach (DataRow old in OrderBook.Select("StockCode = '" + code.Replace("'", "''") + "'"))
                    OrderBook.Rows.Remove(old);
                // The counter is raised once per book, before any row is added, so every level of
                // that book shares one sequence value.
                _orderBookSequence++;
                for (int i = 0; i < frame.LevelCount; i++)
                {
                    BestQuoteLevel level = frame.GetLevel(i);
                    OrderBookRow row = OrderBook.NewOrderBookRow();
                    row.StockCode = code;
                    row.ArrivalSequence = _orderBookSequence;
                    row["BuySell"] = level.BuySell;
                    row["Price"] = level.Price;
                    row["Lot"] = level.Lot;
                    row["Volume"] = level.Volume;
                    row["Number"] = level.Number;
                    OrderBook.AddOrderBookRow(row);
                }
            }
        }

        /// <summary>
        /// Drains the top 20 lists: each replaces the Top20 rows of its list (Top20Type 'A' for
        /// list 1 ... 'Q' for list 17, Rank from 1) and raises OnTop20DataChanged with the new rows.
        /// </summary>
        public void ProcessQueueTop20()
        {
            Top20FrameData frame;
            while (_top20Queue.TryDequeue(out frame))
            {
                // The list number is mapped to a letter by adding 64 to get its character code:
                // list 3 gives 67, which is 'C'.
                string type = Convert.ToChar(64 + (int)frame.Top20Type).ToString();
                // The type is a single letter, so it needs no quote escaping in the filter.
                foreach (DataRow old in Top20.Select("Top20Type = '" + type + "'"))
                    Top20.Rows.Remove(old);
                string[] codes = frame.Codes;
                // The array holds the same row objects that are added to Top20, so handlers see
                // live table rows.
                Top20Row[] rows = new Top20Row[codes.Length];
                for (int i = 0; i < codes.Length; i++)
                {
                    rows[i] = Top20.NewTop20Row();
                    // Rank follows the order of frame.Codes, with the first code ranked 1.
                    rows[i].Rank = i + 1;
                    rows[i].StockCode = codes[i];
                    rows[i].Top20Type = type;
                    Top20.AddTop20Row(rows[i]);
                }
                if (OnTop20DataChanged != null)
                    OnTop20DataChanged(this, new Top20EventArgs(rows));
            }
        }

        /// <summary>
        /// Drains the running trades (on the program's trade thread): one OnOneDataLiveTrade per
        /// frame received.
        /// </summary>
        public void ProcessQueueTrade()
        {
            LiveTradeFrameData frame;
            while (_tradeQueue.TryDequeue(out frame))
            {
                // A frame with a TradeCount of 0 still raises the event, with an empty array.
                LiveTradeFrame[] trades = new LiveTradeFrame[frame.TradeCount];
                for (int i = 0; i < trades.Length; i++)
                {
                    LiveTradeRecord t = frame.GetTrade(i);
                    trades[i] = new LiveTradeFrame
                    {
                        Code = t.Code,
                        TradeData = new LiveTradeData
                        {
                            Date = t.TradeData.Date, Time = t.TradeData.Time, TradeNumber = t.TradeData.TradeNumber,
                            Price = t.TradeData.Price, Volume = t.TradeData.Volume, AveragePrice = t.TradeData.AveragePrice,
                            Change = t.TradeData.Change, Buyer = t.TradeData.Buyer, BuyerType = t.TradeData.BuyerType,
                            Seller = t.TradeData.Seller, SellerType = t.TradeData.SellerType,
                        }
                    };
                }
                // With no subscribers, each frame is still dequeued and converted, then discarded.
                if (OnOneDataLiveTrade != null)
                    OnOneDataLiveTrade(this, new LiveTradeEventArgs { FrameCount = trades.Length, FrameData = trades });
            }
        }

        /// <summary>
        /// Drains the running orders: one OnOneDataLiveOrder per frame received.
        /// </summary>
        public void ProcessQueueOrder()
        {
            LiveOrderFrameData frame;
            while (_orderQueue.TryDequeue(out frame))
            {
                // As with trades, a count of 0 yields an empty array, and frames are consumed even
                // without subscribers.
                LiveOrderFrame[] orders = new LiveOrderFrame[frame.OrderCount];
                for (int i = 0; i < orders.Length; i++)
                {
                    LiveOrderRecord o = frame.GetOrder(i);
                    orders[i] = new LiveOrderFrame
                    {
                        Code = o.Code,
                        OrderData = new LiveOrderData
                        {
                            Time = o.OrderData.Time, OrderNumber = o.OrderData.OrderNumber, OrderCommand = o.OrderData.OrderCommand,
                            Price = o.OrderData.Price, Volume = o.OrderData.Volume, Balance = o.OrderData.Balance,
                            Broker = o.OrderData.Broker, Investor = o.OrderData.Investor,
                        }
                    };
                }
                if (OnOneDataLiveOrder != null)
                    OnOneDataLiveOrder(this, new LiveOrderEventArgs { FrameOrderCount = orders.Length, FrameOrderData = orders });
            }
        }
    }

    /// <summary>
    /// The codes whose Quote rows a drain of the quote queue updated.
    /// </summary>
    public class QuoteDataEventArgs : EventArgs
    {
        /// <summary>
        /// The list is the one ProcessQueueQuote built, passed in without copying.
        /// </summary>
        public QuoteDataEventArgs(List<string> codeList) { CodeList = codeList; }
        public List<string> CodeList { get; private set; }
    }

    /// <summary>
    /// The composite index as text (invariant culture): last, previous close, change, open, high,
    /// low, the market's total frequency, volume and value, and the net foreign value.
    /// </summary>
    public class QuoteCompositeDataEventArgs : EventArgs
    {
        /// <summary>
        /// Each value is formatted with the invariant culture, so it uses '.' as the decimal point.
        /// </summary>
        public string Change { get; set; }
        public string Close { get; set; }
        public string Last { get; set; }
        public string Open { get; set; }
        public string High { get; set; }
        public string Low { get; set; }
        public string Totalfreqbroker { get; set; }
        public string Totalvolbroker { get; set; }
        public string Totalvalbroker { get; set; }
        public string ForeignNetVal { get; set; }
    }

    public class Top20EventArgs : EventArgs
    {
        /// <summary>
        /// The rows are the ones just added for a single list, in rank order.
        /// </summary>
        public Top20EventArgs(S21DSet.Top20Row[] top20DataRows) { Top20DataRows = top20DataRows; }
        public S21DSet.Top20Row[] Top20DataRows { get; private set; }
    }

    public class MITradeListDoneEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the client ID that ProcessCommandMI reads from a type "30" MI packet.
        /// </summary>
        public MITradeListDoneEventArgs(string clientID) { ClientID = clientID; }
        public string ClientID { get; private set; }
    }
}
