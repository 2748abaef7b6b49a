/*
 * Sends remote-trading requests over a secure client socket and turns the bytes that come back
 * into frames that are pushed onto a data queue. Initialize must run first: it stores the socket,
 * subscribes to its RT receive event and builds the framing state machine used in both directions.
 * Every request method fills one request object, frames it with CreateFrame and sends it with
 * SendDataRT. Incoming bytes are fed one by one into the same framing object, and each completed
 * frame is copied into an RTData and pushed onto DataQueue, which the caller must assign.
 */
using System;
using System.Globalization;

using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Communication
{
    public class RTCommunication : IS21NetCommunication, IDisposable
    {
        #region Member
        /// <summary>
        /// Set only by Initialize; every request method dereferences it, so calling one before
        /// Initialize throws NullReferenceException.
        /// </summary>
        private SecureClientSocket _socket = null;

        /// <summary>
        /// Framing object shared by sending and receiving; created in Initialize and set back to
        /// null by Dispose, which is what stops the receive loop.
        /// </summary>
        private RemoteTradingFraming _rt_framing = null;
        /// <summary>
        /// Set only through the DataQueue property; the new-frame handler pushes onto it without a
        /// null check, so it must be assigned before any data arrives.
        /// </summary>
        private IS21NetQueueData _rt_dataqueue = null;
        #endregion

        #region Public Method
        /// <summary>
        /// Sets up this instance for an already created socket; it does not connect or send
        /// anything itself.
        /// </summary>
        public void Initialize(SecureClientSocket clientSocket)
        {
            _socket = clientSocket;

            // The handler is attached before the framing object exists, but it checks for null, so
            // bytes arriving before the next assignment are dropped rather than throwing.
            _socket.OnReceiveDataRT += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataRT);

            this._rt_framing = new RemoteTradingFraming();

            // The frame handler is attached before the state machine is initialised and reset, so
            // no frame completed from later input can be missed.
            this._rt_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_rt_framing_OnNewFrame);
            this._rt_framing.InitStateMachine();
            this._rt_framing.ResetStateMachine();
        }
        #endregion

        #region IDisposable Interface
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only drops the framing reference; the socket passed to Initialize is not disposed or
        /// unsubscribed here and stays with the caller. The disposing flag does not change what
        /// happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this._rt_framing = null;
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Plain get/set with no validation; null is accepted but makes the next completed frame
        /// throw inside the frame handler.
        /// </summary>
        public IS21NetQueueData DataQueue
        {
            get
            {
                return _rt_dataqueue;
            }
            set
            {
                _rt_dataqueue = value;
            }
        }

        /// <summary>
        /// Returns whatever Initialize stored, or null before Initialize has run.
        /// </summary>
        public SecureClientSocket ClientSocket
        {
            get
            {
                return _socket;
            }
        }

        /// <summary>
        /// Null before Initialize and again after Dispose, so callers must check it before use.
        /// </summary>
        public RemoteTradingFraming RTFraming
        {
            get
            {
                return _rt_framing;
            }
        }
        #endregion

        #region RT Request Method
        public void RequestIsRTConnected()
        {
            RTCheckRTConnectedData RTData = new RTCheckRTConnectedData();            
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }
        /// <summary>
        /// Both identifiers are forwarded as given, with no trimming or null checks.
        /// </summary>
        public void RequestCheckConnectStatus(string userId, string terminalId)
        {
            RTCheckConnectDataRequest RTData = new RTCheckConnectDataRequest();
            RTData.UserId = userId;
            RTData.TerminalId = terminalId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void SaveWorkspace(string userId, string workspace)
        {
            RTSaveWorkspaceData RTData = new RTSaveWorkspaceData();
            RTData.UserId = userId;
            RTData.Workspace = workspace;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestWorkspace(string userId)
        {
            RTLoadWorkspaceDataRequest RTData = new RTLoadWorkspaceDataRequest();
            RTData.UserId = userId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestBasketStatus()
        {
            RTBasketStatusDataRequest RTData = new RTBasketStatusDataRequest();
            RTData.MarketId = "BEJ";
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Packs three values into the single VersionRevision field, separated by semicolons, with
        /// the integers formatted culture-independently. For versionRevision 12 and the defaults
        /// this gives "12;0;100". count is a string and is appended unchecked.
        /// </summary>
        public void RequestAllStock(int versionRevision, int startFromIndex = 0, string count = "100")
        {
            RTAllStockDataRequest RTData = new RTAllStockDataRequest();
            RTData.VersionRevision = versionRevision.ToString(CultureInfo.InvariantCulture) + ";" + startFromIndex.ToString(CultureInfo.InvariantCulture) + ";" + count;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestAllBoard()
        {
            RTAllBoardDataRequest RTData = new RTAllBoardDataRequest();
            RTData.BoardType = "";
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Invariant culture keeps the number free of culture-specific signs or digits, so for
        /// example -5 is always sent as "-5".
        /// </summary>
        public void RequestAllBroker(int versionRevision)
        {
            RTAllBrokerDataRequest RTData = new RTAllBrokerDataRequest();
            RTData.VersionRevision = versionRevision.ToString(CultureInfo.InvariantCulture);
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestAllClient(string userId)
        {
            RTAllClientDataRequest RTData = new RTAllClientDataRequest();
            RTData.UserId = userId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestClientArAP(string userId)
        {
            RTClientARAPDataRequest RTData = new RTClientARAPDataRequest();
            RTData.UserId = userId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestClientPortfolioDetail(DateTime date, string clientId)
        {
            RTClientPortfolioDetailDataRequest RTData = new RTClientPortfolioDetailDataRequest();
            // The date is formatted with the invariant culture, so the "/" separator is kept
            // whatever the local date separator is. For 5 March 2024 this gives "03/05/24".
            RTData.Date = date.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
            RTData.ClientId = clientId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Unlike RequestClientPortfolioDetail, the date here is a string passed through unchanged,
        /// so the caller decides its format; every field is copied as given.
        /// </summary>
        public void RequestClientPositionPortfolio(string date, string userId, string asSales, string asDealer, string asController, string margin, string nonMargin, string clientId, string officeId)
        {
            RTClientPositionPortfolioDataRequest RTData = new RTClientPositionPortfolioDataRequest();
            RTData.Date = date;
            RTData.UserId = userId;
            RTData.AsSales = asSales;
            RTData.AsDealer = asDealer;
            RTData.AsController = asController;
            RTData.Margin = margin;
            RTData.NonMargin = nonMargin;
            RTData.ClientId = clientId;
            RTData.OfficeId = officeId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestClientCash(string userId)
        {
            RTClientCashDataRequest RTData = new RTClientCashDataRequest();
            RTData.UserId = userId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestClientStock(string userId)
        {
            RTClientStockDataRequest RTData = new RTClientStockDataRequest();
            RTData.UserId = userId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Fills four filter fields from the parameters; the stock liquidity argument goes into the
        /// Liquidity field.
        /// </summary>
        public void RequestTradeLimitClient(string clientId, string stockLiquidity, string StockID, string BoardID)
        {
            RTTradeLimitDataRequest RTData = new RTTradeLimitDataRequest();
            RTData.ClientId = clientId;
            RTData.Liquidity = stockLiquidity;
            RTData.StockID = StockID;
            RTData.BoardID = BoardID;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestTradeLimitSellClient(string clientId)
        {
            RTTradeLimitSellDataRequest RTData = new RTTradeLimitSellDataRequest();
            RTData.ClientId = clientId;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Same client, stock and board triple as RequestTradeLimitClient, sent as a balance
        /// request.
        /// </summary>
        public void RequestStockBalance(string clientId, string stockId, string BoardID)
        {
            RTStockBalanceDataRequest RTData = new RTStockBalanceDataRequest();
            RTData.ClientId = clientId;
            RTData.StockId = stockId;
            RTData.BoardID = BoardID;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// This and the next three methods send a request with no fields set, only the framed empty
        /// request object.
        /// </summary>
        public void RequestInitBrokerInterface()
        {
            RTInitBrokerInterfaceDataRequest RTData = new RTInitBrokerInterfaceDataRequest();
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestServerDate()
        {
            RTServerDateDataRequest RTData = new RTServerDateDataRequest();
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestPriceFraksiData()
        {
            RTPriceFraksiRequest RTData = new RTPriceFraksiRequest();
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestOpeningTime()
        {
            RTOpeningTimeDataRequest RTData = new RTOpeningTimeDataRequest();
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// Order request in which the caller can choose the Custom code (default "5") and which
        /// asks for ViewOrder "0", the summary form, while RequestAllOrder asks for "1".
        /// </summary>
        public void RequestAllOrder_old(string userId, int statusUser, string custom = "5")
        {
            RTAllOrderDataRequest RTData = new RTAllOrderDataRequest();
            RTData.MarketId = "BEJ";
            RTData.BoardId = "";
            // statusUser 1, 2 and 3 put userId into the controller, dealer or sales field in that
            // order; 4 clears all three, and any other value leaves them unset.
            switch (statusUser)
            {
                case 1:
                    RTData.ControllerId = userId;
                    RTData.DealerId = "";
                    RTData.SalesId = "";
                    break;
                case 2:
                    RTData.ControllerId = "";
                    RTData.DealerId = userId;
                    RTData.SalesId = "";
                    break;
                case 3:
                    RTData.ControllerId = "";
                    RTData.DealerId = "";
                    RTData.SalesId = userId;
                    break;
                case 4:
                    RTData.ControllerId = "";
                    RTData.DealerId = "";
                    RTData.SalesId = "";
                    break;
            }
            RTData.ClientId = "";
            RTData.DealerId = userId;
            RTData.BuySell = "";
            RTData.StockId = "";
            RTData.OrderPrice = "";
            RTData.Custom = custom; //5 get All Order
            RTData.OrderExpire = "";
            RTData.Advertising = "";
            RTData.OrderId = "";
            RTData.Session = "";
            RTData.OrderLot = "";
            RTData.ViewOrder = "0"; //0 : summary
            RTData.CheckRTOT = "0";
            RTData.OfficeID = "";
            RTData.Cyber = "0";
            RTData.HendleInst = "";
            RTData.ParentOrderID = "";
            RTData.OnBehalf = "";
            RTData.DeliveryTo = "";
            RTData.RequestID = "1";
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }
        /// <summary>
        /// Sends an all-order request with every id filter empty, Custom "5" and ViewOrder "1", so
        /// the result does not depend on either argument.
        /// </summary>
        public void RequestAllOrder(string userId, int statusUser)
        {
            RTAllOrderDataRequest RTData = new RTAllOrderDataRequest();
            RTData.MarketId = "BEJ";
            RTData.BoardId = "";
            RTData.ControllerId = "";
            RTData.ClientId = "";
            RTData.DealerId = "";
            RTData.SalesId = "";
            RTData.BuySell = "";
            RTData.StockId = "";
            RTData.OrderPrice = "";
            RTData.Custom = "5"; //5 get All Order
            RTData.OrderExpire = "";
            RTData.Advertising = "";
            RTData.OrderId = "";
            RTData.Session = "";
            RTData.OrderLot = "";
            RTData.ViewOrder = "1"; //0 : summary | 1: Detail
            RTData.CheckRTOT = "0";
            RTData.OfficeID = "";
            RTData.Cyber = "0";
            RTData.HendleInst = "";
            RTData.ParentOrderID = "";
            RTData.OnBehalf = "";
            RTData.DeliveryTo = "";
            RTData.RequestID = "1";
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        public void RequestCurrentRatio(string ClientID) {
            RTCurrentRatioRequest RTData = new RTCurrentRatioRequest();
            RTData.ClientID = ClientID;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// The Amount argument is sent in the Withdraw field, and Liquidity is always "0".
        /// </summary>
        public void RequestPotentialRatio(string ClientID, string Amount)
        {
            RTPotentialRatioRequest RTData = new RTPotentialRatioRequest();
            RTData.ClientID = ClientID;
            RTData.Withdraw = Amount;
            RTData.Liquidity = "0";
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }

        /// <summary>
        /// The PIN is put into the frame exactly as given; no hashing or encoding happens in this
        /// method.
        /// </summary>
        public void RequestPinRT(string UserId, string PIN)
        {
            RTLogOnPin RTData = new RTLogOnPin();
            RTData.UserId = UserId;
            RTData.PIN = PIN;
            _socket.SendDataRT(this._rt_framing.CreateFrame(RTData, 0));
        }
        #endregion

        #region Helper Method
        /// <summary>
        /// Called for each chunk the socket raises; the state machine keeps its state between
        /// chunks, so a frame split across two receive events is still put together.
        /// </summary>
        private void _socket_OnRxDataRT(object sender, ReceiveEventArgs e)
        {
            for (int index = 0; index < e.ReceivedData.Count; index++)
            {
                // Checked on every element rather than once, so a Dispose that runs during the
                // loop makes it stop at the next element.
                if (_rt_framing == null)
                    break;
                try
                {
                    // Each element is cast to char, so a value of 65 reaches the state machine as
                    // 'A'. Any exception from one element is discarded and the loop goes on with
                    // the next.
                    this._rt_framing.ProcessStream((char)e.ReceivedData[index]);
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Raised by the framing object when it completes a frame; the frame's data is cast to
        /// RTData, which throws if it is another type.
        /// </summary>
        private void _rt_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            // Builds a new RTData from the frame data before it is queued.
            RTData RTData = new RTData((RTData)e.Data);
            // Throws NullReferenceException if DataQueue was never set; such a throw is discarded
            // by the catch in the receive loop if it happens inside ProcessStream.
            _rt_dataqueue.PushCommand(RTData);
        }
        #endregion
    }
}
