/*
 * Declares the events S21DSet raises for remote-trading replies, client account data, MI and ARM
 * messages, and running trades and orders, together with the argument classes that carry each
 * payload to subscribers. Most reply wrappers take their data in the constructor and expose it
 * through a private setter, so handlers can read it but not replace it. The running-trade and
 * running-order classes are nested in S21DSet and hold plain text copied field by field from the
 * received frames. The events declared with plain EventArgs carry no payload.
 */
using System;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.Data
{
    public partial class S21DSet
    {
        // RT replies (raised by ProcessCommandRT on the thread that drains the queue)
        public event EventHandler<RTLogOnEventArgs> OnLoginData;
        public event EventHandler<RTLogOnDeniedEventArgs> OnLoginDenied;
        public event EventHandler<RTLogOnPinEventArgs> OnLoginPinData;
        public event EventHandler<RTChangePasswordEventArgs> OnChangePasswordData;
        public event EventHandler<RTCheckConnectStatusEventArgs> OnCheckConnectStatusData;
        /// <summary>
        /// Handlers of the plain EventArgs events get nothing but the sender, which in the market
        /// code is the S21DSet itself.
        /// </summary>
        public event EventHandler<EventArgs> OnAllStockBlock;
        public event EventHandler<EventArgs> OnStockLoadComplete;
        public event EventHandler<EventArgs> OnProcessCommandRT;
        public event EventHandler<EventArgs> OnSessionChanged;
        public event EventHandler<EventArgs> OnRTInitUserData;
        public event EventHandler<EventArgs> OnRTInitBrokerInterface;
        public event EventHandler<RTMessageEventArgs> OnMessage;
        public event EventHandler<RTOrderSaveEventArgs> OnOrderSaveData;
        public event EventHandler<OrderChangedDataEventArgs> OnRTOrderChangedData;
        public event EventHandler<EventArgs> OnAllOrderLastData;
        public event EventHandler<EventArgs> OnAllClientLastData;
        public event EventHandler<RTClientPortfolioHeaderEventArgs> OnClientPortfolioHeaderData;
        public event EventHandler<ClientPorfolioDetailDataEventArgs> OnClientPortfolioDetailData;
        public event EventHandler<ClientPositionPorfolioDataEventArgs> OnClientPositionPortfolioData;
        public event EventHandler<StockBalanceDataEventArgs> OnStockBalanceData;
        /// <summary>
        /// The buy and sell trade limits share one argument type, so a handler tells them apart
        /// only by the event it subscribed to.
        /// </summary>
        public event EventHandler<TradeLimitDataEventArgs> OnTradeLimitLastData;
        public event EventHandler<TradeLimitDataEventArgs> OnTradeLimitSellLastData;

        // Subscribed by FormMain; raised by the MI trade-list and ARM handling.
        public event EventHandler<MI_TradeEventArgs> OnMITradeListError;
        public event EventHandler<ArmMessageEventArgs> OnArmMessageData;

        /// <summary>
        /// One running-trade frame: the trades it carries, each with its stock code.
        /// </summary>
        public class LiveTradeEventArgs : EventArgs
        {
            /// <summary>
            /// ProcessQueueTrade sets FrameCount to FrameData.Length, so a handler can loop on
            /// either one.
            /// </summary>
            public int FrameCount { get; set; }
            public LiveTradeFrame[] FrameData { get; set; }
        }

        /// <summary>
        /// A frame can carry trades for several stocks, so each entry keeps its own Code and
        /// handlers filter on it.
        /// </summary>
        public class LiveTradeFrame
        {
            public string Code { get; set; }
            public LiveTradeData TradeData { get; set; }
        }

        public class LiveTradeData
        {
            /// <summary>
            /// Every field is text as received, copied one to one from LiveTradeRecord without
            /// parsing. Handlers that compare prices or volumes must parse these values themselves.
            /// </summary>
            public string Date { get; set; }
            public string Time { get; set; }
            public string TradeNumber { get; set; }
            public string Price { get; set; }
            public string Volume { get; set; }
            public string AveragePrice { get; set; }
            public string Change { get; set; }
            public string Buyer { get; set; }
            public string BuyerType { get; set; }
            public string Seller { get; set; }
            public string SellerType { get; set; }
        }

        /// <summary>
        /// One running-order frame: the orders it carries, each with its stock code.
        /// </summary>
        public class LiveOrderEventArgs : EventArgs
        {
            /// <summary>
            /// ProcessQueueOrder sets FrameOrderCount to FrameOrderData.Length, so the two always
            /// agree.
            /// </summary>
            public int FrameOrderCount { get; set; }
            public LiveOrderFrame[] FrameOrderData { get; set; }
        }

        public class LiveOrderFrame
        {
            public string Code { get; set; }
            public LiveOrderData OrderData { get; set; }
        }

        public class LiveOrderData
        {
            /// <summary>
            /// Like the trade fields, these hold the received text unparsed.
            /// </summary>
            public string Time { get; set; }
            public string OrderNumber { get; set; }
            public string OrderCommand { get; set; }
            public string Price { get; set; }
            public string Volume { get; set; }
            public string Balance { get; set; }
            public string Broker { get; set; }
            public string Investor { get; set; }
        }
    }

    public class RTLogOnEventArgs : EventArgs
    {
        /// <summary>
        /// Data is set only here, so every handler of one event sees the same payload object.
        /// </summary>
        public RTLogOnEventArgs(RTLogOnAcceptedData data) { Data = data; }
        public RTLogOnAcceptedData Data { get; private set; }
    }

    public class RTLogOnDeniedEventArgs : EventArgs
    {
        public RTLogOnDeniedEventArgs(RTLogOnDeniedData data) { Data = data; }
        public RTLogOnDeniedData Data { get; private set; }
    }

    /// <summary>The reply to a PIN log-on: accepted (frame 120) or denied (121) with a reason.</summary>
    public class RTLogOnPinEventArgs : EventArgs
    {
        public RTLogOnPinEventArgs(bool accepted, string reason) { Accepted = accepted; Reason = reason; }
        public bool Accepted { get; private set; }
        public string Reason { get; private set; }
    }

    public class RTChangePasswordEventArgs : EventArgs
    {
        public RTChangePasswordEventArgs(RTChangePasswordData data) { Data = data; }
        public RTChangePasswordData Data { get; private set; }
    }

    public class RTCheckConnectStatusEventArgs : EventArgs
    {
        public RTCheckConnectStatusEventArgs(RTCheckConnectData data) { Data = data; }
        public RTCheckConnectData Data { get; private set; }
    }

    public class RTMessageEventArgs : EventArgs
    {
        public RTMessageEventArgs(RTMessageData data) { Data = data; }
        public RTMessageData Data { get; private set; }
    }

    public class RTOrderSaveEventArgs : EventArgs
    {
        public RTOrderSaveEventArgs(RTOrderSaveData data) { Data = data; }
        public RTOrderSaveData Data { get; private set; }
        /// <summary>
        /// Both properties read through Data on each access, so Data must be non-null when they are
        /// used. Nothing checks this at construction.
        /// </summary>
        public string ClientOrderId { get { return Data.ClientOrderId; } }
        public string OrderId { get { return Data.OrderId; } }
    }

    /// <summary>
    /// An order-changed reply with the order it applies to (client, stock) and the client's
    /// balance and trade limit as the Order row holds them.
    /// </summary>
    public class OrderChangedDataEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike the wrappers around it, every property has a public setter. Whoever raises the
        /// event fills them one by one, so any of them may be null if it was never set. Balance and
        /// TradeLimit are text here, while TradeLimitDataEventArgs carries the limit as a double.
        /// </summary>
        public RTOrderChangedData Data { get; set; }
        public string OrderStatus { get; set; }
        public string Note { get; set; }
        public string ClientID { get; set; }
        public string StockID { get; set; }
        public string Balance { get; set; }
        public string TradeLimit { get; set; }
    }

    public class RTClientPortfolioHeaderEventArgs : EventArgs
    {
        public RTClientPortfolioHeaderEventArgs(RTClientPortfolioHeaderData data) { Data = data; }
        public RTClientPortfolioHeaderData Data { get; private set; }
    }

    public class ClientPorfolioDetailDataEventArgs : EventArgs
    {
        /// <summary>
        /// Only the client ID travels with the event. The portfolio detail itself is not part of
        /// these arguments.
        /// </summary>
        public ClientPorfolioDetailDataEventArgs(string clientID) { ClientID = clientID; }
        public string ClientID { get; private set; }
    }

    public class ClientPositionPorfolioDataEventArgs : EventArgs
    {
        public ClientPositionPorfolioDataEventArgs(string clientID) { ClientID = clientID; }
        public string ClientID { get; private set; }
    }

    public class StockBalanceDataEventArgs : EventArgs
    {
        /// <summary>
        /// The balance is passed through as text, unlike the trade limit.
        /// </summary>
        public StockBalanceDataEventArgs(string clientID, string stockID, string balance)
        {
            ClientID = clientID;
            StockID = stockID;
            Balance = balance;
        }
        public string ClientID { get; private set; }
        public string StockID { get; private set; }
        public string Balance { get; private set; }
    }

    public class TradeLimitDataEventArgs : EventArgs
    {
        public TradeLimitDataEventArgs(string clientID, double tradeLimit)
        {
            ClientID = clientID;
            TradeLimit = tradeLimit;
        }
        public string ClientID { get; private set; }
        public double TradeLimit { get; private set; }
    }

    /// <summary>
    /// The class has no members, so OnMITradeListError tells a handler only that the event
    /// happened.
    /// </summary>
    public class MI_TradeEventArgs : EventArgs
    {
    }

    public class ArmMessageEventArgs : EventArgs
    {
        /// <summary>
        /// The message text is stored as given. An empty or null string is passed through
        /// unchanged.
        /// </summary>
        public ArmMessageEventArgs(string armMessage) { ArmMessage = armMessage; }
        public string ArmMessage { get; private set; }
    }
}
