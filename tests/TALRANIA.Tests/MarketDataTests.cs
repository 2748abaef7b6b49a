using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Text;
using TALRANIA.Net.Common;
using TALRANIA.Net.Communication;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;
using TALRANIA.SecureMultiSocket;
using Xunit;

namespace TALRANIA.Tests
{
    public class MarketDataTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        class Queue : IS21NetQueueData
        {
            public readonly BlockingCollection<IFramingData> Frames = new BlockingCollection<IFramingData>();
            public void PushCommand(IFramingData data) { Frames.Add(data); }
        }

        static T Next<T>(BlockingCollection<IqpData> from) where T : IqpData
        {
            Assert.True(from.TryTake(out IqpData frame, Wait), "no frame arrived in time");
            return Assert.IsType<T>(frame);
        }

        [Fact]
        public void SubscriptionsAndInterestsReachTheServerAndItsQuoteReachesTheDataQueue()
        {
            const int port = 47391;
            var server = new SecureServer(port);
            var newClient = new BlockingCollection<SecureServerSocket>();
            server.OnNewClient += (s, e) => newClient.Add((SecureServerSocket)e.Client);
            var client = new SecureClientSocket(51, IPAddress.Loopback, port, false, false);
            var iqp = new IqpCommunication();
            try
            {
                var queue = new Queue();
                iqp.Initialize(client);
                iqp.DataQueue = queue;
                client.AddSocket();
                client.Connect("127.0.0.1", port);
                Assert.True(newClient.TryTake(out SecureServerSocket remote, Wait), "server saw no client");

                var serverFraming = new IqpProtocolFraming();
                var atServer = new BlockingCollection<IqpData>();
                serverFraming.OnNewFrame += (s, e) => atServer.Add(IqpFrameFactory.Create((IqpData)e.Data));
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
                Assert.Equal(new[] { EnumQuoteFieldIdCode.HighTradePrice, EnumQuoteFieldIdCode.LastPrice }, got.FieldIds);

                // Quote interests are counted: only the first on and the last off reach the server.
                iqp.InterestingOnQuote("BBCA");
                iqp.InterestingOnQuote("BBCA");
                var on = Next<InterestFrameData>(atServer);
                Assert.True(on.Kind == EnumInterestKind.Quote && on.Key == "BBCA" && on.On);
                iqp.DeinterestingOnQuote("BBCA");
                iqp.RequestTop20Data(EnumTop20Type.VOLRG);
                Assert.Equal(EnumTop20Type.T1_VOLUME_RG, Next<RequestTop20FrameData>(atServer).Top20Type);
                iqp.DeinterestingOnQuote("BBCA");
                Assert.False(Next<InterestFrameData>(atServer).On);

                // After a reconnect every interest still held is sent again.
                iqp.InterestingOnQuote("TLKM");
                iqp.InterestingOnLiveTrade();
                Next<InterestFrameData>(atServer);
                Next<InterestFrameData>(atServer);
                iqp.ResendAllInterestingInfo();
                var resent = new[] { Next<InterestFrameData>(atServer), Next<InterestFrameData>(atServer) };
                Assert.Contains(resent, f => f.Kind == EnumInterestKind.Quote && f.Key == "TLKM" && f.On);
                Assert.Contains(resent, f => f.Kind == EnumInterestKind.LiveTrade && f.On);

                var quote = new QuoteFrameData { StockCode = "BBCA" };
                quote.SetValue(EnumQuoteFieldIdCode.StockName, "Bank Céntral");
                quote.SetValue(EnumQuoteFieldIdCode.LastPrice, "9150");
                remote.SendDataIqp(Encoding.UTF8.GetBytes(serverFraming.CreateFrame(quote)));
                Assert.True(queue.Frames.TryTake(out IFramingData pushed, Wait), "quote not pushed");
                var back = Assert.IsType<QuoteFrameData>(pushed);
                Assert.Equal("BBCA", back.StockCode);
                Assert.Equal("Bank Céntral", back.GetValue(EnumQuoteFieldIdCode.Quote_StockName));
                Assert.Equal("9150", back.GetValue(EnumQuoteFieldIdCode.LastPrice));
            }
            finally
            {
                iqp.Dispose();
                client.Dispose();
                server.Dispose();
            }
        }
    }
}
