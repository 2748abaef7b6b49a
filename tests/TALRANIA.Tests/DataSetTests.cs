/*
 * Feeds S21DSet server replies without a network. Each reply is framed by RemoteTradingFraming,
 * parsed back one byte at a time, pushed to the data set, and handled on the test thread by
 * ProcessCommandRT. The tests then check the events raised and the rows filled for four cases: the
 * stock list arriving in blocks, log-on replies and user rights, an order confirmed and then
 * changed, and client limit and balance replies.
 */
using System.Collections.Generic;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;

namespace TALRANIA.Tests
{
    public class DataSetTests
    {
        /// <summary>
        /// Replies as the server writes them, parsed by the RT framing and pushed the way
        /// RTCommunication pushes them, then drained on this thread.
        /// </summary>
        static void Receive(S21DSet ds, params RTData[] replies)
        {
            // A fresh framing object per call, so no parser state carries over from an earlier
            // Receive.
            var framing = new RemoteTradingFraming();
            framing.OnNewFrame += (s, e) => ds.PushCommand(new RTData((RTData)e.Data));
            // The state machine is set up and reset before any byte is fed, so parsing starts from
            // its initial state.
            framing.InitStateMachine();
            framing.ResetStateMachine();
            // The bytes of every reply are fed in order as chars, the way a stream would deliver
            // them; a frame is pushed only once the parser completes it.
            foreach (RTData reply in replies)
                foreach (byte b in framing.CreateFrame(reply, 0))
                    framing.ProcessStream((char)b);
            // The pushed replies are only handled here, so every event fires before Receive
            // returns and the asserts after it see the results.
            ds.ProcessCommandRT();
        }

        static RTAllStockData Stock(int number, int count)
        {
            // Row number is the stock's position and count the total the server announces; every
            // stock has lot 500 and close 1500.
            return new RTAllStockData { StockId = "S" + number, StockName = "Stock " + number, LotInShare = "500", ClosePrice = "1500", RecordRowNumber = number.ToString(), RecordCount = count.ToString() };
        }

        [Fact]
        public void StockListArrivesInBlocksOfHundredAndCompletes()
        {
            var ds = new S21DSet();
            int blocks = 0, complete = 0;
            ds.OnAllStockBlock += (s, e) => blocks++;
            ds.OnStockLoadComplete += (s, e) => complete++;

            var first = new List<RTData>();
            for (int i = 1; i <= 100; i++) first.Add(Stock(i, 130));
            // The first 100 of 130 give one block event but no completion, since progress (100) is
            // still below the total (130).
            Receive(ds, first.ToArray());
            Assert.Equal(100, ds.ProgressSendStock);
            Assert.Equal(130, ds.TotalSendStock);
            Assert.Equal(1, blocks);
            Assert.Equal(0, complete);

            var rest = new List<RTData>();
            for (int i = 101; i <= 130; i++) rest.Add(Stock(i, 130));
            // The remaining 30 bring progress to 130, equal to the total, so a second block fires
            // and completion fires once.
            Receive(ds, rest.ToArray());
            Assert.Equal(130, ds.ProgressSendStock);
            Assert.Equal(2, blocks);
            Assert.Equal(1, complete);
            Assert.Equal(130, ds.Stock.Count);
            Assert.Equal("Stock 42", ds.Stock.FindByStockID("S42").StockName);
            Assert.Equal(1500, ds.GetClosePrice("S42"));
            Assert.Single((S21DSet.StockRow[])ds.Stock.Select("StockID = 'S42'"));

            // The list is cached in Temps\Stock.XML between runs (WriteXml at log-on, ReadXml at start).
            var cache = new System.IO.MemoryStream();
            // A round trip through XML into a new data set checks that the cache keeps the count
            // and the lot size.
            ds.Stock.WriteXml(cache);
            cache.Position = 0;
            var next = new S21DSet();
            next.Stock.ReadXml(cache);
            Assert.Equal(130, next.Stock.Count);
            Assert.Equal(500, next.GetLotSize("S7"));
        }

        [Fact]
        public void LogOnRepliesRaiseLoginEventsAndUserRightsFillRTUser()
        {
            var ds = new S21DSet();
            RTLogOnEventArgs accepted = null;
            RTLogOnDeniedEventArgs denied = null;
            int rights = 0;
            ds.OnLoginData += (s, e) => accepted = e;
            ds.OnLoginDenied += (s, e) => denied = e;
            ds.OnRTInitUserData += (s, e) => rights++;

            // A denied reply raises only OnLoginDenied, and its reason is kept as sent.
            Receive(ds, new RTLogOnDeniedData { UserId = "BUDI", Reason = "Your password has expired" });
            Assert.Null(accepted);
            Assert.Equal("Your password has expired", denied.Data.Reason);

            Receive(ds, new RTLogOnAcceptedData { UserId = "BUDI", Reason = "" },
                new RTInitUserData { UserId = "BUDI", AsClient = "1", OrderEntryBuy = "1", OrderEntrySell = "0" });
            Assert.Equal("BUDI", accepted.Data.UserId);
            Assert.Equal(1, rights);
            S21DSet.RTUserRow user = ds.RTUser.FindByUserID("BUDI");
            Assert.Equal("1", user.AsClient);
            Assert.Equal("0", user.OrderEntrySell);
        }

        [Fact]
        public void OrderSentIsConfirmedThenChangedByTheServer()
        {
            var ds = new S21DSet();
            ds.InitHelper();
            // The order is stored before the server replies: ClientOrderId 7 with no OrderId, and
            // a price written with a thousands separator.
            ds.AddDataOrder(new RTOrderSaveDataRequest { ClientOrderId = "7", OrderId = "", StockId = "BBCA", ClientId = "C1", BuySell = "B", OrderPrice = "1,500", OrderLot = "10", LotInShare = "100", OrderStatus = "o", TradeLimit = "5000000" });
            string saved = null;
            OrderChangedDataEventArgs changed = null;
            ds.OnOrderSaveData += (s, e) => saved = e.ClientOrderId;
            ds.OnRTOrderChangedData += (s, e) => changed = e;

            Receive(ds, new RTOrderSaveData { OrderId = "O1", ClientOrderId = "7" });
            Assert.Equal("7", saved);
            S21DSet.OrderRow row = S21DSet.Helper.Order.GetSingleByOrderID("O1");
            // 1500 (comma dropped) × 10 lots × 100 shares per lot = 1,500,000.
            Assert.Equal(1500 * 1000, row.Amount);

            Receive(ds, new RTOrderChangedData { OrderId = "O1", MarketOrderId = "123", OrderStatus = "P", MatchQty = "400", Note = "Order O1 partially matched" });
            Assert.Equal("P", row.OrderStatus);
            Assert.Equal("123", row.MarketOrderID);
            // 400 matched shares are 4 lots of 100, which leaves 10 − 4 = 6 lots outstanding.
            Assert.Equal(400, row.DoneVolume);
            Assert.Equal(6, row.OutstandingLot);
            Assert.Equal("Order O1 partially matched", changed.Note);
            // The change reply carries no client or stock, so these come from the stored order O1.
            Assert.Equal("C1", changed.ClientID);
            Assert.Equal("BBCA", changed.StockID);
        }

        [Fact]
        public void ClientLimitRepliesCarryTheClientAndValue()
        {
            var ds = new S21DSet();
            TradeLimitDataEventArgs limit = null, sellLimit = null;
            StockBalanceDataEventArgs balance = null;
            ds.OnTradeLimitLastData += (s, e) => limit = e;
            ds.OnTradeLimitSellLastData += (s, e) => sellLimit = e;
            ds.OnStockBalanceData += (s, e) => balance = e;

            // Three different replies in one Receive, each routed to its own event.
            Receive(ds, new RTTradeLimitData { ClientId = "C1", TradeLimit = "1500000.5" },
                new RTTradeLimitSellData { ClientId = "C2", TradeLimit = "250" },
                new RTStockBalanceData { ClientId = "C1", StockId = "BBCA", StockBalance = "3000" });
            Assert.Equal("C1", limit.ClientID);
            // The limit is read as a number with its fraction kept.
            Assert.Equal(1500000.5, limit.TradeLimit);
            Assert.Equal("C2", sellLimit.ClientID);
            Assert.Equal(250, sellLimit.TradeLimit);
            Assert.Equal("BBCA", balance.StockID);
            Assert.Equal("3000", balance.Balance);
        }
    }
}
