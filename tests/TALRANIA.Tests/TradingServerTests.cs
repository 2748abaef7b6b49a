using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The stand-in server (stubs/TradingServer) answering the program's own client code: a
    /// SecureClientSocket with RTCommunication, IqpCommunication and MICommunication feeding an
    /// S21DSet, drained as the program's loop drains it.
    /// </summary>
    public class TradingServerTests
    {
        const int Port = 47820;
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        class Terminal : IDisposable
        {
            public readonly SecureClientSocket Socket;
            public readonly S21DSet DSet = new S21DSet();
            public readonly RTCommunication RT = new RTCommunication();
            public readonly IqpCommunication Iqp = new IqpCommunication();
            public readonly MICommunication MI = new MICommunication();

            public Terminal(long id)
            {
                DSet.InitHelper();
                Socket = new SecureClientSocket(id, IPAddress.Loopback, Port, false, false);
                DSet.ClientSocket = Socket;
                RT.Initialize(Socket);
                RT.DataQueue = DSet;
                Iqp.Initialize(Socket);
                Iqp.DataQueue = DSet;
                MI.Initialize(Socket);
                MI.DataQueue = DSet;
                Socket.AddSocket();
                Socket.Connect("127.0.0.1", Port);
                Assert.True(Pump(() => Socket.Connected), "not connected");
            }

            /// <summary>
            /// Drains the queues as the program's loop does until the condition holds (10 s at most).
            /// </summary>
            public bool Pump(Func<bool> done)
            {
                var watch = Stopwatch.StartNew();
                while (watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    DSet.ProcessCommandRT();
                    DSet.ProcessCommandMI();
                    DSet.ProcessQueueQuote();
                    DSet.ProcessQueueTrade();
                    if (done())
                        return true;
                    Thread.Sleep(10);
                }
                return false;
            }

            public void LogOn(string user, string password)
            {
                RTLogOnData logOn = new RTLogOnData { UserId = user, Password = password, AppCode = "S-TradeOT01", TerminalId = "127.0.0.1|test^", TradingChannel = "1", Version = "1.0" };
                Socket.SendDataRT(RT.RTFraming.CreateFrame(logOn, 0));
                DSet.LoginData.UserId = user;
            }

            /// <summary>
            /// A new order as FormMain.SendOrder builds and records it.
            /// </summary>
            public void SendOrder(string clientId, string buySell, string stock, double price, double lot)
            {
                RTOrderSaveDataRequest order = new RTOrderSaveDataRequest
                {
                    OrderId = "0", ClientOrderId = (DSet.ClientOrderId++).ToString(CultureInfo.InvariantCulture), MarketOrderId = "0", MarketId = "BEJ", BoardId = "RG",
                    BuySell = buySell, OrderType = "LO", OrderExpire = "0", StockId = stock, LotInShare = DSet.GetLotSize(stock).ToString(), ClientId = clientId,
                    OrderPrice = price.ToString("N0"), OrderLot = lot.ToString("N0"), OrderStatus = "o", SaveStatus = "O", UserId = DSet.LoginData.UserId, DoneVolume = "0",
                };
                Socket.SendDataRT(RT.RTFraming.CreateFrame(order, 0));
                DSet.AddDataOrder(order);
            }

            public void Dispose()
            {
                Socket.Dispose();
            }
        }

        [Fact]
        public void LogOnStockDownloadOrdersMatchAndQuotes()
        {
            Assert.True(Directory.Exists(Data), "the server's data folder is not beside the tests");
            using (var server = new TradingServer.Server(Data, Port, 0))
            using (var buyer = new Terminal(71))
            using (var seller = new Terminal(72))
            {
                // Log-on: a wrong password is denied with a reason, the right one accepted with rights.
                string denied = null;
                bool accepted = false, rights = false;
                buyer.DSet.OnLoginDenied += (s, e) => denied = e.Data.Reason;
                buyer.DSet.OnLoginData += (s, e) => accepted = true;
                buyer.DSet.OnRTInitUserData += (s, e) => rights = true;
                buyer.LogOn("BUDI", "wrong");
                Assert.True(buyer.Pump(() => denied != null), "no denial");
                Assert.False(accepted);
                buyer.LogOn("BUDI", "budi123");
                Assert.True(buyer.Pump(() => accepted && rights), "no log-on");
                Assert.Equal("1", buyer.DSet.RTUser.FindByUserID("BUDI").OrderEntryBuy);

                // The stock list in blocks as AllStockLoader asks for them: from the progress reached.
                bool complete = false;
                buyer.DSet.OnAllStockBlock += (s, e) => buyer.RT.RequestAllStock(0, buyer.DSet.ProgressSendStock, "100");
                buyer.DSet.OnStockLoadComplete += (s, e) => complete = true;
                buyer.RT.RequestAllStock(0, 0, "100");
                Assert.True(buyer.Pump(() => complete), "stock download did not complete");
                Assert.Equal(25, buyer.DSet.Stock.Count);
                Assert.Equal(100, buyer.DSet.GetLotSize("BBCA"));

                seller.LogOn("RINA", "rina123");
                seller.RT.RequestAllStock(0, 0, "100");
                Assert.True(seller.Pump(() => seller.DSet.Stock.Count == 25), "seller has no stocks");

                // Quotes: an interest brings the stock's quote at once.
                buyer.Iqp.InterestingOnQuote("BBCA");
                Assert.True(buyer.Pump(() => buyer.DSet.Quote.FindByCode("BBCA") != null), "no quote");
                Assert.Equal(9200f, buyer.DSet.Quote.FindByCode("BBCA").ClosePrice);
                buyer.Iqp.InterestingOnLiveTrade();

                // A buy, then a crossing sell of another user's client: both matched, a trade runs.
                var changes = new List<string>();
                buyer.DSet.OnRTOrderChangedData += (s, e) => changes.Add("buyer " + e.OrderStatus);
                seller.DSet.OnRTOrderChangedData += (s, e) => changes.Add("seller " + e.OrderStatus);
                var trades = new List<S21DSet.LiveTradeEventArgs>();
                buyer.DSet.OnOneDataLiveTrade += (s, e) => trades.Add(e);
                string doneFor = null;
                seller.DSet.OnMITradeListDone += (s, e) => doneFor = e.ClientID;
                Thread.Sleep(300);
                seller.Socket.SendDataMI(new TALRANIA.ProtocolFraming.MIFrame.MIFraming().CreateFrame(new TALRANIA.ProtocolFraming.MIFrame.MIDataLogOn { UserId = "RINA", TerminalId = "t" }, 0));

                buyer.SendOrder("C001", "B", "BBCA", 9250, 10);
                Assert.True(buyer.Pump(() => changes.Contains("buyer O")), "buy not opened");
                seller.SendOrder("C003", "S", "BBCA", 9225, 10);
                Assert.True(seller.Pump(() => changes.Contains("seller M") && doneFor == "C003"), "sell not matched");
                Assert.True(buyer.Pump(() => changes.Contains("buyer M") && trades.Count > 0), "buy not matched or no running trade");

                S21DSet.OrderRow bought = (S21DSet.OrderRow)buyer.DSet.Order.Select("ClientID = 'C001'")[0];
                Assert.Equal("M", bought.OrderStatus);
                Assert.Equal(1000.0, bought.DoneVolume);
                Assert.Equal("M", ((S21DSet.OrderRow)seller.DSet.Order.Select("ClientID = 'C003'")[0]).OrderStatus);
                Assert.Equal("9250", trades[0].FrameData[0].TradeData.Price);
                Assert.Equal("1000", trades[0].FrameData[0].TradeData.Volume);
                Assert.True(buyer.Pump(() => buyer.DSet.Quote.FindByCode("BBCA").LastTradedPrice == 9250), "quote not updated by the trade");

                // Rejections carry the reason: a sell over the stock balance.
                string note = null;
                seller.DSet.OnRTOrderChangedData += (s, e) => { if (e.OrderStatus == "R") note = e.Note; };
                seller.SendOrder("C003", "S", "BBCA", 9250, 1000);
                Assert.True(seller.Pump(() => note != null), "no rejection");
                Assert.Contains("balance", note);

                // A withdraw of an open order.
                seller.SendOrder("C003", "S", "UNVR", 3100, 5);
                S21DSet.OrderRow open = (S21DSet.OrderRow)seller.DSet.Order.Select("StockID = 'UNVR'")[0];
                Assert.True(seller.Pump(() => open.OrderStatus == "O"), "sell not opened");
                var withdraw = new RTOrderSaveDataRequest { OrderId = open.OrderID, ClientOrderId = (seller.DSet.ClientOrderId++).ToString(), SaveStatus = "W", ClientId = "C003", StockId = "UNVR" };
                seller.Socket.SendDataRT(seller.RT.RTFraming.CreateFrame(withdraw, 0));
                Assert.True(seller.Pump(() => open.OrderStatus == "W"), "not withdrawn");
            }
        }
    }
}
