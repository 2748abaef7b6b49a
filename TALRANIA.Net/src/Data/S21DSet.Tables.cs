/*
 * Defines the typed tables of the S21DSet data set on top of one generic base table. Each table
 * passes its name, its key column names and a flat list of column names and types to the base
 * constructor, which builds the columns with blank defaults and sets the primary key. The base
 * gives typed row access (indexer, enumeration, row creation, key lookup) by casting. Those casts
 * hold because each derived table overrides NewRowFromBuilder to construct its own row class and
 * the base reports that class from GetRowType. Tables built with a null key cannot use key lookup
 * and are searched by Select or by enumeration instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace TALRANIA.Net.Data
{
    public partial class S21DSet
    {
        /// <summary>
        /// Common part of the typed tables: typed indexer, row count, typed row creation and the
        /// row type that Select uses for its result array, so that callers can cast the result of
        /// Select to the typed row array.
        /// </summary>
        public abstract class S21DataTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the columns from the flat list, then sets the key. Key names must match
            /// column names added by the loop. Order matters: the columns have to exist before the
            /// key can be set. A list of odd length drops its last name, because the loop needs
            /// both i and i + 1 inside the array.
            /// </summary>
            protected S21DataTable(string tableName, string[] key, params object[] columns)
                : base(tableName)
            {
                // columns: name, type, name, type, ...; string columns default to "" and numeric
                // ones to 0, so a new row reads the same as one the server filled with blanks.
                for (int i = 0; i + 1 < columns.Length; i += 2)
                {
                    // Every even element must be a string and every odd one a Type. Any other
                    // value makes the cast throw InvalidCastException before the column is added.
                    DataColumn col = new DataColumn((string)columns[i], (Type)columns[i + 1]);
                    // Defaults: string gets "", TimeSpan gets TimeSpan.Zero, and DateTime gets no
                    // default, so it stays DBNull in a new row. Every other type gets 0 converted
                    // to that type. For example, int gives 0, double gives 0.0 and bool gives
                    // false, which is how Order's Selected column starts unchecked.
                    if (col.DataType == typeof(string))
                        col.DefaultValue = "";
                    else if (col.DataType == typeof(TimeSpan))
                        col.DefaultValue = TimeSpan.Zero;
                    else if (col.DataType != typeof(DateTime))
                        col.DefaultValue = Convert.ChangeType(0, col.DataType);
                    // Columns are added in list order. That order is the one ItemArray uses, for
                    // example in AddServerTimeRow.
                    Columns.Add(col);
                }
                // A null or empty key leaves the table without a primary key. Rows.Find, and so
                // FindTyped, then throws MissingPrimaryKeyException, and rows with equal values
                // can be added freely.
                if (key != null && key.Length > 0)
                {
                    // The key columns keep the order given in key. Find then expects its values in
                    // that same order, for example ClientID before StockID for Client_Stock.
                    DataColumn[] pk = new DataColumn[key.Length];
                    for (int i = 0; i < key.Length; i++)
                        pk[i] = Columns[key[i]];
                    // Setting PrimaryKey also adds a unique constraint, so adding a second row
                    // with the same key values throws ConstraintException.
                    PrimaryKey = pk;
                }
            }

            /// <summary>
            /// Counts every row in the collection, including rows marked Deleted that have not yet
            /// been accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Throws IndexOutOfRangeException outside 0..Count-1. The cast holds because
            /// NewRowFromBuilder in each derived table creates TRow.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            /// <summary>
            /// The row is detached and filled with the column defaults. It joins the table only
            /// when it is passed to the matching Add method.
            /// </summary>
            protected TRow NewTypedRow()
            {
                return (TRow)NewRow();
            }

            /// <summary>
            /// Values go in primary-key column order. Find returns null when no row matches, and
            /// casting that null gives a null TRow.
            /// </summary>
            protected TRow FindTyped(params object[] key)
            {
                return (TRow)Rows.Find(key);
            }

            /// <summary>
            /// DataTable uses this type for the arrays it creates, such as the array Select
            /// returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Lazily walks Rows and casts each row. Adding or removing rows while a foreach over
            /// this is running throws InvalidOperationException.
            /// </summary>
            public new IEnumerator<TRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                    yield return (TRow)row;
            }

            /// <summary>
            /// Lets non-generic callers enumerate the same typed sequence.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        public partial class StockDataTable : S21DataTable<StockRow>
        {
            /// <summary>
            /// Keyed by StockID. Lot and ClosePrice are stored as text; GetLotSize and
            /// GetClosePrice in S21DSet parse them, and read 0 when the text is not a number.
            /// </summary>
            public StockDataTable()
                : base("Stock", new[] { "StockID" },
                      "StockID", typeof(string), "StockName", typeof(string), "VersionRevision", typeof(int),
                      "StockType", typeof(string), "Lot", typeof(string), "Liquidity", typeof(string),
                      "SuspendBuy", typeof(string), "SuspendSell", typeof(string), "Margin", typeof(string),
                      "IsSyariah", typeof(string), "ClosePrice", typeof(string), "Color", typeof(string),
                      "SectorID", typeof(string), "Remarks2", typeof(string), "Notasi", typeof(string),
                      "NotasiDetail", typeof(string), "CorporateAction", typeof(string), "MarketID", typeof(string), "PreOpening", typeof(string))
            {
            }

            /// <summary>
            /// Creates a row with blank defaults; it is not in the table until AddStockRow.
            /// </summary>
            public StockRow NewStockRow() { return NewTypedRow(); }
            public void AddStockRow(StockRow row) { Rows.Add(row); }
            /// <summary>
            /// Returns null when the stock is unknown.
            /// </summary>
            public StockRow FindByStockID(string stockID) { return FindTyped(stockID); }
            /// <summary>
            /// Creating StockRow here is what makes NewRow, Rows and Select hand back StockRow
            /// objects that the base class can cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StockRow(builder); }
        }

        public partial class BrokerDataTable : S21DataTable<BrokerRow>
        {
            /// <summary>
            /// Keyed by BrokerID; S21DSet.Helper.Broker looks brokers up through FindByBrokerID.
            /// </summary>
            public BrokerDataTable()
                : base("Broker", new[] { "BrokerID" },
                      "BrokerID", typeof(string), "BrokerName", typeof(string), "BrokerType", typeof(string),
                      "VersionRevision", typeof(int))
            {
            }

            public BrokerRow NewBrokerRow() { return NewTypedRow(); }
            public void AddBrokerRow(BrokerRow row) { Rows.Add(row); }
            public BrokerRow FindByBrokerID(string brokerID) { return FindTyped(brokerID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BrokerRow(builder); }
        }

        public partial class BoardDataTable : S21DataTable<BoardRow>
        {
            /// <summary>
            /// Keyed by BoardID, with all three columns as text.
            /// </summary>
            public BoardDataTable()
                : base("Board", new[] { "BoardID" },
                      "BoardID", typeof(string), "BoardName", typeof(string), "BoardType", typeof(string))
            {
            }

            public BoardRow NewBoardRow() { return NewTypedRow(); }
            public void AddBoardRow(BoardRow row) { Rows.Add(row); }
            public BoardRow FindByBoardID(string boardID) { return FindTyped(boardID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BoardRow(builder); }
        }

        public partial class QuoteDataTable : S21DataTable<QuoteRow>
        {
            /// <summary>
            /// Keyed by Code. The column types are mixed: ClosePrice is float, LastTradedPrice and
            /// ArrivalSequence are int, most other figures are double, and Remark and TOPTOV are
            /// text.
            /// </summary>
            public QuoteDataTable()
                : base("Quote", new[] { "Code" },
                      "Code", typeof(string), "Name", typeof(string), "ColorCode", typeof(string),
                      "ClosePrice", typeof(float), "ArrivalSequence", typeof(int), "LastTradedPrice", typeof(int),
                      "OpenPrice", typeof(double), "HighTradedPrice", typeof(double), "LowTradePrice", typeof(double),
                      "BidPrice", typeof(double), "OfferPrice", typeof(double), "BidLot", typeof(double),
                      "OfferLot", typeof(double), "BidVolume", typeof(double), "OfferVolume", typeof(double),
                      "PriceChange", typeof(double), "PercentageChange", typeof(double), "AveragePrice", typeof(double),
                      "TotalFrequency", typeof(double), "TradableVolume", typeof(double), "TradableValue", typeof(double),
                      "Remark", typeof(string), "TOPTOV", typeof(string), "LastIndex", typeof(double),
                      "OpenIndex", typeof(double), "HighIndex", typeof(double), "LowIndex", typeof(double),
                      "IndexChange", typeof(double))
            {
            }

            public QuoteRow NewQuoteRow() { return NewTypedRow(); }
            public void AddQuoteRow(QuoteRow row) { Rows.Add(row); }
            /// <summary>
            /// Among these tables only Quote offers a typed remove. Rows.Remove takes the row out
            /// of the collection at once instead of marking it Deleted.
            /// </summary>
            public void RemoveQuoteRow(QuoteRow row) { Rows.Remove(row); }
            /// <summary>
            /// Used by GetClosePrice, which falls back to the stock list when this returns null or
            /// a zero close.
            /// </summary>
            public QuoteRow FindByCode(string code) { return FindTyped(code); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new QuoteRow(builder); }
        }

        public partial class OrderDataTable : S21DataTable<OrderRow>
        {
            // No primary key: an order entered here has only its ClientOrderId until the server
            // answers with the OrderID, and orders from the server carry no ClientOrderId.
            public OrderDataTable()
                : base("Order", null,
                      "OrderID", typeof(string), "ClientOrderId", typeof(string), "MarketOrderID", typeof(string),
                      "MarketID", typeof(string), "BoardID", typeof(string), "BuySell", typeof(string),
                      "ClientID", typeof(string), "StockID", typeof(string), "OrderPrice", typeof(double),
                      "OrderVolume", typeof(string), "OrderLot", typeof(double), "DoneVolume", typeof(double),
                      "DoneLot", typeof(double), "OutstandingVolume", typeof(double), "OutstandingLot", typeof(double),
                      "AvgPrice", typeof(double), "Amount", typeof(double), "OrderStatus", typeof(string),
                      "OrderType", typeof(string), "OrderExpire", typeof(string), "LotInShare", typeof(string),
                      "Nationality", typeof(string), "BasketOrder", typeof(string), "LastUpdate", typeof(string),
                      "EntryBy", typeof(string), "EntryTime", typeof(string), "MatchTime", typeof(string),
                      "SalesPersonID", typeof(string), "OverLimit", typeof(string), "StockBalance", typeof(string),
                      "TradeLimit", typeof(string), "Note", typeof(string), "Selected", typeof(bool))
            {
            }

            /// <summary>
            /// The table has no key, so there is no FindBy method. AddDataOrder finds a row by
            /// selecting on ClientOrderId, and Helper.Order finds one by selecting on OrderID.
            /// </summary>
            public OrderRow NewOrderRow() { return NewTypedRow(); }
            /// <summary>
            /// Rows with equal order ids are all kept, since no unique constraint exists.
            /// </summary>
            public void AddOrderRow(OrderRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OrderRow(builder); }
        }

        public partial class ClientDataTable : S21DataTable<ClientRow>
        {
            /// <summary>
            /// Keyed by ClientID. The commission percentages are text that processTaxFeeValue
            /// parses, with a non-number reading as 0.
            /// </summary>
            public ClientDataTable()
                : base("Client", new[] { "ClientID" },
                      "ClientID", typeof(string), "ClientName", typeof(string), "Nationality", typeof(string),
                      "OfficeID", typeof(string), "SalesPersonID", typeof(string), "DealerID", typeof(string),
                      "ControllerID", typeof(string), "ComplianceID", typeof(string), "ClientCategory", typeof(string),
                      "CashMargin", typeof(string), "StockMargin", typeof(string), "CreditLimit", typeof(string),
                      "MaxCreditLimit", typeof(string), "MinCreditLimit", typeof(string), "CollateralLimit", typeof(string),
                      "MarginRatio", typeof(string), "TopUpRatio", typeof(string), "ForceSellRatio", typeof(string),
                      "ShortLimit", typeof(string), "BuyComissionPercent", typeof(string), "SellComissionPercent", typeof(string))
            {
            }

            public ClientRow NewClientRow() { return NewTypedRow(); }
            public void AddClientRow(ClientRow row) { Rows.Add(row); }
            public ClientRow FindByClientID(string clientID) { return FindTyped(clientID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ClientRow(builder); }
        }

        public partial class Client_CashDataTable : S21DataTable<Client_CashRow>
        {
            /// <summary>
            /// One cash row per client, keyed by ClientID, with all figures as text.
            /// </summary>
            public Client_CashDataTable()
                : base("Client_Cash", new[] { "ClientID" },
                      "ClientID", typeof(string), "Buy", typeof(string), "Sell", typeof(string),
                      "Deposit", typeof(string), "AC", typeof(string), "Interest", typeof(string),
                      "Bid", typeof(string), "Offer", typeof(string), "BuyRT", typeof(string),
                      "SellRT", typeof(string), "TradeLimit", typeof(string))
            {
            }

            public Client_CashRow NewClient_CashRow() { return NewTypedRow(); }
            public void AddClient_CashRow(Client_CashRow row) { Rows.Add(row); }
            public Client_CashRow FindByClientID(string clientID) { return FindTyped(clientID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Client_CashRow(builder); }
        }

        public partial class Client_StockDataTable : S21DataTable<Client_StockRow>
        {
            /// <summary>
            /// Composite key: at most one row per client and stock pair.
            /// </summary>
            public Client_StockDataTable()
                : base("Client_Stock", new[] { "ClientID", "StockID" },
                      "ClientID", typeof(string), "StockID", typeof(string), "Balance", typeof(string),
                      "Buy", typeof(string), "Sell", typeof(string), "Bid", typeof(string), "Offer", typeof(string),
                      "NetBalance", typeof(string), "AvgPrice", typeof(double), "MarketPrice", typeof(string),
                      "ClosePrice", typeof(string), "Liquidity", typeof(string), "LqValue", typeof(double),
                      "StockVal", typeof(double), "MarketVal", typeof(double), "Unrealized", typeof(double))
            {
            }

            public Client_StockRow NewClient_StockRow() { return NewTypedRow(); }
            public void AddClient_StockRow(Client_StockRow row) { Rows.Add(row); }
            /// <summary>
            /// Arguments follow the key order, client first and stock second; swapping them finds
            /// nothing.
            /// </summary>
            public Client_StockRow FindByClientIDStockID(string clientID, string stockID) { return FindTyped(clientID, stockID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Client_StockRow(builder); }
        }

        public partial class RTUserDataTable : S21DataTable<RTUserRow>
        {
            /// <summary>
            /// Keyed by UserID; the permission flags are stored as text.
            /// </summary>
            public RTUserDataTable()
                : base("RTUser", new[] { "UserID" },
                      "UserID", typeof(string), "AsController", typeof(string), "AsDealer", typeof(string),
                      "AsSales", typeof(string), "AsClient", typeof(string), "OrderEntryBuy", typeof(string),
                      "OrderEntrySell", typeof(string), "AmmendOrderBuy", typeof(string), "WithdrawOrder", typeof(string),
                      "OrderAdvertisingBuy", typeof(string), "OrderAdvertisingSell", typeof(string))
            {
            }

            public RTUserRow NewRTUserRow() { return NewTypedRow(); }
            public void AddRTUserRow(RTUserRow row) { Rows.Add(row); }
            public RTUserRow FindByUserID(string userID) { return FindTyped(userID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RTUserRow(builder); }
        }

        public partial class RT_OrderDataTable : S21DataTable<RT_OrderRow>
        {
            /// <summary>
            /// No key, so rows with the same MarketOrderID can coexist.
            /// </summary>
            public RT_OrderDataTable()
                : base("RT_Order", null, "MarketOrderID", typeof(string), "MarketReference", typeof(string))
            {
            }

            public RT_OrderRow NewRT_OrderRow() { return NewTypedRow(); }
            public void AddRT_OrderRow(RT_OrderRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_OrderRow(builder); }
        }

        public partial class RT_TradeDataTable : S21DataTable<RT_TradeRow>
        {
            /// <summary>
            /// No key: several trades may share a MarketOrderID.
            /// </summary>
            public RT_TradeDataTable()
                : base("RT_Trade", null,
                      "MarketOrderID", typeof(string), "BoardID", typeof(string), "BuySell", typeof(string),
                      "StockID", typeof(string), "InvestorType", typeof(string), "CounterPartBrokerID", typeof(string),
                      "MarketReference", typeof(string), "TradeTime", typeof(string), "TradePrice", typeof(double),
                      "TradeVolume", typeof(double), "TradeLot", typeof(double))
            {
            }

            public RT_TradeRow NewRT_TradeRow() { return NewTypedRow(); }
            public void AddRT_TradeRow(RT_TradeRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_TradeRow(builder); }
        }

        public partial class RT_Neg_DealDataTable : S21DataTable<RT_Neg_DealRow>
        {
            /// <summary>
            /// Has no typed New or Add method. Rows come from the inherited NewRow, which still
            /// yields RT_Neg_DealRow through the override below.
            /// </summary>
            public RT_Neg_DealDataTable()
                : base("RT_Neg_Deal", null, "MarketOrderID", typeof(string))
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RT_Neg_DealRow(builder); }
        }

        public partial class JSXIndexDataTable : S21DataTable<JSXIndexRow>
        {
            /// <summary>
            /// Keyed by Code but has no FindBy method. Lookups go through Rows.Find or Select, and
            /// a repeated Code throws ConstraintException on add.
            /// </summary>
            public JSXIndexDataTable()
                : base("JSXIndex", new[] { "Code" }, "Code", typeof(string), "Name", typeof(string))
            {
            }

            public JSXIndexRow NewJSXIndexRow() { return NewTypedRow(); }
            public void AddJSXIndexRow(JSXIndexRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new JSXIndexRow(builder); }
        }

        public partial class JSXIndexDetailDataTable : S21DataTable<JSXIndexDetailRow>
        {
            /// <summary>
            /// Composite key: each stock appears at most once per index.
            /// </summary>
            public JSXIndexDetailDataTable()
                : base("JSXIndexDetail", new[] { "IndexCode", "StockCode" }, "IndexCode", typeof(string), "StockCode", typeof(string))
            {
            }

            public JSXIndexDetailRow NewJSXIndexDetailRow() { return NewTypedRow(); }
            public void AddJSXIndexDetailRow(JSXIndexDetailRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new JSXIndexDetailRow(builder); }
        }

        public partial class PriceFraksiDataTable : S21DataTable<PriceFraksiRow>
        {
            /// <summary>
            /// Keyed by PriceFrom, the lower bound of a price band.
            /// </summary>
            public PriceFraksiDataTable()
                : base("PriceFraksi", new[] { "PriceFrom" },
                      "PriceFrom", typeof(double), "PriceTo", typeof(double), "Fraksi", typeof(double))
            {
            }

            public PriceFraksiRow NewPriceFraksiRow() { return NewTypedRow(); }
            public void AddPriceFraksiRow(PriceFraksiRow row) { Rows.Add(row); }
            /// <summary>
            /// Matches the exact lower bound only. With a band from 200 to 500,
            /// FindByPriceFrom(200) returns it, but FindByPriceFrom(350) returns null.
            /// </summary>
            public PriceFraksiRow FindByPriceFrom(double priceFrom) { return FindTyped(priceFrom); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PriceFraksiRow(builder); }
        }

        public partial class ServerTimeDataTable : S21DataTable<ServerTimeRow>
        {
            /// <summary>
            /// No key, so each call to AddServerTimeRow appends a new row. The DateTime columns
            /// have no default, so a row from NewRow holds DBNull there until set.
            /// </summary>
            public ServerTimeDataTable()
                : base("ServerTime", null,
                      "Source", typeof(string), "ServerDateTime", typeof(DateTime), "LocalDateTime", typeof(DateTime),
                      "Difference", typeof(TimeSpan))
            {
            }

            /// <summary>
            /// Creates, fills and adds the row in one step, then returns it.
            /// </summary>
            public ServerTimeRow AddServerTimeRow(string source, DateTime serverDateTime, DateTime localDateTime, TimeSpan difference)
            {
                ServerTimeRow row = NewTypedRow();
                // The values must follow the column order Source, ServerDateTime, LocalDateTime,
                // Difference. A value of the wrong type throws when it is assigned.
                row.ItemArray = new object[] { source, serverDateTime, localDateTime, difference };
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ServerTimeRow(builder); }
        }

        public partial class Top20DataTable : S21DataTable<Top20Row>
        {
            /// <summary>
            /// No key. Rank is the only int column; StockCode and Top20Type are text.
            /// </summary>
            public Top20DataTable()
                : base("Top20", null, "Rank", typeof(int), "StockCode", typeof(string), "Top20Type", typeof(string))
            {
            }

            public Top20Row NewTop20Row() { return NewTypedRow(); }
            public void AddTop20Row(Top20Row row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Top20Row(builder); }
        }

        public partial class OrderBookDataTable : S21DataTable<OrderBookRow>
        {
            /// <summary>
            /// No key. Price, Lot, Volume and Number are text; only ArrivalSequence is numeric.
            /// </summary>
            public OrderBookDataTable()
                : base("OrderBook", null,
                      "StockCode", typeof(string), "BuySell", typeof(string), "Price", typeof(string),
                      "Lot", typeof(string), "Volume", typeof(string), "Number", typeof(string),
                      "ArrivalSequence", typeof(int))
            {
            }

            public OrderBookRow NewOrderBookRow() { return NewTypedRow(); }
            public void AddOrderBookRow(OrderBookRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OrderBookRow(builder); }
        }

        public partial class LiveOrderDataTable : S21DataTable<LiveOrderRow>
        {
            /// <summary>
            /// No key, every column is text, and there is no typed New or Add method. Rows are
            /// created through the inherited NewRow.
            /// </summary>
            public LiveOrderDataTable()
                : base("LiveOrder", null,
                      "Code", typeof(string), "Time", typeof(string), "Command", typeof(string), "Price", typeof(string),
                      "Volume", typeof(string), "Balance", typeof(string), "Broker", typeof(string),
                      "Investor", typeof(string), "Number", typeof(string))
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LiveOrderRow(builder); }
        }
    }
}
