/*
 * Takes RT frames from the receive threads, queues them, and on the UI thread turns each one into
 * rows of the dataset's tables and events for the windows. PushCommand is the only producer: it
 * puts RT frames into _rtQueue and hands every other non-null frame to PushMarketCommand.
 * ProcessCommandRT is the consumer. It reads each frame's PacketType, builds the typed reply from
 * the frame, and either passes it to a Process* method or raises an event directly; then it raises
 * OnProcessCommandRT. Most table-filling methods find rows by their IDs and update them, inserting
 * only when none exists; ProcessTrade always appends. Multi-frame downloads of stocks, clients and
 * orders use the record number and count in each frame to tell when a block or the whole reply is
 * done.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.Data
{
    public partial class S21DSet
    {
        /// <summary>
        /// RT frames as RTCommunication parsed them, waiting for ProcessCommandRT.
        /// </summary>
        private readonly ConcurrentQueue<RTData> _rtQueue = new ConcurrentQueue<RTData>();

        /// <summary>
        /// Builds outgoing RT frames; SendRTCheckConnectData wraps its heartbeat request with it
        /// before handing the frame to ClientSocket.
        /// </summary>
        private readonly RemoteTradingFraming _rtFraming = new RemoteTradingFraming();

        /// <summary>
        /// Orders received so far in the current all-order reply.
        /// </summary>
        private int _allOrderReceived;

        /// <summary>
        /// Called by the communication objects on their receive threads. RT frames go to the RT
        /// queue; MI and IQP frames go to PushMarketCommand, which the market-data part
        /// (S21DSet.Market.cs) implements to queue them for its own Process* methods.
        /// </summary>
        public void PushCommand(IFramingData data)
        {
            // The as-cast gives null for any frame that is not RTData, so one test both picks out
            // RT frames and leaves the rest to the else branch; a null frame matches neither
            // branch and is dropped.
            RTData rt = data as RTData;
            // ConcurrentQueue lets several receive threads enqueue while ProcessCommandRT dequeues
            // on the UI thread, with no lock.
            if (rt != null)
                _rtQueue.Enqueue(rt);
            else if (data != null)
                PushMarketCommand(data);
        }

        /// <summary>
        /// A partial method returns nothing and is implicitly private; if no declaration gives it a
        /// body, the call in PushCommand has no effect.
        /// </summary>
        partial void PushMarketCommand(IFramingData data);

        /// <summary>
        /// Sends the RT heartbeat for the logged-in user; the reply raises
        /// OnCheckConnectStatusData.
        /// </summary>
        public void SendRTCheckConnectData()
        {
            // Without a socket the heartbeat is skipped silently, so no reply and no
            // OnCheckConnectStatusData follow.
            if (ClientSocket == null)
                return;
            RTCheckConnectDataRequest request = new RTCheckConnectDataRequest();
            // Null login fields are sent as empty strings, so the request always carries both
            // values.
            request.UserId = LoginData.UserId ?? "";
            request.TerminalId = LoginData.TerminalId ?? "";
            ClientSocket.SendDataRT(_rtFraming.CreateFrame(request, 0));
        }

        /// <summary>
        /// Drains the RT queue on the calling (UI) thread: each reply goes into its table and
        /// raises the event the windows listen to.
        /// </summary>
        public void ProcessCommandRT()
        {
            RTData data;
            // TryDequeue ends the loop as soon as the queue is empty; frames pushed by receive
            // threads while the loop runs are handled in the same call.
            while (_rtQueue.TryDequeue(out data))
            {
                int packetType;
                // A PacketType that is not an integer skips the frame entirely, including the
                // OnProcessCommandRT raise at the end of the loop body.
                if (!int.TryParse(data.PacketType, NumberStyles.Integer, CultureInfo.InvariantCulture, out packetType))
                    continue;

                // Any integer can be cast to the enum; a value with no case falls through the
                // switch untouched but still raises OnProcessCommandRT.
                switch ((EnumRemoteTradingFrame)packetType)
                {
                    case EnumRemoteTradingFrame.LogOn:
                        Raise(OnLoginData, new RTLogOnEventArgs(new RTLogOnAcceptedData(data)));
                        break;
                    case EnumRemoteTradingFrame.LogOnDenied:
                        Raise(OnLoginDenied, new RTLogOnDeniedEventArgs(new RTLogOnDeniedData(data)));
                        break;
                    case EnumRemoteTradingFrame.LogOnPin:
                        // Accepted and denied PIN replies share OnLoginPinData; the boolean tells
                        // handlers which one arrived, and only Reason is passed on.
                        Raise(OnLoginPinData, new RTLogOnPinEventArgs(true, new RTLogOnPinAccepted(data).Reason));
                        break;
                    case EnumRemoteTradingFrame.LogOnPinDenied:
                        Raise(OnLoginPinData, new RTLogOnPinEventArgs(false, new RTLogOnPinDenied(data).Reason));
                        break;
                    case EnumRemoteTradingFrame.ChangePassword:
                        Raise(OnChangePasswordData, new RTChangePasswordEventArgs(new RTChangePasswordData(data)));
                        break;
                    case EnumRemoteTradingFrame.CheckConnect:
                        ProcessCheckConnect(new RTCheckConnectData(data));
                        break;
                    case EnumRemoteTradingFrame.AllStock:
                        ProcessAllStock(new RTAllStockData(data));
                        break;
                    case EnumRemoteTradingFrame.AllBoard:
                        ProcessAllBoard(new RTAllBoardData(data));
                        break;
                    case EnumRemoteTradingFrame.AllBroker:
                        ProcessAllBroker(new RTAllBrokerData(data));
                        break;
                    case EnumRemoteTradingFrame.AllClient:
                        ProcessAllClient(new RTAllClientData(data));
                        break;
                    case EnumRemoteTradingFrame.InitUser:
                        ProcessInitUser(new RTInitUserData(data));
                        break;
                    case EnumRemoteTradingFrame.InitBrokerInterface:
                        // The broker-interface reply is kept whole in InitBrokerInterfaceData, so
                        // handlers of the event read it from there rather than from the event
                        // args.
                        InitBrokerInterfaceData = new RTInitBrokerInterfaceData(data);
                        Raise(OnRTInitBrokerInterface, EventArgs.Empty);
                        break;
                    case EnumRemoteTradingFrame.PriceFraksi:
                        ProcessPriceFraksi(new RTPriceFraksiData(data));
                        break;
                    case EnumRemoteTradingFrame.ServerDate:
                        ProcessServerDate(new RTServerDateData(data));
                        break;
                    case EnumRemoteTradingFrame.Message:
                        Raise(OnMessage, new RTMessageEventArgs(new RTMessageData(data)));
                        break;
                    case EnumRemoteTradingFrame.OrderSave:
                        ProcessOrderSave(new RTOrderSaveData(data));
                        break;
                    case EnumRemoteTradingFrame.OrderChanged:
                        ProcessOrderChanged(new RTOrderChangedData(data));
                        break;
                    // All three types go through ProcessOrderData, so single OrderBuy and
                    // OrderSell frames also count towards _allOrderReceived, just as AllOrder
                    // frames do.
                    case EnumRemoteTradingFrame.AllOrder:
                    case EnumRemoteTradingFrame.OrderBuy:
                    case EnumRemoteTradingFrame.OrderSell:
                        // Orders of every side share the 54-field order layout.
                        ProcessOrderData(new RTOrderBuyData(data));
                        break;
                    case EnumRemoteTradingFrame.Trade:
                        ProcessTrade(new RTTradeData(data));
                        break;
                    case EnumRemoteTradingFrame.ClientCash:
                        ProcessClientCash(new RTClientCashData(data));
                        break;
                    case EnumRemoteTradingFrame.ClientStock:
                        ProcessClientStock(new RTClientStockData(data));
                        break;
                    case EnumRemoteTradingFrame.ClientPortfolioHeader:
                        Raise(OnClientPortfolioHeaderData, new RTClientPortfolioHeaderEventArgs(new RTClientPortfolioHeaderData(data)));
                        break;
                    case EnumRemoteTradingFrame.ClientPortfolioDetail:
                        ProcessClientPortfolioDetail(new RTClientPortfolioDetailData(data));
                        break;
                    case EnumRemoteTradingFrame.ClientPositionPortfolio:
                        ProcessClientPositionPortfolio(new RTClientPositionPortfolioData(data));
                        break;
                    case EnumRemoteTradingFrame.TradeLimit:
                        RTTradeLimitData limit = new RTTradeLimitData(data);
                        // The limit text goes through doubletryparse, so handlers get a number
                        // rather than the raw field; the sell limit below uses the same args type
                        // on a different event.
                        Raise(OnTradeLimitLastData, new TradeLimitDataEventArgs(limit.ClientId, doubletryparse(limit.TradeLimit)));
                        break;
                    case EnumRemoteTradingFrame.TradeLimitSell:
                        RTTradeLimitSellData sellLimit = new RTTradeLimitSellData(data);
                        Raise(OnTradeLimitSellLastData, new TradeLimitDataEventArgs(sellLimit.ClientId, doubletryparse(sellLimit.TradeLimit)));
                        break;
                    case EnumRemoteTradingFrame.StockBalance:
                        RTStockBalanceData balance = new RTStockBalanceData(data);
                        // The stock balance is passed on as received, without parsing, and no
                        // table is updated.
                        Raise(OnStockBalanceData, new StockBalanceDataEventArgs(balance.ClientId, balance.StockId, balance.StockBalance));
                        break;
                }

                // Raised once for every frame that got past the PacketType parse, after that
                // frame's own event, so listeners can refresh after any RT frame whatever its
                // type.
                Raise(OnProcessCommandRT, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The handler arrives as a value, so the null test and the call use the same delegate even
        /// if subscribers change in between; with no subscribers nothing happens.
        /// </summary>
        private void Raise<T>(EventHandler<T> handler, T args)
        {
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Truncates toward zero: the cast to int drops any fraction of what doubletryparse
        /// returns, so 12.9 becomes 12 and -3.5 becomes -3.
        /// </summary>
        private int ParseInt(string text)
        {
            return (int)doubletryparse(text);
        }

        /// <summary>
        /// The heartbeat reply carries the market session in its message; a new one is stored in
        /// Session and announced.
        /// </summary>
        private void ProcessCheckConnect(RTCheckConnectData data)
        {
            // Null becomes "" and whitespace is trimmed, so a blank message never clears Session.
            // With Session "2", a message " 3 " stores "3" and raises OnSessionChanged, while "2"
            // or "" raises nothing extra.
            string session = (data.Message ?? "").Trim();
            if (session != "" && session != Session)
            {
                Session = session;
                Raise(OnSessionChanged, EventArgs.Empty);
            }
            // The status event follows every heartbeat reply, after any session change has been
            // announced.
            Raise(OnCheckConnectStatusData, new RTCheckConnectStatusEventArgs(data));
        }

        /// <summary>
        /// One stock of the download. RecordRowNumber is the stock's 1-based position in the whole
        /// list and RecordCount the list's size; the loader asks for blocks of 100 from
        /// ProgressSendStock, so a block ends at every 100th stock and at the last one.
        /// </summary>
        private void ProcessAllStock(RTAllStockData data)
        {
            // A frame with no StockId still carries its record number and count, so the progress
            // code below runs for it too.
            if (!string.IsNullOrEmpty(data.StockId))
            {
                StockRow row = Stock.FindByStockID(data.StockId);
                bool isNew = row == null;
                if (isNew)
                {
                    // A new row gets its key here but joins the table only after all its fields
                    // are set, at the AddStockRow below.
                    row = Stock.NewStockRow();
                    row.StockID = data.StockId;
                }
                row.StockName = data.StockName;
                row.StockType = data.StockType;
                row.Lot = data.LotInShare;
                row.ClosePrice = data.ClosePrice;
                row.Liquidity = data.Liquidity;
                row.Margin = data.Margin;
                row.SuspendBuy = data.SuspendBuy;
                row.SuspendSell = data.SuspendSell;
                // The revision arrives as text and is stored as an int through ParseInt.
                row.VersionRevision = ParseInt(data.VersionRevision);
                row.SectorID = data.SectorID;
                row.Remarks2 = data.Remarks2;
                row.IsSyariah = data.IsSyariah;
                row.MarketID = data.MarketId;
                row.PreOpening = data.PreOpening;
                if (isNew)
                    Stock.AddStockRow(row);
            }

            int number = ParseInt(data.RecordRowNumber);
            // TotalSendStock is overwritten by each frame, while ProgressSendStock only rises, so
            // a frame arriving out of order never moves progress backwards.
            TotalSendStock = ParseInt(data.RecordCount);
            if (number > ProgressSendStock)
                ProgressSendStock = number;

            // Example with RecordCount 250: frames 100, 200 and 250 each end a block, and at 250
            // progress reaches the total. When TotalSendStock is 0 or less, every frame ends a
            // block.
            if (number % 100 == 0 || number >= TotalSendStock)
            {
                // AcceptChanges commits every pending change in Stock, so the block's new and
                // edited rows become Unchanged.
                Stock.AcceptChanges();
                Raise(OnAllStockBlock, EventArgs.Empty);
                // The test uses ProgressSendStock, the highest number seen, so a block end at a
                // lower number that arrives after the last frame raises OnStockLoadComplete again.
                if (ProgressSendStock >= TotalSendStock)
                    Raise(OnStockLoadComplete, EventArgs.Empty);
            }
        }

        private void ProcessAllBoard(RTAllBoardData data)
        {
            // Boards without an ID are ignored. Neither board nor broker frames raise an event of
            // their own, only OnProcessCommandRT.
            if (string.IsNullOrEmpty(data.BoardId))
                return;
            BoardRow row = Board.FindByBoardID(data.BoardId);
            if (row == null)
            {
                row = Board.NewBoardRow();
                row.BoardID = data.BoardId;
                // Here the new row joins the table before its name and type are set, so those are
                // written to a row already in Board.
                Board.AddBoardRow(row);
            }
            row.BoardName = data.BoardName;
            row.BoardType = data.BoardType;
        }

        private void ProcessAllBroker(RTAllBrokerData data)
        {
            if (string.IsNullOrEmpty(data.BrokerId))
                return;
            BrokerRow row = Broker.FindByBrokerID(data.BrokerId);
            if (row == null)
            {
                row = Broker.NewBrokerRow();
                row.BrokerID = data.BrokerId;
                Broker.AddBrokerRow(row);
            }
            row.BrokerName = data.BrokerName;
            row.VersionRevision = ParseInt(data.VersionRevision);
        }

        /// <summary>
        /// One client of the user; the last one (RecordNumber reaching RecordCount) raises
        /// OnAllClientLastData.
        /// </summary>
        private void ProcessAllClient(RTAllClientData data)
        {
            if (!string.IsNullOrEmpty(data.ClientId))
            {
                ClientRow row = Client.FindByClientID(data.ClientId);
                bool isNew = row == null;
                if (isNew)
                {
                    row = Client.NewClientRow();
                    row.ClientID = data.ClientId;
                }
                row.ClientName = data.ClientName;
                row.Nationality = data.Nationality;
                row.OfficeID = data.OfficeId;
                row.SalesPersonID = data.SalesId;
                row.DealerID = data.DealerId;
                row.ControllerID = data.ControllerId;
                row.ComplianceID = data.ComplianceID;
                row.ClientCategory = data.ClientCategory;
                row.CashMargin = data.CashMargin;
                row.StockMargin = data.StockMargin;
                row.CreditLimit = data.CreditLimit;
                row.MaxCreditLimit = data.MaxCreditLimit;
                row.MinCreditLimit = data.MinCreditLimit;
                row.CollateralLimit = data.CollateralLimit;
                row.MarginRatio = data.MarginRatio;
                row.TopUpRatio = data.TopUpRatio;
                row.ForceSellRatio = data.ForceSellRatio;
                row.ShortLimit = data.ShortLimit;
                row.BuyComissionPercent = data.BuyComissionPercent;
                row.SellComissionPercent = data.SellComissionPercent;
                if (isNew)
                    Client.AddClientRow(row);
            }

            // This runs for every frame, even one without ClientId, so the last record always ends
            // the download; RecordNumber "5" of RecordCount "5" raises OnAllClientLastData.
            if (ParseInt(data.RecordNumber) >= ParseInt(data.RecordCount))
                Raise(OnAllClientLastData, EventArgs.Empty);
        }

        private void ProcessInitUser(RTInitUserData data)
        {
            // A frame without UserId is dropped without raising OnRTInitUserData.
            if (string.IsNullOrEmpty(data.UserId))
                return;
            RTUserRow row = RTUser.FindByUserID(data.UserId);
            bool isNew = row == null;
            if (isNew)
            {
                row = RTUser.NewRTUserRow();
                row.UserID = data.UserId;
            }
            // The role and order-right values are copied as the strings the server sent; nothing
            // is parsed here.
            row.AsController = data.AsController;
            row.AsDealer = data.AsDealer;
            row.AsSales = data.AsSales;
            row.AsClient = data.AsClient;
            row.OrderEntryBuy = data.OrderEntryBuy;
            row.OrderEntrySell = data.OrderEntrySell;
            row.AmmendOrderBuy = data.AmmendOrderBuy;
            row.WithdrawOrder = data.WithdrawOrder;
            row.OrderAdvertisingBuy = data.OrderAdvertisingBuy;
            row.OrderAdvertisingSell = data.OrderAdvertisingSell;
            if (isNew)
                RTUser.AddRTUserRow(row);
            Raise(OnRTInitUserData, EventArgs.Empty);
        }

        private void ProcessPriceFraksi(RTPriceFraksiData data)
        {
            // Rows are keyed by the parsed lower bound, so two frames whose PriceFrom texts parse
            // to the same number update one row. This reply raises no event of its own.
            double from = doubletryparse(data.PriceFrom);
            PriceFraksiRow row = PriceFraksi.FindByPriceFrom(from);
            if (row == null)
            {
                row = PriceFraksi.NewPriceFraksiRow();
                row.PriceFrom = from;
                PriceFraksi.AddPriceFraksiRow(row);
            }
            row.PriceTo = doubletryparse(data.PriceTo);
            row.Fraksi = doubletryparse(data.Fraksi);
        }

        /// <summary>
        /// Keeps the difference between the local clock and the server's in ServerTime row 0;
        /// FormMain shows local time minus that difference.
        /// </summary>
        private void ProcessServerDate(RTServerDateData data)
        {
            DateTime server;
            // Date and time are joined with a space and parsed with the invariant culture. If both
            // are null, the joined text trims to empty, parsing fails, and ServerTime is left
            // untouched.
            if (!DateTime.TryParse((data.Date + " " + data.Time).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out server))
                return;
            DateTime local = DateTime.Now;
            if (ServerTime.Count == 0)
            {
                // The first reply creates the single row under source "RT"; later replies
                // overwrite row 0 in place and leave its Source as it is.
                ServerTime.AddServerTimeRow("RT", server, local, local - server);
                return;
            }
            ServerTimeRow row = ServerTime[0];
            row.ServerDateTime = server;
            row.LocalDateTime = local;
            // The value is positive when the local clock is ahead: local 10:00:05 against server
            // 10:00:00 stores 5 seconds.
            row.Difference = local - server;
        }

        /// <summary>
        /// The server accepted an order the program sent: the row entered under its ClientOrderId
        /// gets the server's OrderID.
        /// </summary>
        private void ProcessOrderSave(RTOrderSaveData data)
        {
            // Single quotes are doubled because the value sits inside a quoted DataTable filter
            // expression; an unescaped quote would end the literal early and break the filter.
            DataRow[] rows = Order.Select("ClientOrderId = '" + (data.ClientOrderId ?? "").Replace("'", "''") + "'");
            // Every row with that ClientOrderId gets the OrderID; if none match, only the event is
            // raised.
            foreach (OrderRow row in rows)
                row.OrderID = data.OrderId;
            Raise(OnOrderSaveData, new RTOrderSaveEventArgs(data));
        }

        /// <summary>
        /// A change to an order (opened, matched, amended, withdrawn, rejected): the Order row
        /// with that OrderID takes the new status, market order id and matched volume.
        /// </summary>
        private void ProcessOrderChanged(RTOrderChangedData data)
        {
            OrderChangedDataEventArgs args = new OrderChangedDataEventArgs();
            args.Data = data;
            args.OrderStatus = data.OrderStatus;
            args.Note = data.Note;

            // An empty OrderId selects no rows, so the event is raised with ClientID, StockID,
            // Balance and TradeLimit left at their defaults.
            DataRow[] rows = string.IsNullOrEmpty(data.OrderId) ? new DataRow[0] : Order.Select("OrderID = '" + data.OrderId.Replace("'", "''") + "'");
            foreach (OrderRow row in rows)
            {
                // Empty fields in the change keep the row's earlier values, so a partial change
                // overwrites only what it carries.
                if (!string.IsNullOrEmpty(data.OrderStatus))
                    row.OrderStatus = data.OrderStatus;
                if (!string.IsNullOrEmpty(data.MarketOrderId))
                    row.MarketOrderID = data.MarketOrderId;
                if (!string.IsNullOrEmpty(data.MatchQty))
                {
                    // DoneVolume is replaced by MatchQty, not added to. Example: OrderVolume
                    // "1000", MatchQty "300" and LotInShare "100" give DoneVolume 300,
                    // OutstandingVolume 700, DoneLot 3 and OutstandingLot 7.
                    double lotInShare = doubletryparse(row.LotInShare);
                    double volume = doubletryparse(row.OrderVolume);
                    row.DoneVolume = doubletryparse(data.MatchQty);
                    row.OutstandingVolume = volume - row.DoneVolume;
                    // With LotInShare 0 or less the lot columns keep their earlier values, which
                    // avoids dividing by zero.
                    if (lotInShare > 0)
                    {
                        row.DoneLot = row.DoneVolume / lotInShare;
                        row.OutstandingLot = row.OutstandingVolume / lotInShare;
                    }
                }
                if (!string.IsNullOrEmpty(data.Note))
                    row.Note = data.Note;
                // LastUpdate is written every time, even when the change carries an empty value.
                row.LastUpdate = data.LastUpdate;

                // If several rows match, the args end up describing the last one.
                args.ClientID = row.ClientID;
                args.StockID = row.StockID;
                args.Balance = row.StockBalance;
                args.TradeLimit = row.TradeLimit;
            }

            Raise(OnRTOrderChangedData, args);
        }

        /// <summary>
        /// One order of an all-order reply; when RecordCount orders have come the reply is
        /// complete and OnAllOrderLastData is raised.
        /// </summary>
        private void ProcessOrderData(RTOrderBuyData data)
        {
            if (!string.IsNullOrEmpty(data.OrderId))
            {
                DataRow[] rows = Order.Select("OrderID = '" + data.OrderId.Replace("'", "''") + "'");
                // The first row with that OrderID is reused; otherwise a new row is filled and
                // added at the end.
                OrderRow row = rows.Length > 0 ? (OrderRow)rows[0] : Order.NewOrderRow();
                row.OrderID = data.OrderId;
                row.MarketOrderID = data.MarketOrderId;
                row.MarketID = data.MarketId;
                row.BoardID = data.BoardID;
                row.BuySell = data.BuySell;
                row.ClientID = data.ClientId;
                row.StockID = data.StockId;
                row.OrderPrice = doubletryparse(data.OrderPrice);
                row.OrderLot = doubletryparse(data.OrderLot);
                row.OrderVolume = data.OrderVolume;
                row.DoneLot = doubletryparse(data.DoneLot);
                row.DoneVolume = doubletryparse(data.DoneVolume);
                row.OutstandingLot = doubletryparse(data.OutstandingLot);
                row.OutstandingVolume = doubletryparse(data.OutstandingVolume);
                row.Amount = doubletryparse(data.Amount);
                row.OrderStatus = data.OrderStatus;
                row.OrderType = data.OrderType;
                row.OrderExpire = data.OrderExpire;
                row.LotInShare = data.LotInShare;
                row.Nationality = data.InvestorType;
                row.BasketOrder = data.BasketOrder;
                row.EntryBy = data.EntryBy;
                row.EntryTime = data.EntryTime;
                row.MatchTime = data.MatchTime;
                row.SalesPersonID = data.SalesId;
                row.OverLimit = data.OverLimit;
                row.StockBalance = data.StockBalance;
                row.TradeLimit = data.TradeLimit;
                row.Note = data.Note;
                row.LastUpdate = data.LastUpdate;
                if (rows.Length == 0)
                    Order.AddOrderRow(row);
            }

            // Every order frame counts, with or without OrderId. With RecordCount "3", the third
            // frame raises OnAllOrderLastData and resets the counter for the next reply; a count
            // that reads as 0 or less raises it on every frame.
            _allOrderReceived++;
            if (_allOrderReceived >= ParseInt(data.RecordCount))
            {
                _allOrderReceived = 0;
                Raise(OnAllOrderLastData, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A trade of one of the user's orders: a row of RT_Trade, which the printed trade list
        /// reads by the order's MarketOrderID.
        /// </summary>
        private void ProcessTrade(RTTradeData data)
        {
            // Each trade frame appends a new row with no lookup, so a frame received twice gives
            // two rows. No trade event is raised here.
            RT_TradeRow row = RT_Trade.NewRT_TradeRow();
            row.MarketOrderID = data.MarketOrderId;
            row.BoardID = data.BoardId;
            row.BuySell = data.BuySell;
            row.StockID = data.StockId;
            row.InvestorType = data.InvestorType;
            row.CounterPartBrokerID = data.CounterPartBrokerId;
            row.MarketReference = data.MarketReference;
            row.TradeTime = data.TradeTime;
            row.TradePrice = doubletryparse(data.TradePrice);
            row.TradeVolume = doubletryparse(data.TradeVolume);
            row.TradeLot = doubletryparse(data.TradeLot);
            RT_Trade.AddRT_TradeRow(row);
        }

        private void ProcessClientCash(RTClientCashData data)
        {
            if (string.IsNullOrEmpty(data.ClientId))
                return;
            Client_CashRow row = Client_Cash.FindByClientID(data.ClientId);
            bool isNew = row == null;
            if (isNew)
            {
                row = Client_Cash.NewClient_CashRow();
                row.ClientID = data.ClientId;
            }
            // ProcessClientCash leaves BuyRT and SellRT as they were; only
            // ProcessClientPositionPortfolio writes those.
            row.Buy = data.Buy;
            row.Sell = data.Sell;
            row.Deposit = data.Deposit;
            row.AC = data.AC;
            row.Interest = data.Interest;
            row.Bid = data.Bid;
            row.Offer = data.Offer;
            row.TradeLimit = data.TradeLimit;
            if (isNew)
                Client_Cash.AddClient_CashRow(row);
        }

        private Client_StockRow GetClientStockRow(string clientId, string stockId)
        {
            // Finds or creates the row for the client and stock pair. A new row joins Client_Stock
            // at once, so callers fill it in place.
            Client_StockRow row = Client_Stock.FindByClientIDStockID(clientId, stockId);
            if (row == null)
            {
                row = Client_Stock.NewClient_StockRow();
                row.ClientID = clientId;
                row.StockID = stockId;
                Client_Stock.AddClient_StockRow(row);
            }
            return row;
        }

        /// <summary>
        /// NetBalance is the balance after today's buys and sells, in shares; the stock value is
        /// those shares at the average price, the market value at the market price, and the
        /// unrealized gain their difference.
        /// </summary>
        private void SetNetBalance(Client_StockRow row)
        {
            // Example: Balance "1000", Buy "200" and Sell "500" give 700 shares. AvgPrice 100
            // makes StockVal 70000, MarketPrice "110" makes MarketVal 77000, and Unrealized is
            // 7000.
            double net = doubletryparse(row.Balance) + doubletryparse(row.Buy) - doubletryparse(row.Sell);
            // Stored as invariant text, so 700.5 is written with a dot whatever the user's
            // culture.
            row.NetBalance = net.ToString(CultureInfo.InvariantCulture);
            row.StockVal = net * row.AvgPrice;
            row.MarketVal = net * doubletryparse(row.MarketPrice);
            row.Unrealized = row.MarketVal - row.StockVal;
        }

        private void ProcessClientStock(RTClientStockData data)
        {
            if (string.IsNullOrEmpty(data.ClientId) || string.IsNullOrEmpty(data.StockId))
                return;
            Client_StockRow row = GetClientStockRow(data.ClientId, data.StockId);
            row.Balance = data.Balance;
            row.Buy = data.Buy;
            row.Sell = data.Sell;
            row.Bid = data.Bid;
            row.Offer = data.Offer;
            row.AvgPrice = doubletryparse(data.AvgPrice);
            row.MarketPrice = data.MarketPrice;
            row.ClosePrice = data.ClosePrice;
            row.Liquidity = data.Liquidity;
            // This call comes last because SetNetBalance reads Balance, Buy, Sell, AvgPrice and
            // MarketPrice back from the row. Client stock replies raise no event of their own.
            SetNetBalance(row);
        }

        private void ProcessClientPortfolioDetail(RTClientPortfolioDetailData data)
        {
            // Unlike ProcessClientStock, this also stores LqValue, and it raises its event even
            // when the frame lacks an ID.
            if (!string.IsNullOrEmpty(data.ClientId) && !string.IsNullOrEmpty(data.StockId))
            {
                Client_StockRow row = GetClientStockRow(data.ClientId, data.StockId);
                row.Balance = data.Balance;
                row.Buy = data.Buy;
                row.Sell = data.Sell;
                row.Bid = data.Bid;
                row.Offer = data.Offer;
                row.AvgPrice = doubletryparse(data.AvgPrice);
                row.MarketPrice = data.MarketPrice;
                row.ClosePrice = data.ClosePrice;
                row.Liquidity = data.Liquidity;
                row.LqValue = doubletryparse(data.LQValue);
                SetNetBalance(row);
            }
            Raise(OnClientPortfolioDetailData, new ClientPorfolioDetailDataEventArgs(data.ClientId));
        }

        private void ProcessClientPositionPortfolio(RTClientPositionPortfolioData data)
        {
            // Shares Client_Cash rows with ProcessClientCash; this reply also carries the two RT
            // buy and sell columns.
            if (!string.IsNullOrEmpty(data.ClientId))
            {
                Client_CashRow row = Client_Cash.FindByClientID(data.ClientId);
                bool isNew = row == null;
                if (isNew)
                {
                    row = Client_Cash.NewClient_CashRow();
                    row.ClientID = data.ClientId;
                }
                row.Buy = data.Buy;
                row.Sell = data.Sell;
                row.Deposit = data.Deposit;
                row.AC = data.AC;
                row.Interest = data.Interset;
                row.Bid = data.Bid;
                row.Offer = data.Offer;
                row.BuyRT = data.BuyRT;
                row.SellRT = data.SellRT;
                row.TradeLimit = data.TradeLimit;
                if (isNew)
                    Client_Cash.AddClient_CashRow(row);
            }
            // Raised for every frame, with whatever ClientId the frame carried, null or empty
            // included.
            Raise(OnClientPositionPortfolioData, new ClientPositionPorfolioDataEventArgs(data.ClientId));
        }
    }
}
