// Stand-in for the broker's servers: the socket side. Each client connection (SecureMultiSocket's SecureServer)
// gets a Session that reads its RT, MI and IQP frames (ProtocolFraming) and answers them from the
// Market; the Server passes order changes, trades, quotes, books and top 20 lists on to the
// sessions that asked for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GALRIVIO.JsonWebService;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;

namespace TradingServer
{
    public class Server : IDisposable
    {
        public readonly Market Market;
        private readonly SecureServer _socketServer;
        private readonly AdminServer _webServer;
        private readonly List<Session> _sessions = new List<Session>();

        public Server(string dataFolder, int port, int webPort)
        {
            Market = new Market(dataFolder);
            _socketServer = new SecureServer(port);
            _socketServer.OnNewClient += (s, e) =>
            {
                lock (Market.Lock)
                    _sessions.Add(new Session(this, (SecureServerSocket)e.Client));
            };
            _socketServer.OnDisconnected += (s, e) =>
            {
                lock (Market.Lock)
                    _sessions.RemoveAll(x => x.Socket == e.Client);
            };
            if (webPort > 0)
                _webServer = new AdminServer(webPort, new WebService(Market));
        }

        public void Dispose()
        {
            if (_webServer != null)
                _webServer.Dispose();
            _socketServer.Dispose();
        }

        private IEnumerable<Session> Sessions(Func<Session, bool> which)
        {
            return _sessions.Where(which).ToList();
        }

        /// <summary>
        /// After an order was taken in, changed or withdrawn, and after the trades it made: each
        /// order's change, and each side of a trade, goes to the sessions of its client's users, trades to the running trade
        /// and the clients' MI channel, new orders that were not rejected (also those matched as they came in) to the running order, and the stocks' quotes,
        /// books and the top 20 lists to those who follow them.
        /// </summary>
        public void Publish(IEnumerable<Order> changed, List<Trade> trades, Order entered)
        {
            foreach (Order order in changed.Concat(trades.SelectMany(t => new[] { t.Buy, t.Sell })).Distinct())
            {
                Console.WriteLine("order {0} {1} {2} {3} {4} x {5}: {6}", order.Id, order.ClientId, order.BuySell, order.StockId, order.Price, order.Volume, order.Status);
                Client client = Market.FindClient(order.ClientId);
                foreach (Session session in Sessions(x => x.UserId != null && (client != null ? client.Users.Contains(x.UserId) : x.UserId == order.UserId)))
                    session.SendOrderChanged(order);
            }
            foreach (Trade t in trades)
                foreach (Order order in new[] { t.Buy, t.Sell })
                {
                    var trade = new RTTradeData
                    {
                        MarketOrderId = order.MarketOrderId.ToString(CultureInfo.InvariantCulture), BoardId = t.Board, BuySell = order.BuySell, StockId = t.StockId,
                        InvestorType = order.InvestorType ?? "", CounterPartBrokerId = order == t.Buy ? t.SellerBroker : t.BuyerBroker, MarketReference = t.Number.ToString(CultureInfo.InvariantCulture),
                        TradeTime = t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), TradePrice = Csv.Text(t.Price), TradeVolume = Csv.Text(t.Volume), TradeLot = Csv.Text(t.Volume / Math.Max(order.LotSize, 1)),
                    };
                    foreach (Session session in Sessions(x => x.UserId != null && Market.FindClient(order.ClientId).Users.Contains(x.UserId)))
                        session.SendRT(trade);
                }
            foreach (string clientId in trades.SelectMany(t => new[] { t.Buy.ClientId, t.Sell.ClientId }).Distinct())
            {
                Client client = Market.FindClient(clientId);
                foreach (Session session in Sessions(x => x.MIUserId != null && client.Users.Contains(x.MIUserId)))
                    session.SendMI(new MIDataTradeListDone { ClientId = clientId });
            }

            if (trades.Count > 0)
            {
                var live = new LiveTradeFrameData();
                foreach (Trade t in trades)
                    live.AddTrade(Session.LiveTrade(Market, t));
                foreach (Session session in Sessions(x => x.LiveTradeOn))
                    session.SendIqp(live);
            }
            if (entered != null && entered.Status != "R")
            {
                var live = new LiveOrderFrameData();
                live.AddOrder(Session.LiveOrder(Market, entered));
                foreach (Session session in Sessions(x => x.LiveOrderOn))
                    session.SendIqp(live);
            }

            var stocks = changed.Concat(entered == null ? new Order[0] : new[] { entered }).Select(o => o.StockId).Distinct().ToList();
            var codes = new List<string>(stocks);
            if (trades.Count > 0)
                codes.AddRange(Market.Indices.Select(i => i.Code));
            foreach (string code in codes)
            {
                QuoteFrameData quote = Market.Quote(code);
                if (quote != null)
                    foreach (Session session in Sessions(x => x.Quotes.ContainsKey(code)))
                        session.SendQuote(quote);
            }
            foreach (string stock in stocks)
            {
                BestQuoteOrderBookFrameData book = Market.Book(stock);
                if (book != null)
                    foreach (Session session in Sessions(x => x.Books.Contains(stock)))
                        session.SendIqp(book);
            }
            if (trades.Count > 0)
                foreach (Session session in Sessions(x => x.Top20.Count > 0))
                    foreach (EnumTop20Type type in session.Top20)
                        session.SendIqp(Market.Top20(type));
        }
    }

    public class Session
    {
        private readonly Server _server;
        private readonly Market _market;
        public readonly SecureServerSocket Socket;
        private readonly RemoteTradingFraming _rt = new RemoteTradingFraming();
        private readonly MIFraming _mi = new MIFraming();
        private readonly IqpProtocolFraming _iqp = new IqpProtocolFraming();
        private readonly Decoder _iqpDecoder = Encoding.UTF8.GetDecoder();

        public string UserId, MIUserId;
        public bool PinOk, LiveTradeOn, LiveOrderOn;
        // Quotes followed, by code: the fields its subscriptions asked for, null for every field.
        public readonly Dictionary<string, HashSet<EnumQuoteFieldIdCode>> Quotes = new Dictionary<string, HashSet<EnumQuoteFieldIdCode>>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> Books = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<EnumTop20Type> Top20 = new HashSet<EnumTop20Type>();

        public Session(Server server, SecureServerSocket socket)
        {
            _server = server;
            _market = server.Market;
            Socket = socket;
            _rt.OnNewFrame += (s, e) => Handle(() => OnRT((RTData)e.Data));
            _mi.OnNewFrame += (s, e) => Handle(() => OnMI((MIData)e.Data));
            _iqp.OnNewFrame += (s, e) => Handle(() => OnIqp(IqpFrameFactory.Create((IqpData)e.Data)));
            foreach (IFraming framing in new IFraming[] { _rt, _mi, _iqp })
            {
                framing.InitStateMachine();
                framing.ResetStateMachine();
            }
            socket.OnReceiveDataRT += (s, e) => { foreach (byte b in e.ReceivedData) _rt.ProcessStream((char)b); };
            socket.OnReceiveDataMI += (s, e) => { foreach (byte b in e.ReceivedData) _mi.ProcessStream((char)b); };
            socket.OnReceiveDataIqp += (s, e) =>
            {
                byte[] bytes = e.ReceivedData.ToArray();
                char[] chars = new char[_iqpDecoder.GetCharCount(bytes, 0, bytes.Length)];
                _iqpDecoder.GetChars(bytes, 0, bytes.Length, chars, 0);
                foreach (char c in chars)
                    _iqp.ProcessStream(c);
            };
        }

        private void Handle(Action action)
        {
            try
            {
                lock (_market.Lock)
                    action();
            }
            catch (Exception ex)
            {
                Console.WriteLine("TradingServer: " + ex);
            }
        }

        private static string Num(double value) { return Csv.Text(value); }
        private static string Time(DateTime time) { return time == DateTime.MinValue ? "" : time.ToString("HH:mm:ss", CultureInfo.InvariantCulture); }

        public void SendRT(RTData data) { Socket.SendDataRT(_rt.CreateFrame(data, 0)); }
        public void SendMI(MIData data) { Socket.SendDataMI(_mi.CreateFrame(data, 0)); }
        public void SendIqp(IqpData data) { Socket.SendDataIqp(Encoding.UTF8.GetBytes(_iqp.CreateFrame(data))); }

        /// <summary>
        /// A quote with the fields followed for its code.
        /// </summary>
        public void SendQuote(QuoteFrameData quote)
        {
            HashSet<EnumQuoteFieldIdCode> fields;
            if (!Quotes.TryGetValue(quote.StockCode, out fields))
                return;
            if (fields == null)
            {
                SendIqp(quote);
                return;
            }
            var some = new QuoteFrameData { StockCode = quote.StockCode };
            foreach (var value in quote.Values)
                if (fields.Contains(value.Key))
                    some.SetValue(value.Key, value.Value);
            SendIqp(some);
        }

        #region RT
        private void OnRT(RTData data)
        {
            int type;
            int.TryParse(data.PacketType, NumberStyles.Integer, CultureInfo.InvariantCulture, out type);
            switch ((EnumRemoteTradingFrame)type)
            {
                case EnumRemoteTradingFrame.LogOn: LogOn(new RTLogOnData(data)); return;
                case EnumRemoteTradingFrame.AllStock: AllStock(new RTAllStockDataRequest(data)); return;
                case EnumRemoteTradingFrame.AllBoard: AllBoard(); return;
                case EnumRemoteTradingFrame.AllBroker: AllBroker(); return;
                case EnumRemoteTradingFrame.PriceFraksi:
                    foreach (var row in _market.Fractions)
                        SendRT(new RTPriceFraksiData { PriceFrom = row["PriceFrom"], PriceTo = row["PriceTo"], Fraksi = row["Fraksi"] });
                    return;
                case EnumRemoteTradingFrame.ServerDate:
                    SendRT(new RTServerDateData { Date = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), Time = Time(DateTime.Now) });
                    return;
                case EnumRemoteTradingFrame.CheckConnect:
                    SendRT(new RTCheckConnectData { Message = _market.Setting("Session"), vSeq = "0" });
                    return;
            }
            if (UserId == null)
                return;
            switch ((EnumRemoteTradingFrame)type)
            {
                case EnumRemoteTradingFrame.AllClient: AllClient(); break;
                case EnumRemoteTradingFrame.InitBrokerInterface: InitBrokerInterface(); break;
                case EnumRemoteTradingFrame.LogOnPin: LogOnPin(new RTLogOnPin(data)); break;
                case EnumRemoteTradingFrame.ChangePassword: ChangePassword(new RTChangePasswordDataRequest(data)); break;
                case EnumRemoteTradingFrame.OrderSave: OrderSave(new RTOrderSaveDataRequest(data)); break;
                case EnumRemoteTradingFrame.AllOrder: AllOrder(); break;
                case EnumRemoteTradingFrame.ClientCash: ClientCash(); break;
                case EnumRemoteTradingFrame.ClientStock: ClientStock(); break;
                case EnumRemoteTradingFrame.ClientPortfolioHeader: PortfolioHeader(Own(new RTClientPortfolioHeaderDataRequest(data).ClientId)); break;
                case EnumRemoteTradingFrame.ClientPortfolioDetail: PortfolioDetail(new RTClientPortfolioDetailDataRequest(data).ClientId); break;
                case EnumRemoteTradingFrame.ClientPositionPortfolio: Position(new RTClientPositionPortfolioDataRequest(data).ClientId); break;
                case EnumRemoteTradingFrame.TradeLimit: TradeLimit(new RTTradeLimitDataRequest(data)); break;
                case EnumRemoteTradingFrame.TradeLimitSell: TradeLimitSell(new RTTradeLimitSellDataRequest(data).ClientId); break;
                case EnumRemoteTradingFrame.StockBalance: StockBalance(new RTStockBalanceDataRequest(data)); break;
            }
        }

        private void LogOn(RTLogOnData request)
        {
            User user;
            if (!_market.Users.TryGetValue(request.UserId ?? "", out user) || user.Password != request.Password)
            {
                SendRT(new RTLogOnDeniedData { UserId = request.UserId ?? "", Reason = "Invalid user ID or password" });
                return;
            }
            UserId = user.Id;
            PinOk = false;
            SendRT(new RTLogOnAcceptedData { UserId = user.Id, Reason = "", DataCreatedTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), UserPin = "", isFirstLogin = "0" });
            // The user's rights, one '0'/'1' each in the order of RTInitUserData's fields.
            string r = (user.Rights ?? "").PadRight(10, '0');
            SendRT(new RTInitUserData
            {
                UserId = user.Id, AsController = r.Substring(0, 1), AsDealer = r.Substring(1, 1), AsSales = r.Substring(2, 1), AsClient = r.Substring(3, 1),
                OrderEntryBuy = r.Substring(4, 1), OrderEntrySell = r.Substring(5, 1), AmmendOrderBuy = r.Substring(6, 1), WithdrawOrder = r.Substring(7, 1),
                OrderAdvertisingBuy = r.Substring(8, 1), OrderAdvertisingSell = r.Substring(9, 1),
            });
            // The exchange's messages of the data folder, each the seconds it gives after log-on.
            foreach (var row in _market.Messages)
            {
                var message = new RTMessageData { From = row["From"], To = user.Id, Message = row["Message"] };
                System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(Csv.Num(row["After"]))).ContinueWith(t => Handle(() => { if (UserId == message.To) SendRT(message); }));
            }
        }

        /// <summary>
        /// The request carries "revision;start;count": the stocks from start (0-based), each with
        /// its 1-based row number in the whole list and the list's size. The client asks again after
        /// every block, from where it got to; a start past the end gets nothing.
        /// </summary>
        private void AllStock(RTAllStockDataRequest request)
        {
            string[] parts = (request.VersionRevision ?? "").Split(';');
            int start = parts.Length > 1 ? (int)Csv.Num(parts[1]) : 0;
            int count = parts.Length > 2 ? (int)Csv.Num(parts[2]) : 100;
            int total = _market.Stocks.Count;
            string all = total.ToString(CultureInfo.InvariantCulture);
            for (int i = start; i < Math.Min(total, start + Math.Max(count, 1)); i++)
            {
                Stock s = _market.Stocks[i];
                SendRT(new RTAllStockData
                {
                    StockId = s.Id, StockName = s.Name, StockType = s.Board, LotInShare = s.Lot.ToString(CultureInfo.InvariantCulture), ClosePrice = Num(s.Prev),
                    Liquidity = s.Liquidity, Margin = s.Margin, SuspendBuy = "0", SuspendSell = "0", VersionRevision = "1", SectorID = s.Sector,
                    Remarks2 = s.Remarks2, IsSyariah = s.Syariah, MarketId = _market.Setting("MarketId"), CurrencyId = "IDR", StockCategory = s.Type,
                    MinimumStep = Num(_market.Fraction(s.Prev)), RecordRowNumber = (i + 1).ToString(CultureInfo.InvariantCulture), RecordCount = all,
                });
            }
        }

        private void AllBoard()
        {
            for (int i = 0; i < _market.Boards.Count; i++)
                SendRT(new RTAllBoardData { BoardId = _market.Boards[i]["BoardId"], BoardName = _market.Boards[i]["Name"], BoardType = _market.Boards[i]["Type"], RecordRowNumber = (i + 1).ToString(CultureInfo.InvariantCulture) });
        }

        private void AllBroker()
        {
            foreach (var row in _market.Brokers)
                SendRT(new RTAllBrokerData { BrokerId = row["BrokerId"], BrokerName = row["Name"], RecordCount = _market.Brokers.Count.ToString(CultureInfo.InvariantCulture), VersionRevision = "1" });
        }

        /// <summary>
        /// The user's clients, numbered; a user with none gets one empty record numbered 0 of 0.
        /// </summary>
        private void AllClient()
        {
            List<Client> clients = _market.ClientsOf(UserId);
            string count = clients.Count.ToString(CultureInfo.InvariantCulture);
            if (clients.Count == 0)
                SendRT(new RTAllClientData { RecordNumber = "0", RecordCount = "0" });
            for (int i = 0; i < clients.Count; i++)
            {
                Client c = clients[i];
                SendRT(new RTAllClientData
                {
                    ClientId = c.Id, ClientName = c.Name, Nationality = c.Nationality, OfficeId = c.OfficeId, SalesId = c.SalesId, DealerId = c.DealerId,
                    ControllerId = c.ControllerId, ComplianceID = c.ComplianceId, ClientCategory = c.Category, CashMargin = c.Row["CashMargin"], StockMargin = c.Row["StockMargin"],
                    CreditLimit = Num(c.CreditLimit), MaxCreditLimit = Num(c.CreditLimit), MinCreditLimit = c.Row["MinCreditLimit"], CollateralLimit = c.Row["CollateralLimit"], MarginRatio = c.Row["MarginRatio"],
                    TopUpRatio = c.Row["TopUpRatio"], ForceSellRatio = c.Row["ForceSellRatio"], ShortLimit = c.Row["ShortLimit"], BuyComissionPercent = c.Row["BuyCommission"], SellComissionPercent = c.Row["SellCommission"],
                    Phone = c.Phone, Email = c.Email, RecordNumber = (i + 1).ToString(CultureInfo.InvariantCulture), RecordCount = count,
                });
            }
        }

        private void InitBrokerInterface()
        {
            SendRT(new RTInitBrokerInterfaceData
            {
                ApproveOrderEnable = "0", DefaultMarketId = _market.Setting("MarketId"), DefaultBoardId = _market.Setting("DefaultBoardId"),
                DefaultOrderType = _market.Setting("DefaultOrderType"), DefaultOrderExpire = _market.Setting("DefaultOrderExpire"),
                DefaultMaxFraksiStep = _market.Setting("MaxFraksiStep"), DefaultMaxOrderLot = _market.Setting("MaxOrderLot"),
                DefaultMaxFreq = _market.Setting("MaxFreq"), MyFixRoutingCode = _market.Setting("BrokerId"), HardLimit = _market.Setting("HardLimit"), CurrencyRate = "1", NationalLimit = _market.Setting("NationalLimit"),
            });
        }

        private void LogOnPin(RTLogOnPin request)
        {
            User user = _market.Users[UserId];
            PinOk = user.Pin == request.PIN;
            if (PinOk)
                SendRT(new RTLogOnPinAccepted { UserId = UserId, Reason = "", DataCreatedTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) });
            else
                SendRT(new RTLogOnPinDenied { UserId = UserId, Reason = "Invalid PIN" });
        }

        private void ChangePassword(RTChangePasswordDataRequest request)
        {
            User user = _market.Users[UserId];
            bool ok = user.Password == request.OldPassword && !string.IsNullOrEmpty(request.NewPassword);
            if (ok)
                user.Password = request.NewPassword;
            SendRT(new RTChangePasswordData { Message = ok ? "Password changed" : "Old password is wrong" });
        }

        /// <summary>
        /// SaveStatus tells what the order save is: "O"/"o" a new order, "A"/"a" an amend of
        /// OrderId, "W"/"w" a withdraw of OrderId. The reply gives the order id for the client's
        /// ClientOrderId; the order's change (open, rejected, amended, withdrawn, matched) follows.
        /// </summary>
        private void OrderSave(RTOrderSaveDataRequest request)
        {
            string save = (request.SaveStatus ?? "").ToUpperInvariant();
            var trades = new List<Trade>();
            var changed = new List<Order>();
            if (save == "W")
            {
                Withdraw(request.OrderId, request.ClientOrderId ?? "");
                return;
            }

            double lotSize = Csv.Num(request.LotInShare);
            Stock stock = _market.FindStock(request.StockId);
            if (lotSize <= 0)
                lotSize = stock == null ? 1 : stock.Lot;
            var order = new Order
            {
                ClientOrderId = request.ClientOrderId ?? "", ClientId = request.ClientId ?? "", UserId = UserId, StockId = request.StockId ?? "",
                Board = string.IsNullOrEmpty(request.BoardId) ? _market.Setting("DefaultBoardId") : request.BoardId, BuySell = request.BuySell ?? "",
                Price = Csv.Num(request.OrderPrice), Volume = Csv.Num(request.OrderLot) * lotSize, Expire = request.OrderExpire ?? "", Type = request.OrderType ?? "",
            };
            if (save == "A")
            {
                Order old = _market.FindOrder(request.OrderId);
                if (old != null && !Own(old))
                    old = null;
                _market.Amend(old, order, trades);
                if (old != null)
                    changed.Add(old);
            }
            else
                _market.Enter(order, trades);
            changed.Add(order);
            SendRT(new RTOrderSaveData { OrderId = order.Id.ToString(CultureInfo.InvariantCulture), ClientOrderId = order.ClientOrderId, VSeq = "0" });
            _server.Publish(changed, trades, order);
        }

        /// <summary>
        /// Withdraws an open order of the user's clients; the order save is answered with the order
        /// id first. The change follows: W, or the order's status with the reason it could not be
        /// withdrawn.
        /// </summary>
        private void Withdraw(string orderId, string clientOrderId)
        {
            Order order = _market.FindOrder(orderId);
            if (order == null || !Own(order))
            {
                SendRT(new RTOrderChangedData { OrderId = orderId ?? "", OrderStatus = "R", Note = "Order " + orderId + " not found", UserId = UserId, LastUpdate = Time(DateTime.Now) });
                return;
            }
            if (!_market.Withdraw(order))
                order.Note = "Order " + order.Id + " is not open and cannot be withdrawn";
            SendRT(new RTOrderSaveData { OrderId = order.Id.ToString(CultureInfo.InvariantCulture), ClientOrderId = clientOrderId, VSeq = "0" });
            _server.Publish(new[] { order }, new List<Trade>(), null);
        }

        private bool Own(Order order)
        {
            Client client = _market.FindClient(order.ClientId);
            return client != null && client.Users.Contains(UserId);
        }

        private Client Own(string clientId)
        {
            Client client = _market.FindClient(clientId);
            return client != null && client.Users.Contains(UserId) ? client : null;
        }

        public void SendOrderChanged(Order o)
        {
            SendRT(new RTOrderChangedData
            {
                KodePerubahan = o.Status, OrderId = o.Id.ToString(CultureInfo.InvariantCulture), MarketOrderId = o.MarketOrderId == 0 ? "" : o.MarketOrderId.ToString(CultureInfo.InvariantCulture),
                IntMatch = Num(o.Done), ExecQty = Num(o.Done), NegDealVolume = "0", MatchQty = Num(o.Done), UserId = o.UserId ?? "", Note = o.Note ?? "",
                OrderStatus = o.Status, LastUpdate = Time(o.LastUpdate), VSeq = "0",
            });
        }

        /// <summary>
        /// Every order of the user's clients, each carrying the count; none gives one empty record
        /// of count 0.
        /// </summary>
        private void AllOrder()
        {
            var clients = _market.ClientsOf(UserId).Select(c => c.Id).ToList();
            var orders = _market.Orders.Where(o => clients.Contains(o.ClientId)).ToList();
            string count = orders.Count.ToString(CultureInfo.InvariantCulture);
            if (orders.Count == 0)
                SendRT(new RTOrderBuyData { RecordCount = "0", PacketType = ((int)EnumRemoteTradingFrame.AllOrder).ToString(CultureInfo.InvariantCulture) });
            foreach (Order o in orders)
            {
                Client client = _market.FindClient(o.ClientId);
                int lot = Math.Max(o.LotSize, 1);
                SendRT(new RTOrderBuyData
                {
                    PacketType = ((int)EnumRemoteTradingFrame.AllOrder).ToString(CultureInfo.InvariantCulture),
                    OrderId = o.Id.ToString(CultureInfo.InvariantCulture), EntryTime = Time(o.EntryTime), MatchTime = Time(o.MatchTime), BoardID = o.Board,
                    BuySell = o.BuySell, StockId = o.StockId, OrderPrice = Num(o.Price), OrderLot = Num(o.Volume / lot), OrderVolume = Num(o.Volume),
                    ClientId = o.ClientId, InvestorType = o.InvestorType ?? "", OutstandingLot = Num((o.Volume - o.Done) / lot), DoneLot = Num(o.Done / lot),
                    DoneVolume = Num(o.Done), OrderStatus = o.Status, MarketOrderId = o.MarketOrderId == 0 ? "" : o.MarketOrderId.ToString(CultureInfo.InvariantCulture),
                    OutstandingVolume = Num(o.Volume - o.Done), Amount = Num(o.Price * o.Volume), TradeLimit = client == null ? "0" : Num(_market.TradeLimit(client)),
                    StockBalance = client == null ? "0" : Num(_market.StockBalance(client, o.StockId)), BrokerId = _market.Setting("BrokerId"), OrderType = o.Type,
                    OrderExpire = o.Expire, EntryBy = o.UserId ?? "", SalesId = client == null ? "" : client.SalesId, LotInShare = lot.ToString(CultureInfo.InvariantCulture),
                    MarketId = _market.Setting("MarketId"), Note = o.Note ?? "", LastUpdate = Time(o.LastUpdate), RecordCount = count,
                    PrevOrderId = o.PrevOrderId == 0 ? "" : o.PrevOrderId.ToString(CultureInfo.InvariantCulture),
                });
            }
        }

        private void ClientCash()
        {
            // Deposit is the day's opening cash and AC nothing due from settlement, so the program's
            // Net Cash (Deposit + AC - Buy + Sell) is the client's cash now.
            foreach (Client c in _market.ClientsOf(UserId))
                SendRT(new RTClientCashData
                {
                    ClientId = c.Id, CurrencyId = "IDR", CurencyRate = "1", Deposit = Num(c.Cash + c.Bought - c.Sold), AC = "0", Buy = Num(c.Bought), Sell = Num(c.Sold),
                    Bid = Num(OpenValue(c, "B")), Offer = Num(OpenValue(c, "S")), TradeLimit = Num(_market.TradeLimit(c)), Interest = "0",
                });
        }

        private double OpenValue(Client c, string side)
        {
            return _market.Orders.Where(o => o.ClientId == c.Id && o.BuySell == side).Sum(o => o.Outstanding * o.Price);
        }

        private double OpenVolume(Client c, string stockId, string side)
        {
            return _market.Orders.Where(o => o.ClientId == c.Id && o.StockId == stockId && o.BuySell == side).Sum(o => o.Outstanding);
        }

        private void ClientStock()
        {
            foreach (Client c in _market.ClientsOf(UserId))
                foreach (var held in c.Holdings)
                {
                    Stock stock = _market.FindStock(held.Key);
                    SendRT(new RTClientStockData
                    {
                        ClientId = c.Id, StockId = held.Key, StockName = stock == null ? "" : stock.Name, CurrencyId = "IDR", AvgPrice = Num(held.Value.AvgPrice),
                        Balance = Num(held.Value.Balance), Buy = Num(held.Value.Bought), Sell = Num(held.Value.Sold), Bid = Num(OpenVolume(c, held.Key, "B")),
                        Offer = Num(OpenVolume(c, held.Key, "S")), MarketPrice = Num(stock == null ? 0 : stock.Price), ClosePrice = Num(stock == null ? 0 : stock.Prev),
                        Liquidity = stock == null ? "0" : stock.Liquidity, OnHand = Num(held.Value.Now),
                    });
                }
        }

        private void PortfolioHeader(Client c)
        {
            if (c == null)
                return;
            SendRT(new RTClientPortfolioHeaderData
            {
                ClientId = c.Id, Phone = c.Phone, Email = c.Email, Fax = "", Cellular = c.Phone, OfficeId = c.OfficeId, SalesId = c.SalesId, CurencyId = "IDR",
                CreditLimit = Num(c.CreditLimit), MaxCreditLimit = Num(c.CreditLimit), ComplianceID = c.ComplianceId,
            });
        }

        /// <summary>
        /// One record per stock held; a client holding nothing gets one record with only its id.
        /// </summary>
        private void PortfolioDetail(string clientId)
        {
            Client c = Own(clientId);
            if (c == null)
                return;
            if (c.Holdings.Count == 0)
                SendRT(new RTClientPortfolioDetailData { ClientId = c.Id, RecordCount = "0" });
            foreach (var held in c.Holdings)
            {
                Stock stock = _market.FindStock(held.Key);
                double price = stock == null ? 0 : stock.Price, now = held.Value.Now;
                SendRT(new RTClientPortfolioDetailData
                {
                    ClientId = c.Id, StockId = held.Key, Balance = Num(held.Value.Balance), CurrencyId = "IDR", AvgPrice = Num(held.Value.AvgPrice), MarketPrice = Num(price),
                    StockValue = Num(now * held.Value.AvgPrice), MarketValue = Num(now * price), LQValue = Num(now * price), Profit = Num(now * (price - held.Value.AvgPrice)),
                    Unrealized = Num(now * (price - held.Value.AvgPrice)), Buy = Num(held.Value.Bought), Sell = Num(held.Value.Sold), Bid = Num(OpenVolume(c, held.Key, "B")),
                    Offer = Num(OpenVolume(c, held.Key, "S")), Liquidity = stock == null ? "0" : stock.Liquidity, ClosePrice = Num(stock == null ? 0 : stock.Prev),
                    RecordCount = c.Holdings.Count.ToString(CultureInfo.InvariantCulture),
                });
            }
        }

        private void Position(string clientId)
        {
            Client c = Own(clientId);
            if (c == null)
                return;
            double market = c.Holdings.Sum(h => h.Value.Now * (_market.FindStock(h.Key) == null ? 0 : _market.FindStock(h.Key).Price));
            SendRT(new RTClientPositionPortfolioData
            {
                Date = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), ClientId = c.Id, ClientName = c.Name, CurrencyId = "IDR", CreditLimit = Num(c.CreditLimit),
                AC = "0", Buy = Num(c.Bought), Sell = Num(c.Sold), Bid = Num(OpenValue(c, "B")), Offer = Num(OpenValue(c, "S")), MarketValue = Num(market), LQValue = Num(market),
                Deposit = Num(c.Cash + c.Bought - c.Sold), TradeLimit = Num(_market.TradeLimit(c)), OfficeId = c.OfficeId, SalesId = c.SalesId, Interset = "0",
                BuyRT = Num(c.Bought), SellRT = Num(c.Sold), BalanceT0 = Num(c.Cash),
            });
        }

        private void TradeLimit(RTTradeLimitDataRequest request)
        {
            Client c = Own(request.ClientId);
            if (c != null)
                SendRT(new RTTradeLimitData { ClientId = c.Id, TradeLimit = Num(_market.TradeLimit(c)), StockId = request.StockID ?? "", StockLimit = "0", SalesLimit = "0", OverCeiling = "0" });
        }

        private void TradeLimitSell(string clientId)
        {
            Client c = Own(clientId);
            if (c != null)
                SendRT(new RTTradeLimitSellData { ClientId = c.Id, TradeLimit = Num(_market.TradeLimit(c)) });
        }

        private void StockBalance(RTStockBalanceDataRequest request)
        {
            Client c = Own(request.ClientId);
            Stock stock = _market.FindStock(request.StockId);
            if (c == null || stock == null)
                return;
            double balance = _market.StockBalance(c, stock.Id);
            SendRT(new RTStockBalanceData { ClientId = c.Id, StockId = stock.Id, StockBalance = Num(balance), AmmountBalance = Num(balance * stock.Price) });
        }
        #endregion

        #region MI
        /// <summary>
        /// MI log-on of the user logged on over RT: its clients' trade lists are told on this
        /// channel from then on. The heartbeat is answered with itself.
        /// </summary>
        private void OnMI(MIData data)
        {
            if (data.PacketType == "20" && UserId != null && string.Equals(new MIDataLogOn(data).UserId, UserId, StringComparison.OrdinalIgnoreCase))
                MIUserId = UserId;
            else if (data.PacketType == "21")
                SendMI(new MIDataCheckConnect(data));
        }
        #endregion

        #region IQP
        private void OnIqp(IqpData data)
        {
            if (data is SubscribtionFrameData)
            {
                // A subscription adds its fields to those followed for each of its codes; one that
                // names no field asks for every field.
                var sub = (SubscribtionFrameData)data;
                foreach (string code in sub.StockCodes)
                {
                    HashSet<EnumQuoteFieldIdCode> fields;
                    if (!Quotes.TryGetValue(code, out fields))
                        Quotes[code] = sub.FieldIds.Length == 0 ? null : new HashSet<EnumQuoteFieldIdCode>(sub.FieldIds);
                    else if (fields != null && sub.FieldIds.Length == 0)
                        Quotes[code] = null;
                    else if (fields != null)
                        fields.UnionWith(sub.FieldIds);
                    QuoteFrameData quote = _market.Quote(code);
                    if (quote != null)
                        SendQuote(quote);
                }
            }
            else if (data is RequestBestQuoteOrderBookFrameData)
            {
                string code = ((RequestBestQuoteOrderBookFrameData)data).StockCode;
                BestQuoteOrderBookFrameData book = _market.Book(code);
                if (book == null)
                    return;
                Books.Add(code);
                SendIqp(book);
            }
            else if (data is RequestTop20FrameData)
                SendIqp(_market.Top20(((RequestTop20FrameData)data).Top20Type));
            else if (data is InterestFrameData)
            {
                var interest = (InterestFrameData)data;
                switch (interest.Kind)
                {
                    case EnumInterestKind.Quote:
                        if (!interest.On && interest.Key == "")
                            Quotes.Clear();
                        else if (!interest.On)
                            Quotes.Remove(interest.Key);
                        else
                        {
                            Quotes[interest.Key] = null;
                            if (_market.Quote(interest.Key) != null)
                                SendQuote(_market.Quote(interest.Key));
                        }
                        break;
                    case EnumInterestKind.LiveTrade: LiveTradeOn = interest.On; break;
                    case EnumInterestKind.LiveOrder: LiveOrderOn = interest.On; break;
                    case EnumInterestKind.Top20:
                        EnumTop20Type type = (EnumTop20Type)(int)Csv.Num(interest.Key);
                        if (interest.On && Top20.Add(type))
                            SendIqp(_market.Top20(type));
                        else if (!interest.On)
                            Top20.Remove(type);
                        break;
                }
            }
        }

        public static LiveTradeRecord LiveTrade(Market market, Trade t)
        {
            Stock stock = market.FindStock(t.StockId);
            return new LiveTradeRecord
            {
                Code = t.StockId,
                TradeData = new LiveTradeData
                {
                    Price = Num(t.Price), Volume = Num(t.Volume), AveragePrice = Num(stock.Volume == 0 ? 0 : Math.Round(stock.Value / stock.Volume, 2)),
                    Buyer = t.BuyerBroker, BuyerType = t.Buy.InvestorType == "A" ? "F" : "D", Seller = t.SellerBroker, SellerType = t.Sell.InvestorType == "A" ? "F" : "D",
                    Change = Num(t.Price - stock.Prev), Date = t.Time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Time = t.Time.ToString("HHmmss", CultureInfo.InvariantCulture), TradeNumber = t.Number.ToString(CultureInfo.InvariantCulture),
                }
            };
        }

        public static LiveOrderRecord LiveOrder(Market market, Order o)
        {
            return new LiveOrderRecord
            {
                Code = o.StockId,
                OrderData = new LiveOrderData
                {
                    Price = Num(o.Price), Volume = Num(o.Volume), Balance = Num(o.Volume - o.Done), Broker = market.Setting("BrokerId"),
                    Investor = o.InvestorType == "A" ? "F" : "D", OrderCommand = o.BuySell == "B" ? "0" : "1",
                    OrderNumber = o.MarketOrderId.ToString(CultureInfo.InvariantCulture), Time = o.EntryTime.ToString("HHmmss", CultureInfo.InvariantCulture),
                }
            };
        }
        #endregion
    }
}
