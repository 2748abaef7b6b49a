/*
 * Tests the IQP market data path end to end. The first test opens a loopback secure socket pair.
 * It sends a subscription frame from the client and checks how the server parses it, checks that
 * quote interests are counted and resent, and checks that a quote sent by the server reaches the
 * client's data queue. The other two tests run frames through Wire, push them into an S21DSet and
 * drain its queues with the matching ProcessQueue or ProcessCommand method. They then check the
 * resulting table rows and raised events. Wire and Next are shared by the tests, and Wait bounds
 * every blocking take.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Text;
using TALRANIA.Net.Common;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    public class MarketDataTests
    {
        /// <summary>
        /// Upper bound for each blocking wait on a frame or client, so a lost message fails the
        /// test instead of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Stands in for the client's data queue; PushCommand adds to a blocking collection so the
        /// test thread can wait for a frame pushed from the socket's side.
        /// </summary>
        class Queue : IS21NetQueueData
        {
            public readonly BlockingCollection<IFramingData> Frames = new BlockingCollection<IFramingData>();
            public void PushCommand(IFramingData data) { Frames.Add(data); }
        }

        // A frame as it arrives: its text, UTF-8 on the wire, parsed back by a fresh framing.
        static IqpData Wire(IqpData frame)
        {
            // A new framing per call, so no partial parser state carries over between frames.
            var framing = new IqpProtocolFraming();
            IqpData parsed = null;
            // IqpFrameFactory.Create turns the generic parsed data into its typed frame; if no
            // frame completes, parsed stays null and null is returned.
            framing.OnNewFrame += (s, e) => parsed = IqpFrameFactory.Create((IqpData)e.Data);
            // The "noise" prefix makes the parser skip text before a frame start, and the UTF-8
            // round trip checks that non-ASCII text survives encoding; characters are fed one at a
            // time as a stream reader would.
            foreach (char c in Encoding.UTF8.GetString(Encoding.UTF8.GetBytes("noise" + framing.CreateFrame(frame))))
                framing.ProcessStream(c);
            return parsed;
        }

        static T Next<T>(BlockingCollection<IqpData> from) where T : IqpData
        {
            // TryTake waits up to Wait; on timeout the assert fails with the given message.
            Assert.True(from.TryTake(out IqpData frame, Wait), "no frame arrived in time");
            // IsType requires the exact type T, not a subtype, and returns the frame cast to T.
            return Assert.IsType<T>(frame);
        }

        [Fact]
        public void SubscriptionsAndInterestsReachTheServerAndItsQuoteReachesTheDataQueue()
        {
            // A fixed port; the other tests here use different ports.
            const int port = 47391;
            var server = new SecureServer(port);
            var newClient = new BlockingCollection<SecureServerSocket>();
            // Each accepted connection is handed over through a blocking collection so the test
            // thread can wait for it.
            server.OnNewClient += (s, e) => newClient.Add((SecureServerSocket)e.Client);
            var client = new SecureClientSocket(51, IPAddress.Loopback, port, false, false);
            var iqp = new IqpCommunication();
            try
            {
                var queue = new Queue();
                // The data queue is set before connecting so a quote arriving later already has a
                // queue to land in.
                iqp.Initialize(client);
                iqp.DataQueue = queue;
                client.AddSocket();
                client.Connect("127.0.0.1", port);
                // remote is the server's end of this connection, used below to read what the
                // client sent and to send the quote back.
                Assert.True(newClient.TryTake(out SecureServerSocket remote, Wait), "server saw no client");

                var serverFraming = new IqpProtocolFraming();
                var atServer = new BlockingCollection<IqpData>();
                serverFraming.OnNewFrame += (s, e) => atServer.Add(IqpFrameFactory.Create((IqpData)e.Data));
                // Received bytes are decoded as UTF-8 and fed character by character into the
                // server's own framing, whose frames collect in atServer.
                remote.OnReceiveDataIqp += (s, e) => { foreach (char c in Encoding.UTF8.GetString(new List<byte>(e.ReceivedData).ToArray())) serverFraming.ProcessStream(c); };

                // As the windows subscribe: frame text from IQPlusFraming, UTF-8, on the IQP channel.
                var sub = new SubscribtionFrameData();
                sub.Clear();
                sub.SubscribeStock("BBCA");
                sub.SubscribeStock("TLKM");
                sub.SubscribeField(EnumQuoteFieldIdCode.HIGH);
                sub.SubscribeField(EnumQuoteFieldIdCode.LastDone);
                client.SendDataIqp(Encoding.UTF8.GetBytes(iqp.IQPlusFraming.CreateFrame(sub)));
                var got = Next<SubscribtionFrameData>(atServer);
                Assert.Equal(new[] { "BBCA", "TLKM" }, got.StockCodes);
                // The server sees the requested fields under other ids: HIGH comes back as
                // HighTradePrice and LastDone as LastPrice.
                Assert.Equal(new[] { EnumQuoteFieldIdCode.HighTradePrice, EnumQuoteFieldIdCode.LastPrice }, got.FieldIds);

                // Quote interests are counted: only the first on and the last off reach the server.
                iqp.InterestingOnQuote("BBCA");
                // A second interest in the same code only raises the count, so just one "on" frame
                // is expected.
                iqp.InterestingOnQuote("BBCA");
                var on = Next<InterestFrameData>(atServer);
                Assert.True(on.Kind == EnumInterestKind.Quote && on.Key == "BBCA" && on.On);
                // This first removal leaves a count of one and sends nothing; the Top20 request
                // sent next is therefore the very next frame, which proves no interest frame came
                // in between.
                iqp.DeinterestingOnQuote("BBCA");
                iqp.RequestTop20Data(EnumTop20Type.VOLRG);
                // The request's VOLRG arrives at the server as T1_VOLUME_RG.
                Assert.Equal(EnumTop20Type.T1_VOLUME_RG, Next<RequestTop20FrameData>(atServer).Top20Type);
                // The second removal brings the count to zero, and only then is an "off" frame
                // sent.
                iqp.DeinterestingOnQuote("BBCA");
                Assert.False(Next<InterestFrameData>(atServer).On);

                // After a reconnect every interest still held is sent again.
                iqp.InterestingOnQuote("TLKM");
                iqp.InterestingOnLiveTrade();
                // Drains the two "on" frames from the new interests so the frames that follow are
                // only the resent ones.
                Next<InterestFrameData>(atServer);
                Next<InterestFrameData>(atServer);
                iqp.ResendAllInterestingInfo();
                // The resend order is not fixed, so both frames are taken and matched by content.
                var resent = new[] { Next<InterestFrameData>(atServer), Next<InterestFrameData>(atServer) };
                Assert.Contains(resent, f => f.Kind == EnumInterestKind.Quote && f.Key == "TLKM" && f.On);
                Assert.Contains(resent, f => f.Kind == EnumInterestKind.LiveTrade && f.On);

                var quote = new QuoteFrameData { StockCode = "BBCA" };
                // A non-ASCII name checks that UTF-8 survives the server to client path.
                quote.SetValue(EnumQuoteFieldIdCode.StockName, "Bank Céntral");
                quote.SetValue(EnumQuoteFieldIdCode.LastPrice, "9150");
                remote.SendDataIqp(Encoding.UTF8.GetBytes(serverFraming.CreateFrame(quote)));
                Assert.True(queue.Frames.TryTake(out IFramingData pushed, Wait), "quote not pushed");
                var back = Assert.IsType<QuoteFrameData>(pushed);
                Assert.Equal("BBCA", back.StockCode);
                // The name set as StockName is read back under Quote_StockName.
                Assert.Equal("Bank Céntral", back.GetValue(EnumQuoteFieldIdCode.Quote_StockName));
                Assert.Equal("9150", back.GetValue(EnumQuoteFieldIdCode.LastPrice));
            }
            finally
            {
                // Cleanup runs even when an assert fails, so the port is released for later runs.
                iqp.Dispose();
                client.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void QuotesFillTheQuoteTableAndRaiseTheirEvents()
        {
            var ds = new S21DSet();
            // The stock row supplies the name and the lot size that the quote processing uses,
            // such as BidLot 25 from BBVol 2500 with Lot 100.
            var stock = ds.Stock.NewStockRow();
            stock.StockID = "BBCA";
            stock.StockName = "Bank BBCA";
            stock.Lot = "100";
            ds.Stock.AddStockRow(stock);
            // A held position for BBCA, whose MarketPrice should follow the quote's last price.
            var held = ds.Client_Stock.NewClient_StockRow();
            held.ClientID = "C1";
            held.StockID = "BBCA";
            ds.Client_Stock.AddClient_StockRow(held);
            List<string> changed = null;
            QuoteCompositeDataEventArgs composite = null;
            int clientStock = 0;
            ds.OnQuoteDataChanged += (s, e) => changed = e.CodeList;
            ds.OnQuoteCompositeData += (s, e) => composite = e;
            ds.OnClientStockFromQuote += (s, e) => clientStock++;

            var quote = new QuoteFrameData { StockCode = "BBCA" };
            quote.SetValue(EnumQuoteFieldIdCode.PreviousClosePrice, "9000");
            quote.SetValue(EnumQuoteFieldIdCode.LastPrice, "9150");
            quote.SetValue(EnumQuoteFieldIdCode.Change, "150");
            quote.SetValue(EnumQuoteFieldIdCode.BBVol, "2500");
            quote.SetValue(EnumQuoteFieldIdCode.IndicativePrice, "9100-30000");
            ds.PushCommand(Wire(quote));
            var index = new QuoteFrameData { StockCode = "COMPOSITE" };
            index.SetValue(EnumQuoteFieldIdCode.ClosePrice, "7000.5");
            index.SetValue(EnumQuoteFieldIdCode.LastPrice, "7123.45");
            index.SetValue(EnumQuoteFieldIdCode.ForeignBuy, "5000");
            index.SetValue(EnumQuoteFieldIdCode.ForeignSell, "2000");
            ds.PushCommand(Wire(index));
            // Both queued quotes are processed in one pass, and one OnQuoteDataChanged carries
            // both codes.
            ds.ProcessQueueQuote();

            var row = ds.Quote.FindByCode("BBCA");
            Assert.Equal("Bank BBCA", row.Name);
            // ClosePrice comes from PreviousClosePrice, and the percentage change is 150 / 9000 *
            // 100, about 1.6667.
            Assert.Equal(9000f, row.ClosePrice);
            Assert.Equal(9150, row.LastTradedPrice);
            Assert.Equal(150.0 / 9000 * 100, row.PercentageChange, 6);
            Assert.Equal(25, row.BidLot);
            Assert.Equal("9100-30000", row.TOPTOV);
            // ArrivalSequence counts quotes for the row: 1 after the first, 2 after the second.
            Assert.Equal(1, row.ArrivalSequence);
            Assert.Equal(new[] { "BBCA", "COMPOSITE" }, changed);
            Assert.Equal("7123.45", composite.Last);
            Assert.Equal("7000.5", composite.Close);
            // The foreign net value is buy minus sell: 5000 - 2000 = 3000.
            Assert.Equal("3000", composite.ForeignNetVal);
            Assert.Equal("9150", held.MarketPrice);
            Assert.Equal(1, clientStock);

            // A later quote updates the same row; an unchanged market price raises nothing more.
            ds.PushCommand(Wire(quote));
            ds.ProcessQueueQuote();
            Assert.Equal(2, ds.Quote.FindByCode("BBCA").ArrivalSequence);
            // The second quote has the same last price, 9150, so OnClientStockFromQuote is not
            // raised again.
            Assert.Equal(1, clientStock);
        }

        [Fact]
        public void OrderBooksTop20ListsRunningTradesAndOrdersReachTheirTablesAndEvents()
        {
            var ds = new S21DSet();
            var book = new BestQuoteOrderBookFrameData { StockCode = "BBCA" };
            book.AddLevel(new BestQuoteLevel { BuySell = "B", Price = "9100", Lot = "12", Volume = "1200", Number = "3" });
            book.AddLevel(new BestQuoteLevel { BuySell = "S", Price = "9150", Lot = "4", Volume = "400", Number = "1" });
            ds.PushCommand(Wire(book));
            ds.ProcessQueueBestQuoteOrderBook();
            // Rows are sorted by Price, so the buy level at 9100 comes first.
            var rows = ds.OrderBook.Select("StockCode = 'BBCA'", "Price");
            Assert.Equal(2, rows.Length);
            Assert.Equal(new object[] { "B", "9100", "12", "1200", "3" }, new[] { rows[0]["BuySell"], rows[0]["Price"], rows[0]["Lot"], rows[0]["Volume"], rows[0]["Number"] });
            // Kept to check that a later book for the same stock gets a different sequence.
            int firstSequence = (int)rows[0]["ArrivalSequence"];
            // A new book replaces the stock's levels under a new sequence.
            var next = new BestQuoteOrderBookFrameData { StockCode = "BBCA" };
            next.AddLevel(new BestQuoteLevel { BuySell = "B", Price = "9125", Lot = "1", Volume = "100", Number = "1" });
            ds.PushCommand(Wire(next));
            ds.ProcessQueueBestQuoteOrderBook();
            rows = ds.OrderBook.Select("StockCode = 'BBCA'");
            // The second book replaces rather than adds to the stock's levels: one row remains,
            // not three.
            Assert.Single(rows);
            Assert.NotEqual(firstSequence, (int)rows[0]["ArrivalSequence"]);

            Top20EventArgs top20 = null;
            ds.OnTop20DataChanged += (s, e) => top20 = e;
            var list = new Top20FrameData { Top20Type = EnumTop20Type.GAINRG };
            list.AddCode("TLKM");
            list.AddCode("BBCA");
            ds.PushCommand(Wire(list));
            // The same list is pushed twice, yet the table holds two rows, not four, so a repeated
            // list replaces the earlier one.
            ds.PushCommand(Wire(list));
            ds.ProcessQueueTop20();
            Assert.Equal(2, ds.Top20.Count);
            // The list order is kept, and ranks count from 1: BBCA, second in the list, has rank
            // 2.
            Assert.Equal(new[] { "TLKM", "BBCA" }, Array.ConvertAll(top20.Top20DataRows, r => r.StockCode));
            Assert.Equal(2, top20.Top20DataRows[1].Rank);
            // The GAINRG list type is stored on the rows as "D".
            Assert.Equal("D", top20.Top20DataRows[0].Top20Type);

            S21DSet.LiveTradeEventArgs trades = null;
            ds.OnOneDataLiveTrade += (s, e) => trades = e;
            var trade = new LiveTradeFrameData();
            trade.AddTrade(new LiveTradeRecord { Code = "BBCA", TradeData = new ProtocolFraming.IqpFraming.LiveTradeData { Price = "9150", Volume = "500", Buyer = "AB", BuyerType = "D", Seller = "CD", SellerType = "F", Time = "093015", TradeNumber = "17" } });
            ds.PushCommand(Wire(trade));
            ds.ProcessQueueTrade();
            Assert.Equal(1, trades.FrameCount);
            Assert.Equal("BBCA", trades.FrameData[0].Code);
            // Checks that fields survive the wire trip unchanged, SellerType "F" among them.
            Assert.Equal(new[] { "9150", "500", "AB", "F", "093015", "17" }, new[] { trades.FrameData[0].TradeData.Price, trades.FrameData[0].TradeData.Volume, trades.FrameData[0].TradeData.Buyer, trades.FrameData[0].TradeData.SellerType, trades.FrameData[0].TradeData.Time, trades.FrameData[0].TradeData.TradeNumber });

            S21DSet.LiveOrderEventArgs orders = null;
            ds.OnOneDataLiveOrder += (s, e) => orders = e;
            var order = new LiveOrderFrameData();
            order.AddOrder(new LiveOrderRecord { Code = "TLKM", OrderData = new ProtocolFraming.IqpFraming.LiveOrderData { Price = "3500", Volume = "1000", Balance = "600", Broker = "AB", OrderCommand = "0", Time = "100000" } });
            ds.PushCommand(Wire(order));
            ds.ProcessQueueOrder();
            Assert.Equal("TLKM", orders.FrameOrderData[0].Code);
            Assert.Equal("600", orders.FrameOrderData[0].OrderData.Balance);

            string doneFor = null;
            ds.OnMITradeListDone += (s, e) => doneFor = e.ClientID;
            ds.PushCommand(new MIDataTradeListDone { ClientId = "C1" });
            // A check-connect message is queued too; the trade-list-done event must still be
            // raised for C1.
            ds.PushCommand(new MIDataCheckConnect());
            ds.ProcessCommandMI();
            Assert.Equal("C1", doneFor);
        }
    }
}
