using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Data
{
    /// <summary>
    /// The program's central store. The communication objects push every frame they parse into it
    /// (IS21NetQueueData), the UI thread drains the queues into the tables and every window reads
    /// the tables and listens to the events.
    /// </summary>
    [DesignerCategory("code")]
    public partial class S21DSet : DataSet, IS21NetQueueData
    {
        private readonly StockDataTable _stock = new StockDataTable();
        private readonly BrokerDataTable _broker = new BrokerDataTable();
        private readonly BoardDataTable _board = new BoardDataTable();
        private readonly QuoteDataTable _quote = new QuoteDataTable();
        private readonly OrderDataTable _order = new OrderDataTable();
        private readonly ClientDataTable _client = new ClientDataTable();
        private readonly Client_CashDataTable _clientCash = new Client_CashDataTable();
        private readonly Client_StockDataTable _clientStock = new Client_StockDataTable();
        private readonly RTUserDataTable _rtUser = new RTUserDataTable();
        private readonly RT_OrderDataTable _rtOrder = new RT_OrderDataTable();
        private readonly RT_TradeDataTable _rtTrade = new RT_TradeDataTable();
        private readonly RT_Neg_DealDataTable _rtNegDeal = new RT_Neg_DealDataTable();
        private readonly JSXIndexDataTable _jsxIndex = new JSXIndexDataTable();
        private readonly JSXIndexDetailDataTable _jsxIndexDetail = new JSXIndexDetailDataTable();
        private readonly PriceFraksiDataTable _priceFraksi = new PriceFraksiDataTable();
        private readonly ServerTimeDataTable _serverTime = new ServerTimeDataTable();
        private readonly Top20DataTable _top20 = new Top20DataTable();
        private readonly OrderBookDataTable _orderBook = new OrderBookDataTable();
        private readonly LiveOrderDataTable _liveOrder = new LiveOrderDataTable();

        public S21DSet()
        {
            DataSetName = "S21DSet";
            Tables.AddRange(new DataTable[] { _stock, _broker, _board, _quote, _order, _client, _clientCash, _clientStock,
                _rtUser, _rtOrder, _rtTrade, _rtNegDeal, _jsxIndex, _jsxIndexDetail, _priceFraksi, _serverTime, _top20,
                _orderBook, _liveOrder });
        }

        #region Tables
        public StockDataTable Stock { get { return _stock; } }
        public BrokerDataTable Broker { get { return _broker; } }
        public BoardDataTable Board { get { return _board; } }
        public QuoteDataTable Quote { get { return _quote; } }
        public OrderDataTable Order { get { return _order; } }
        public ClientDataTable Client { get { return _client; } }
        public Client_CashDataTable Client_Cash { get { return _clientCash; } }
        public Client_StockDataTable Client_Stock { get { return _clientStock; } }
        public RTUserDataTable RTUser { get { return _rtUser; } }
        public RT_OrderDataTable RT_Order { get { return _rtOrder; } }
        public RT_TradeDataTable RT_Trade { get { return _rtTrade; } }
        public RT_Neg_DealDataTable RT_Neg_Deal { get { return _rtNegDeal; } }
        public JSXIndexDataTable JSXIndex { get { return _jsxIndex; } }
        public JSXIndexDetailDataTable JSXIndexDetail { get { return _jsxIndexDetail; } }
        public PriceFraksiDataTable PriceFraksi { get { return _priceFraksi; } }
        public ServerTimeDataTable ServerTime { get { return _serverTime; } }
        public Top20DataTable Top20 { get { return _top20; } }
        public OrderBookDataTable OrderBook { get { return _orderBook; } }
        public LiveOrderDataTable LiveOrder { get { return _liveOrder; } }
        #endregion

        #region Data-set-level properties
        public LoginDataInfo LoginData { get; } = new LoginDataInfo();

        public ClipBoard CommonClipBoard { get; } = new ClipBoard();

        /// <summary>
        /// The shared socket; the RT heartbeat is sent through it.
        /// </summary>
        public SecureClientSocket ClientSocket { get; set; }

        /// <summary>
        /// Next client order id; FormMain seeds it from the clock and every order takes one.
        /// </summary>
        public int ClientOrderId { get; set; }

        /// <summary>
        /// The broker's defaults, null until the init-broker-interface reply arrives.
        /// </summary>
        public RTInitBrokerInterfaceData InitBrokerInterfaceData { get; private set; }

        /// <summary>
        /// Market session text as the server reports it with its heartbeat reply.
        /// </summary>
        public string Session { get; set; }

        public string PreOpeningTime { get; set; }
        public string Session1Time { get; set; }
        public string Session2Time { get; set; }

        public string OrderBookIdSynchronized { get; set; }
        public string QuoteIdSynchronized { get; set; }

        /// <summary>
        /// Number of stocks received so far in the stock download (also the index the next request
        /// starts from), and the total the server announced.
        /// </summary>
        public int ProgressSendStock { get; set; }
        public int TotalSendStock { get; set; }

        public int MAX_TRADE_ROW { get; set; }
        public int MAX_ORDER_ROW { get; set; }
        #endregion

        #region Nested classes
        public class LoginDataInfo
        {
            public string UserId { get; set; }
            public string TerminalId { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Values passed between windows (the stock picked, the order clicked, ...). A name never
        /// set reads as "".
        /// </summary>
        public class ClipBoard
        {
            private readonly Dictionary<EnumClipboardName, string> _values = new Dictionary<EnumClipboardName, string>();

            public string Get(EnumClipboardName name)
            {
                string value;
                lock (_values)
                    return _values.TryGetValue(name, out value) ? value : "";
            }

            public void Set(EnumClipboardName name, object value)
            {
                lock (_values)
                    _values[name] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            }
        }

        /// <summary>
        /// Static lookups over the program's data set (the one InitHelper was called on).
        /// </summary>
        public static class Helper
        {
            internal static S21DSet DataSet;

            public static class Order
            {
                public static OrderRow GetSingleByOrderID(string orderID)
                {
                    if (DataSet == null || string.IsNullOrEmpty(orderID))
                        return null;
                    DataRow[] rows = DataSet.Order.Select("OrderID = '" + orderID.Replace("'", "''") + "'");
                    return rows.Length > 0 ? (OrderRow)rows[0] : null;
                }
            }

            public static class Stock
            {
                public static StockRow GetByStockID(string stockID)
                {
                    return DataSet == null || stockID == null ? null : DataSet.Stock.FindByStockID(stockID);
                }
            }

            public static class Client
            {
                public static ClientRow GetByClientID(string clientID)
                {
                    return DataSet == null || clientID == null ? null : DataSet.Client.FindByClientID(clientID);
                }
            }

            public static class Broker
            {
                public static BrokerRow GetBrokerID(string brokerID)
                {
                    return DataSet == null || brokerID == null ? null : DataSet.Broker.FindByBrokerID(brokerID);
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Points the static Helper lookups at this data set.
        /// </summary>
        public void InitHelper()
        {
            Helper.DataSet = this;
        }

        /// <summary>
        /// Releases a window's own copy (Form601) once it holds its quote and order book. Nothing
        /// registers a copy with this data set: each window pulls the rows it wants itself with
        /// ImportRow on its own timer, so there is no link left to drop here.
        /// </summary>
        public void UnregisterClient(S21DSet client)
        {
        }

        /// <summary>
        /// Clears what belongs to the previous user before a new log-on fills it again.
        /// </summary>
        public void ClearClientData()
        {
            Client.Clear();
            Client_Cash.Clear();
            Client_Stock.Clear();
            Order.Clear();
            RT_Order.Clear();
            RT_Trade.Clear();
            RT_Neg_Deal.Clear();
            RTUser.Clear();
        }

        /// <summary>
        /// Puts an order the program has just sent into the Order table (or updates the row with
        /// the same ClientOrderId), so it shows before the server confirms it.
        /// </summary>
        public void AddDataOrder(RTOrderSaveDataRequest data)
        {
            if (data == null)
                return;

            OrderRow row = null;
            DataRow[] found = Order.Select("ClientOrderId = '" + (data.ClientOrderId ?? "").Replace("'", "''") + "'");
            if (found.Length > 0)
                row = (OrderRow)found[0];
            bool isNew = row == null;
            if (isNew)
                row = Order.NewOrderRow();

            double lotInShare = doubletryparse(data.LotInShare);
            if (lotInShare <= 0)
                lotInShare = GetLotSize(data.StockId);
            double price = doubletryparse(data.OrderPrice);
            double lot = doubletryparse(data.OrderLot);
            double doneVolume = doubletryparse(data.DoneVolume);
            double volume = lot * lotInShare;

            row.OrderID = data.OrderId ?? "";
            row.ClientOrderId = data.ClientOrderId ?? "";
            row.MarketOrderID = data.MarketOrderId ?? "";
            row.MarketID = data.MarketId ?? "";
            row.BoardID = data.BoardId ?? "";
            row.BuySell = data.BuySell ?? "";
            row.OrderType = data.OrderType ?? "";
            row.OrderExpire = data.OrderExpire ?? "";
            row.StockID = data.StockId ?? "";
            row.ClientID = data.ClientId ?? "";
            row.Nationality = data.InvestorType ?? "";
            row.LotInShare = lotInShare.ToString(CultureInfo.InvariantCulture);
            row.OrderPrice = price;
            row.OrderLot = lot;
            row.OrderVolume = volume.ToString(CultureInfo.InvariantCulture);
            row.DoneVolume = doneVolume;
            row.DoneLot = lotInShare > 0 ? doneVolume / lotInShare : 0;
            row.OutstandingVolume = volume - doneVolume;
            row.OutstandingLot = lotInShare > 0 ? (volume - doneVolume) / lotInShare : 0;
            row.Amount = price * volume;
            row.OrderStatus = data.OrderStatus ?? "";
            row.BasketOrder = data.BasketOrder ?? "";
            row.EntryBy = data.EntryBy ?? "";
            row.EntryTime = data.EntryTime ?? "";
            row.SalesPersonID = data.SalesId ?? "";
            row.OverLimit = data.OverLimit ?? "";
            row.StockBalance = data.StockBalance ?? "";
            row.TradeLimit = data.TradeLimit ?? "";
            row.LastUpdate = DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);

            if (isNew)
                Order.AddOrderRow(row);
        }

        /// <summary>
        /// Shares per lot of the stock; 100 (the exchange's board lot) when the stock or its lot
        /// is unknown, so that callers dividing by it stay finite.
        /// </summary>
        public double GetLotSize(string stockId)
        {
            StockRow row = stockId == null ? null : Stock.FindByStockID(stockId);
            double lot = row == null ? 0 : doubletryparse(row.Lot);
            return lot > 0 ? lot : 100;
        }

        /// <summary>
        /// Previous close of the stock: from its quote when one is held, else from the stock list.
        /// </summary>
        public double GetClosePrice(string stockId)
        {
            if (string.IsNullOrEmpty(stockId))
                return 0;
            QuoteRow quote = Quote.FindByCode(stockId);
            if (quote != null && quote.ClosePrice != 0)
                return quote.ClosePrice;
            StockRow stock = Stock.FindByStockID(stockId);
            return stock == null ? 0 : doubletryparse(stock.ClosePrice);
        }

        /// <summary>
        /// Colour key of a stock from its SectorID list ("MBX|COMPOSITE|LQ45|..."): the listing
        /// board it leads with (MBX, DBX or ACX), or "" when it names none.
        /// </summary>
        public string GetColoringStock(string sectorId)
        {
            if (string.IsNullOrEmpty(sectorId))
                return "";
            string board = sectorId.Split('|')[0].Trim().ToUpperInvariant();
            return board == "MBX" || board == "DBX" || board == "ACX" ? board : "";
        }

        /// <summary>
        /// Broker commission on an amount for the client: the client's buy or sell commission
        /// percentage (from the client list) of the amount.
        /// </summary>
        public double processTaxFeeValue(string clientId, double amount, string buySell)
        {
            ClientRow client = clientId == null ? null : Client.FindByClientID(clientId);
            if (client == null)
                return 0;
            double percent = doubletryparse(buySell == "S" ? client.SellComissionPercent : client.BuyComissionPercent);
            return amount * percent / 100;
        }

        /// <summary>
        /// Numbers as the server and the order windows write them ("1,500", "12.5"); anything
        /// else reads as 0.
        /// </summary>
        public double doubletryparse(string text)
        {
            double result;
            if (string.IsNullOrEmpty(text))
                return 0;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
        #endregion
    }

    /// <summary>
    /// Names of the values kept in S21DSet.CommonClipBoard. A name set by one window and read
    /// under another by the next (StockID/StockId/S01StockID/StockCodeFrom/ActiveStock, OrderId, Status,
    /// BuySell) is the same entry.
    /// </summary>
    public enum EnumClipboardName
    {
        BuyPrice,
        ColumnIndex,
        DateTimeLastUpdate,
        O02BJPrice1,
        O03Volume,
        O06RefOrderID,
        O11OrderStatus,
        O16BuySell,
        Order,
        OrderPrice,
        Price,
        RowIndex,
        S10BoardID,
        SalesName,
        SellPrice,
        SignalReg,
        SignalStock,
        StockID,
        StockSummary,
        Symbol,
        Volume,
        Volume_Pending,
        BuySell = O16BuySell,
        OrderId = O06RefOrderID,
        Status = O11OrderStatus,
        StockId = StockID,
        S01StockID = StockID,
        LAST_STOCKID = StockID,
        StockCodeFrom = StockID,
        ActiveStock = StockID,
    }
}
