/*
 * Typed row classes for the dataset's tables, each a thin layer over DataRow access by column
 * name. S21DataRow supplies the one read helper, Get<T>, which turns DBNull into an empty string
 * or the type's default, so a fresh row can be read before all of its columns are set; each setter
 * writes straight through the DataRow indexer. Each table row's constructor is internal and takes
 * a DataRowBuilder, so rows come from the tables' New*Row methods rather than from code outside
 * the assembly. Many values the RT processing handles as numbers are kept here as strings and
 * parsed where they are used, while computed or compared values use double, int, bool, DateTime or
 * TimeSpan.
 */
using System;
using System.Data;

namespace TALRANIA.Net.Data
{
    public partial class S21DSet
    {
        /// <summary>
        /// Typed access to a row's columns. A column still holding DBNull reads as "" for text and
        /// as the type's zero otherwise.
        /// </summary>
        public abstract class S21DataRow : DataRow
        {
            /// <summary>
            /// Passes the builder on to DataRow; a DataTable supplies it when it creates a row,
            /// which is why the row classes expose no public constructor.
            /// </summary>
            protected S21DataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Columns are read by name, so a misspelled name throws ArgumentException at run time
            /// rather than failing to compile. A non-null value is unboxed with (T), which needs
            /// the stored value to be exactly T: an int column read as double, for instance, throws
            /// InvalidCastException.
            /// </summary>
            protected T Get<T>(string column)
            {
                object value = this[column];
                // DBNull maps to "" for string and to default(T) otherwise: 0 for numbers, false
                // for bool, DateTime.MinValue and TimeSpan.Zero. The cast through object is needed
                // because T is unconstrained.
                if (value == DBNull.Value)
                    return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
                return (T)value;
            }
        }

        public partial class StockRow : S21DataRow
        {
            /// <summary>
            /// Backs the Stock table, one row per StockID. ProcessAllStock writes every column here
            /// except Color, Notasi, NotasiDetail and CorporateAction, so on rows it creates those
            /// read as "" until something sets them.
            /// </summary>
            internal StockRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// The key ProcessAllStock looks rows up by, set once when a row is created.
            /// </summary>
            public string StockID
            {
                get { return Get<string>("StockID"); }
                set { this["StockID"] = value; }
            }

            public string StockName
            {
                get { return Get<string>("StockName"); }
                set { this["StockName"] = value; }
            }

            /// <summary>
            /// The only non-text column in this row. ProcessAllStock stores ParseInt of the
            /// revision text, and a row never given one reads 0.
            /// </summary>
            public int VersionRevision
            {
                get { return Get<int>("VersionRevision"); }
                set { this["VersionRevision"] = value; }
            }

            public string StockType
            {
                get { return Get<string>("StockType"); }
                set { this["StockType"] = value; }
            }

            /// <summary>
            /// Holds the shares-per-lot text from the stock list, taken from the reply's LotInShare
            /// field, unparsed.
            /// </summary>
            public string Lot
            {
                get { return Get<string>("Lot"); }
                set { this["Lot"] = value; }
            }

            public string Liquidity
            {
                get { return Get<string>("Liquidity"); }
                set { this["Liquidity"] = value; }
            }

            /// <summary>
            /// The suspend flags stay in the text form the stock list sends; nothing here turns
            /// them into booleans.
            /// </summary>
            public string SuspendBuy
            {
                get { return Get<string>("SuspendBuy"); }
                set { this["SuspendBuy"] = value; }
            }

            public string SuspendSell
            {
                get { return Get<string>("SuspendSell"); }
                set { this["SuspendSell"] = value; }
            }

            public string Margin
            {
                get { return Get<string>("Margin"); }
                set { this["Margin"] = value; }
            }

            public string IsSyariah
            {
                get { return Get<string>("IsSyariah"); }
                set { this["IsSyariah"] = value; }
            }

            public string PreOpening
            {
                get { return Get<string>("PreOpening"); }
                set { this["PreOpening"] = value; }
            }

            /// <summary>
            /// Kept as text, unlike QuoteRow.ClosePrice, which is a float.
            /// </summary>
            public string ClosePrice
            {
                get { return Get<string>("ClosePrice"); }
                set { this["ClosePrice"] = value; }
            }

            public string Color
            {
                get { return Get<string>("Color"); }
                set { this["Color"] = value; }
            }

            public string SectorID
            {
                get { return Get<string>("SectorID"); }
                set { this["SectorID"] = value; }
            }

            public string Remarks2
            {
                get { return Get<string>("Remarks2"); }
                set { this["Remarks2"] = value; }
            }

            public string Notasi
            {
                get { return Get<string>("Notasi"); }
                set { this["Notasi"] = value; }
            }

            public string NotasiDetail
            {
                get { return Get<string>("NotasiDetail"); }
                set { this["NotasiDetail"] = value; }
            }

            public string CorporateAction
            {
                get { return Get<string>("CorporateAction"); }
                set { this["CorporateAction"] = value; }
            }

            /// <summary>
            /// Filled from the reply's MarketId field.
            /// </summary>
            public string MarketID
            {
                get { return Get<string>("MarketID"); }
                set { this["MarketID"] = value; }
            }
        }

        public partial class BrokerRow : S21DataRow
        {
            /// <summary>
            /// Broker rows are keyed by BrokerID. ProcessAllBroker writes the name and revision but
            /// not BrokerType, which reads "" on rows it creates.
            /// </summary>
            internal BrokerRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string BrokerID
            {
                get { return Get<string>("BrokerID"); }
                set { this["BrokerID"] = value; }
            }

            public string BrokerName
            {
                get { return Get<string>("BrokerName"); }
                set { this["BrokerName"] = value; }
            }

            public string BrokerType
            {
                get { return Get<string>("BrokerType"); }
                set { this["BrokerType"] = value; }
            }

            /// <summary>
            /// Holds the ParseInt result of the revision text and reads 0 while the column is
            /// DBNull.
            /// </summary>
            public int VersionRevision
            {
                get { return Get<int>("VersionRevision"); }
                set { this["VersionRevision"] = value; }
            }
        }

        public partial class BoardRow : S21DataRow
        {
            /// <summary>
            /// Board rows are keyed by BoardID; ProcessAllBoard sets the key, adds the row, then
            /// writes the name and type.
            /// </summary>
            internal BoardRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string BoardID
            {
                get { return Get<string>("BoardID"); }
                set { this["BoardID"] = value; }
            }

            public string BoardName
            {
                get { return Get<string>("BoardName"); }
                set { this["BoardName"] = value; }
            }

            public string BoardType
            {
                get { return Get<string>("BoardType"); }
                set { this["BoardType"] = value; }
            }
        }

        public partial class QuoteRow : S21DataRow
        {
            /// <summary>
            /// A quote row mixes column types: ClosePrice is float, ArrivalSequence and
            /// LastTradedPrice are int, and the other prices, lots, volumes and index figures are
            /// double. Each Get&lt;T&gt; must therefore match its column's DataType exactly.
            /// </summary>
            internal QuoteRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Code
            {
                get { return Get<string>("Code"); }
                set { this["Code"] = value; }
            }

            public string Name
            {
                get { return Get<string>("Name"); }
                set { this["Name"] = value; }
            }

            public string ColorCode
            {
                get { return Get<string>("ColorCode"); }
                set { this["ColorCode"] = value; }
            }

            /// <summary>
            /// Read as float, so the column must store Single values; a boxed double here would
            /// fail to unbox.
            /// </summary>
            public float ClosePrice
            {
                get { return Get<float>("ClosePrice"); }
                set { this["ClosePrice"] = value; }
            }

            public int ArrivalSequence
            {
                get { return Get<int>("ArrivalSequence"); }
                set { this["ArrivalSequence"] = value; }
            }

            /// <summary>
            /// Unlike the other prices in this row this one is read as int, so the column must hold
            /// Int32 values for Get&lt;int&gt; to unbox.
            /// </summary>
            public int LastTradedPrice
            {
                get { return Get<int>("LastTradedPrice"); }
                set { this["LastTradedPrice"] = value; }
            }

            public double OpenPrice
            {
                get { return Get<double>("OpenPrice"); }
                set { this["OpenPrice"] = value; }
            }

            public double HighTradedPrice
            {
                get { return Get<double>("HighTradedPrice"); }
                set { this["HighTradedPrice"] = value; }
            }

            public double LowTradePrice
            {
                get { return Get<double>("LowTradePrice"); }
                set { this["LowTradePrice"] = value; }
            }

            public double BidPrice
            {
                get { return Get<double>("BidPrice"); }
                set { this["BidPrice"] = value; }
            }

            public double OfferPrice
            {
                get { return Get<double>("OfferPrice"); }
                set { this["OfferPrice"] = value; }
            }

            public double BidLot
            {
                get { return Get<double>("BidLot"); }
                set { this["BidLot"] = value; }
            }

            public double OfferLot
            {
                get { return Get<double>("OfferLot"); }
                set { this["OfferLot"] = value; }
            }

            public double BidVolume
            {
                get { return Get<double>("BidVolume"); }
                set { this["BidVolume"] = value; }
            }

            public double OfferVolume
            {
                get { return Get<double>("OfferVolume"); }
                set { this["OfferVolume"] = value; }
            }

            public double PriceChange
            {
                get { return Get<double>("PriceChange"); }
                set { this["PriceChange"] = value; }
            }

            public double PercentageChange
            {
                get { return Get<double>("PercentageChange"); }
                set { this["PercentageChange"] = value; }
            }

            public double AveragePrice
            {
                get { return Get<double>("AveragePrice"); }
                set { this["AveragePrice"] = value; }
            }

            public double TotalFrequency
            {
                get { return Get<double>("TotalFrequency"); }
                set { this["TotalFrequency"] = value; }
            }

            public double TradableVolume
            {
                get { return Get<double>("TradableVolume"); }
                set { this["TradableVolume"] = value; }
            }

            public double TradableValue
            {
                get { return Get<double>("TradableValue"); }
                set { this["TradableValue"] = value; }
            }

            public string Remark
            {
                get { return Get<string>("Remark"); }
                set { this["Remark"] = value; }
            }

            public string TOPTOV
            {
                get { return Get<string>("TOPTOV"); }
                set { this["TOPTOV"] = value; }
            }

            /// <summary>
            /// The index figures share the row with the stock figures; any of them still DBNull
            /// reads 0.
            /// </summary>
            public double LastIndex
            {
                get { return Get<double>("LastIndex"); }
                set { this["LastIndex"] = value; }
            }

            public double OpenIndex
            {
                get { return Get<double>("OpenIndex"); }
                set { this["OpenIndex"] = value; }
            }

            public double HighIndex
            {
                get { return Get<double>("HighIndex"); }
                set { this["HighIndex"] = value; }
            }

            public double LowIndex
            {
                get { return Get<double>("LowIndex"); }
                set { this["LowIndex"] = value; }
            }

            public double IndexChange
            {
                get { return Get<double>("IndexChange"); }
                set { this["IndexChange"] = value; }
            }
        }

        public partial class OrderRow : S21DataRow
        {
            /// <summary>
            /// One order of the user. ProcessOrderData fills it from order frames keyed by OrderID,
            /// ProcessOrderSave sets OrderID on rows found by ClientOrderId, and
            /// ProcessOrderChanged updates status and volumes.
            /// </summary>
            internal OrderRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// ProcessOrderChanged and ProcessOrderData both find rows by it with a DataTable
            /// filter, comparing it as quoted text.
            /// </summary>
            public string OrderID
            {
                get { return Get<string>("OrderID"); }
                set { this["OrderID"] = value; }
            }

            /// <summary>
            /// The lookup key ProcessOrderSave uses. ProcessOrderData never writes it, so rows
            /// created from an order download read "" here.
            /// </summary>
            public string ClientOrderId
            {
                get { return Get<string>("ClientOrderId"); }
                set { this["ClientOrderId"] = value; }
            }

            /// <summary>
            /// ProcessOrderData always overwrites it, while ProcessOrderChanged does so only when
            /// the change carries a non-empty value.
            /// </summary>
            public string MarketOrderID
            {
                get { return Get<string>("MarketOrderID"); }
                set { this["MarketOrderID"] = value; }
            }

            public string MarketID
            {
                get { return Get<string>("MarketID"); }
                set { this["MarketID"] = value; }
            }

            public string BoardID
            {
                get { return Get<string>("BoardID"); }
                set { this["BoardID"] = value; }
            }

            public string BuySell
            {
                get { return Get<string>("BuySell"); }
                set { this["BuySell"] = value; }
            }

            public string ClientID
            {
                get { return Get<string>("ClientID"); }
                set { this["ClientID"] = value; }
            }

            public string StockID
            {
                get { return Get<string>("StockID"); }
                set { this["StockID"] = value; }
            }

            public double OrderPrice
            {
                get { return Get<double>("OrderPrice"); }
                set { this["OrderPrice"] = value; }
            }

            /// <summary>
            /// Text, unlike the double done and outstanding volumes; ProcessOrderChanged parses it
            /// with doubletryparse to work out OutstandingVolume.
            /// </summary>
            public string OrderVolume
            {
                get { return Get<string>("OrderVolume"); }
                set { this["OrderVolume"] = value; }
            }

            public double OrderLot
            {
                get { return Get<double>("OrderLot"); }
                set { this["OrderLot"] = value; }
            }

            /// <summary>
            /// Replaced by the parsed MatchQty on each order change that carries one, after which
            /// OutstandingVolume is recomputed from it.
            /// </summary>
            public double DoneVolume
            {
                get { return Get<double>("DoneVolume"); }
                set { this["DoneVolume"] = value; }
            }

            /// <summary>
            /// On change frames this is DoneVolume divided by LotInShare, and it is written only
            /// when LotInShare is above 0.
            /// </summary>
            public double DoneLot
            {
                get { return Get<double>("DoneLot"); }
                set { this["DoneLot"] = value; }
            }

            public double OutstandingVolume
            {
                get { return Get<double>("OutstandingVolume"); }
                set { this["OutstandingVolume"] = value; }
            }

            public double OutstandingLot
            {
                get { return Get<double>("OutstandingLot"); }
                set { this["OutstandingLot"] = value; }
            }

            public double AvgPrice
            {
                get { return Get<double>("AvgPrice"); }
                set { this["AvgPrice"] = value; }
            }

            public double Amount
            {
                get { return Get<double>("Amount"); }
                set { this["Amount"] = value; }
            }

            /// <summary>
            /// ProcessOrderData always overwrites the status; ProcessOrderChanged keeps the old one
            /// when the change's status is empty.
            /// </summary>
            public string OrderStatus
            {
                get { return Get<string>("OrderStatus"); }
                set { this["OrderStatus"] = value; }
            }

            public string OrderType
            {
                get { return Get<string>("OrderType"); }
                set { this["OrderType"] = value; }
            }

            public string OrderExpire
            {
                get { return Get<string>("OrderExpire"); }
                set { this["OrderExpire"] = value; }
            }

            /// <summary>
            /// Text divisor for the lot columns; ProcessOrderChanged parses it and skips the lot
            /// update when it is 0 or less.
            /// </summary>
            public string LotInShare
            {
                get { return Get<string>("LotInShare"); }
                set { this["LotInShare"] = value; }
            }

            /// <summary>
            /// ProcessOrderData fills this from the order's InvestorType field.
            /// </summary>
            public string Nationality
            {
                get { return Get<string>("Nationality"); }
                set { this["Nationality"] = value; }
            }

            public string BasketOrder
            {
                get { return Get<string>("BasketOrder"); }
                set { this["BasketOrder"] = value; }
            }

            /// <summary>
            /// Overwritten on every order change, even with an empty value.
            /// </summary>
            public string LastUpdate
            {
                get { return Get<string>("LastUpdate"); }
                set { this["LastUpdate"] = value; }
            }

            public string EntryBy
            {
                get { return Get<string>("EntryBy"); }
                set { this["EntryBy"] = value; }
            }

            public string EntryTime
            {
                get { return Get<string>("EntryTime"); }
                set { this["EntryTime"] = value; }
            }

            public string MatchTime
            {
                get { return Get<string>("MatchTime"); }
                set { this["MatchTime"] = value; }
            }

            public string SalesPersonID
            {
                get { return Get<string>("SalesPersonID"); }
                set { this["SalesPersonID"] = value; }
            }

            public string OverLimit
            {
                get { return Get<string>("OverLimit"); }
                set { this["OverLimit"] = value; }
            }

            /// <summary>
            /// Copied into OrderChangedDataEventArgs.Balance, together with TradeLimit into its
            /// TradeLimit, when an order changes.
            /// </summary>
            public string StockBalance
            {
                get { return Get<string>("StockBalance"); }
                set { this["StockBalance"] = value; }
            }

            public string TradeLimit
            {
                get { return Get<string>("TradeLimit"); }
                set { this["TradeLimit"] = value; }
            }

            /// <summary>
            /// ProcessOrderData always overwrites the note; ProcessOrderChanged does so only with a
            /// non-empty one.
            /// </summary>
            public string Note
            {
                get { return Get<string>("Note"); }
                set { this["Note"] = value; }
            }

            /// <summary>
            /// Reads as false while the column holds DBNull.
            /// </summary>
            public bool Selected
            {
                get { return Get<bool>("Selected"); }
                set { this["Selected"] = value; }
            }
        }

        public partial class ClientRow : S21DataRow
        {
            /// <summary>
            /// Client rows are keyed by ClientID. ProcessAllClient writes every column of this
            /// class from the client reply, all as text.
            /// </summary>
            internal ClientRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ClientID
            {
                get { return Get<string>("ClientID"); }
                set { this["ClientID"] = value; }
            }

            public string ClientName
            {
                get { return Get<string>("ClientName"); }
                set { this["ClientName"] = value; }
            }

            public string Nationality
            {
                get { return Get<string>("Nationality"); }
                set { this["Nationality"] = value; }
            }

            public string OfficeID
            {
                get { return Get<string>("OfficeID"); }
                set { this["OfficeID"] = value; }
            }

            public string SalesPersonID
            {
                get { return Get<string>("SalesPersonID"); }
                set { this["SalesPersonID"] = value; }
            }

            public string DealerID
            {
                get { return Get<string>("DealerID"); }
                set { this["DealerID"] = value; }
            }

            public string ControllerID
            {
                get { return Get<string>("ControllerID"); }
                set { this["ControllerID"] = value; }
            }

            public string ComplianceID
            {
                get { return Get<string>("ComplianceID"); }
                set { this["ComplianceID"] = value; }
            }

            public string ClientCategory
            {
                get { return Get<string>("ClientCategory"); }
                set { this["ClientCategory"] = value; }
            }

            /// <summary>
            /// The margin, limit, ratio and commission values are kept as the reply's text; nothing
            /// in this class converts them.
            /// </summary>
            public string CashMargin
            {
                get { return Get<string>("CashMargin"); }
                set { this["CashMargin"] = value; }
            }

            public string StockMargin
            {
                get { return Get<string>("StockMargin"); }
                set { this["StockMargin"] = value; }
            }

            public string CreditLimit
            {
                get { return Get<string>("CreditLimit"); }
                set { this["CreditLimit"] = value; }
            }

            public string MaxCreditLimit
            {
                get { return Get<string>("MaxCreditLimit"); }
                set { this["MaxCreditLimit"] = value; }
            }

            public string MinCreditLimit
            {
                get { return Get<string>("MinCreditLimit"); }
                set { this["MinCreditLimit"] = value; }
            }

            public string CollateralLimit
            {
                get { return Get<string>("CollateralLimit"); }
                set { this["CollateralLimit"] = value; }
            }

            public string MarginRatio
            {
                get { return Get<string>("MarginRatio"); }
                set { this["MarginRatio"] = value; }
            }

            public string TopUpRatio
            {
                get { return Get<string>("TopUpRatio"); }
                set { this["TopUpRatio"] = value; }
            }

            public string ForceSellRatio
            {
                get { return Get<string>("ForceSellRatio"); }
                set { this["ForceSellRatio"] = value; }
            }

            public string ShortLimit
            {
                get { return Get<string>("ShortLimit"); }
                set { this["ShortLimit"] = value; }
            }

            public string BuyComissionPercent
            {
                get { return Get<string>("BuyComissionPercent"); }
                set { this["BuyComissionPercent"] = value; }
            }

            public string SellComissionPercent
            {
                get { return Get<string>("SellComissionPercent"); }
                set { this["SellComissionPercent"] = value; }
            }
        }

        public partial class Client_CashRow : S21DataRow
        {
            /// <summary>
            /// One row per client, written by two replies: client cash frames set every column but
            /// BuyRT and SellRT, and position-portfolio frames set them all.
            /// </summary>
            internal Client_CashRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ClientID
            {
                get { return Get<string>("ClientID"); }
                set { this["ClientID"] = value; }
            }

            public string Buy
            {
                get { return Get<string>("Buy"); }
                set { this["Buy"] = value; }
            }

            public string Sell
            {
                get { return Get<string>("Sell"); }
                set { this["Sell"] = value; }
            }

            public string Deposit
            {
                get { return Get<string>("Deposit"); }
                set { this["Deposit"] = value; }
            }

            public string AC
            {
                get { return Get<string>("AC"); }
                set { this["AC"] = value; }
            }

            public string Interest
            {
                get { return Get<string>("Interest"); }
                set { this["Interest"] = value; }
            }

            public string Bid
            {
                get { return Get<string>("Bid"); }
                set { this["Bid"] = value; }
            }

            public string Offer
            {
                get { return Get<string>("Offer"); }
                set { this["Offer"] = value; }
            }

            public string BuyRT
            {
                get { return Get<string>("BuyRT"); }
                set { this["BuyRT"] = value; }
            }

            public string SellRT
            {
                get { return Get<string>("SellRT"); }
                set { this["SellRT"] = value; }
            }

            public string TradeLimit
            {
                get { return Get<string>("TradeLimit"); }
                set { this["TradeLimit"] = value; }
            }
        }

        public partial class Client_StockRow : S21DataRow
        {
            /// <summary>
            /// Keyed by client and stock together through FindByClientIDStockID. AvgPrice and
            /// LqValue are parsed to double on arrival, and NetBalance, StockVal, MarketVal and
            /// Unrealized are computed by SetNetBalance.
            /// </summary>
            internal Client_StockRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string ClientID
            {
                get { return Get<string>("ClientID"); }
                set { this["ClientID"] = value; }
            }

            public string StockID
            {
                get { return Get<string>("StockID"); }
                set { this["StockID"] = value; }
            }

            /// <summary>
            /// Text that SetNetBalance parses, together with Buy and Sell. Changing any of the
            /// three without calling SetNetBalance leaves the computed columns describing the old
            /// values.
            /// </summary>
            public string Balance
            {
                get { return Get<string>("Balance"); }
                set { this["Balance"] = value; }
            }

            public string Buy
            {
                get { return Get<string>("Buy"); }
                set { this["Buy"] = value; }
            }

            public string Sell
            {
                get { return Get<string>("Sell"); }
                set { this["Sell"] = value; }
            }

            public string Bid
            {
                get { return Get<string>("Bid"); }
                set { this["Bid"] = value; }
            }

            public string Offer
            {
                get { return Get<string>("Offer"); }
                set { this["Offer"] = value; }
            }

            /// <summary>
            /// Text even though it is computed: SetNetBalance writes the net share count with the
            /// invariant culture.
            /// </summary>
            public string NetBalance
            {
                get { return Get<string>("NetBalance"); }
                set { this["NetBalance"] = value; }
            }

            /// <summary>
            /// Double, unlike MarketPrice; ProcessClientStock and ProcessClientPortfolioDetail both
            /// parse it on arrival.
            /// </summary>
            public double AvgPrice
            {
                get { return Get<double>("AvgPrice"); }
                set { this["AvgPrice"] = value; }
            }

            /// <summary>
            /// Text that SetNetBalance parses to compute MarketVal.
            /// </summary>
            public string MarketPrice
            {
                get { return Get<string>("MarketPrice"); }
                set { this["MarketPrice"] = value; }
            }

            public string ClosePrice
            {
                get { return Get<string>("ClosePrice"); }
                set { this["ClosePrice"] = value; }
            }

            public string Liquidity
            {
                get { return Get<string>("Liquidity"); }
                set { this["Liquidity"] = value; }
            }

            /// <summary>
            /// Only ProcessClientPortfolioDetail sets it, so rows filled by client stock replies
            /// alone read 0.
            /// </summary>
            public double LqValue
            {
                get { return Get<double>("LqValue"); }
                set { this["LqValue"] = value; }
            }

            public double StockVal
            {
                get { return Get<double>("StockVal"); }
                set { this["StockVal"] = value; }
            }

            public double MarketVal
            {
                get { return Get<double>("MarketVal"); }
                set { this["MarketVal"] = value; }
            }

            /// <summary>
            /// MarketVal minus StockVal, negative when the market price is below the average price.
            /// </summary>
            public double Unrealized
            {
                get { return Get<double>("Unrealized"); }
                set { this["Unrealized"] = value; }
            }
        }

        public partial class RTUserRow : S21DataRow
        {
            /// <summary>
            /// One row per user from the init-user reply; the role and order-right values are kept
            /// as the strings received.
            /// </summary>
            internal RTUserRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Key for FindByUserID; ProcessInitUser skips replies without one.
            /// </summary>
            public string UserID
            {
                get { return Get<string>("UserID"); }
                set { this["UserID"] = value; }
            }

            public string AsController
            {
                get { return Get<string>("AsController"); }
                set { this["AsController"] = value; }
            }

            public string AsDealer
            {
                get { return Get<string>("AsDealer"); }
                set { this["AsDealer"] = value; }
            }

            public string AsSales
            {
                get { return Get<string>("AsSales"); }
                set { this["AsSales"] = value; }
            }

            public string AsClient
            {
                get { return Get<string>("AsClient"); }
                set { this["AsClient"] = value; }
            }

            public string OrderEntryBuy
            {
                get { return Get<string>("OrderEntryBuy"); }
                set { this["OrderEntryBuy"] = value; }
            }

            public string OrderEntrySell
            {
                get { return Get<string>("OrderEntrySell"); }
                set { this["OrderEntrySell"] = value; }
            }

            public string AmmendOrderBuy
            {
                get { return Get<string>("AmmendOrderBuy"); }
                set { this["AmmendOrderBuy"] = value; }
            }

            public string WithdrawOrder
            {
                get { return Get<string>("WithdrawOrder"); }
                set { this["WithdrawOrder"] = value; }
            }

            public string OrderAdvertisingBuy
            {
                get { return Get<string>("OrderAdvertisingBuy"); }
                set { this["OrderAdvertisingBuy"] = value; }
            }

            public string OrderAdvertisingSell
            {
                get { return Get<string>("OrderAdvertisingSell"); }
                set { this["OrderAdvertisingSell"] = value; }
            }
        }

        public partial class RT_OrderRow : S21DataRow
        {
            /// <summary>
            /// Two text columns, MarketOrderID and MarketReference, both reading "" while DBNull.
            /// </summary>
            internal RT_OrderRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string MarketOrderID
            {
                get { return Get<string>("MarketOrderID"); }
                set { this["MarketOrderID"] = value; }
            }

            public string MarketReference
            {
                get { return Get<string>("MarketReference"); }
                set { this["MarketReference"] = value; }
            }
        }

        public partial class RT_TradeRow : S21DataRow
        {
            /// <summary>
            /// One row per trade frame. ProcessTrade parses price, volume and lot to double and
            /// keeps every other column as text.
            /// </summary>
            internal RT_TradeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string MarketOrderID
            {
                get { return Get<string>("MarketOrderID"); }
                set { this["MarketOrderID"] = value; }
            }

            public string BoardID
            {
                get { return Get<string>("BoardID"); }
                set { this["BoardID"] = value; }
            }

            public string BuySell
            {
                get { return Get<string>("BuySell"); }
                set { this["BuySell"] = value; }
            }

            public string StockID
            {
                get { return Get<string>("StockID"); }
                set { this["StockID"] = value; }
            }

            public string InvestorType
            {
                get { return Get<string>("InvestorType"); }
                set { this["InvestorType"] = value; }
            }

            public string CounterPartBrokerID
            {
                get { return Get<string>("CounterPartBrokerID"); }
                set { this["CounterPartBrokerID"] = value; }
            }

            public string MarketReference
            {
                get { return Get<string>("MarketReference"); }
                set { this["MarketReference"] = value; }
            }

            public string TradeTime
            {
                get { return Get<string>("TradeTime"); }
                set { this["TradeTime"] = value; }
            }

            public double TradePrice
            {
                get { return Get<double>("TradePrice"); }
                set { this["TradePrice"] = value; }
            }

            public double TradeVolume
            {
                get { return Get<double>("TradeVolume"); }
                set { this["TradeVolume"] = value; }
            }

            public double TradeLot
            {
                get { return Get<double>("TradeLot"); }
                set { this["TradeLot"] = value; }
            }
        }

        public partial class RT_Neg_DealRow : S21DataRow
        {
            /// <summary>
            /// Exposes a single typed column, MarketOrderID.
            /// </summary>
            internal RT_Neg_DealRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string MarketOrderID
            {
                get { return Get<string>("MarketOrderID"); }
                set { this["MarketOrderID"] = value; }
            }
        }

        public partial class JSXIndexRow : S21DataRow
        {
            /// <summary>
            /// Code and Name are both text, so each reads "" while DBNull.
            /// </summary>
            internal JSXIndexRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Code
            {
                get { return Get<string>("Code"); }
                set { this["Code"] = value; }
            }

            public string Name
            {
                get { return Get<string>("Name"); }
                set { this["Name"] = value; }
            }
        }

        public partial class JSXIndexDetailRow : S21DataRow
        {
            /// <summary>
            /// Holds an IndexCode and a StockCode as text.
            /// </summary>
            internal JSXIndexDetailRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string IndexCode
            {
                get { return Get<string>("IndexCode"); }
                set { this["IndexCode"] = value; }
            }

            public string StockCode
            {
                get { return Get<string>("StockCode"); }
                set { this["StockCode"] = value; }
            }
        }

        public partial class PriceFraksiRow : S21DataRow
        {
            /// <summary>
            /// Keyed by the parsed PriceFrom; ProcessPriceFraksi parses all three values to double
            /// on arrival.
            /// </summary>
            internal PriceFraksiRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// The key for FindByPriceFrom. Because it is a double, the lookup matches the parsed
            /// number, not the text it came from.
            /// </summary>
            public double PriceFrom
            {
                get { return Get<double>("PriceFrom"); }
                set { this["PriceFrom"] = value; }
            }

            /// <summary>
            /// Overwritten on every frame for the row's PriceFrom, as is Fraksi.
            /// </summary>
            public double PriceTo
            {
                get { return Get<double>("PriceTo"); }
                set { this["PriceTo"] = value; }
            }

            public double Fraksi
            {
                get { return Get<double>("Fraksi"); }
                set { this["Fraksi"] = value; }
            }
        }

        public partial class ServerTimeRow : S21DataRow
        {
            /// <summary>
            /// ProcessServerDate keeps a single row of this table, at index 0.
            /// </summary>
            internal ServerTimeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Set to "RT" when ProcessServerDate creates the row; later updates leave it as it is.
            /// </summary>
            public string Source
            {
                get { return Get<string>("Source"); }
                set { this["Source"] = value; }
            }

            /// <summary>
            /// A DBNull column reads as DateTime.MinValue, not as an error.
            /// </summary>
            public DateTime ServerDateTime
            {
                get { return Get<DateTime>("ServerDateTime"); }
                set { this["ServerDateTime"] = value; }
            }

            public DateTime LocalDateTime
            {
                get { return Get<DateTime>("LocalDateTime"); }
                set { this["LocalDateTime"] = value; }
            }

            /// <summary>
            /// LocalDateTime minus ServerDateTime as set by ProcessServerDate. A DBNull column
            /// reads TimeSpan.Zero, the same as clocks in step.
            /// </summary>
            public TimeSpan Difference
            {
                get { return Get<TimeSpan>("Difference"); }
                set { this["Difference"] = value; }
            }
        }

        public partial class Top20Row : S21DataRow
        {
            /// <summary>
            /// Rank is int and reads 0 while DBNull; StockCode and Top20Type are text.
            /// </summary>
            internal Top20Row(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int Rank
            {
                get { return Get<int>("Rank"); }
                set { this["Rank"] = value; }
            }

            public string StockCode
            {
                get { return Get<string>("StockCode"); }
                set { this["StockCode"] = value; }
            }

            public string Top20Type
            {
                get { return Get<string>("Top20Type"); }
                set { this["Top20Type"] = value; }
            }
        }

        public partial class OrderBookRow : S21DataRow
        {
            /// <summary>
            /// Price, lot, volume and number are kept as text; only ArrivalSequence is an int.
            /// </summary>
            internal OrderBookRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string StockCode
            {
                get { return Get<string>("StockCode"); }
                set { this["StockCode"] = value; }
            }

            public string BuySell
            {
                get { return Get<string>("BuySell"); }
                set { this["BuySell"] = value; }
            }

            public string Price
            {
                get { return Get<string>("Price"); }
                set { this["Price"] = value; }
            }

            public string Lot
            {
                get { return Get<string>("Lot"); }
                set { this["Lot"] = value; }
            }

            public string Volume
            {
                get { return Get<string>("Volume"); }
                set { this["Volume"] = value; }
            }

            public string Number
            {
                get { return Get<string>("Number"); }
                set { this["Number"] = value; }
            }

            public int ArrivalSequence
            {
                get { return Get<int>("ArrivalSequence"); }
                set { this["ArrivalSequence"] = value; }
            }
        }

        public partial class LiveOrderRow : S21DataRow
        {
            /// <summary>
            /// Declares no typed columns; its values are reached through the DataRow indexer.
            /// </summary>
            internal LiveOrderRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }

        /// <summary>
        /// Named by Intraday.cs and Intraday.WebData.cs (as the alias Unit) and used nowhere.
        /// </summary>
        public partial class UnitRow : S21DataRow
        {
            /// <summary>
            /// Like LiveOrderRow, it adds only the builder constructor and no typed columns.
            /// </summary>
            internal UnitRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }
    }
}
