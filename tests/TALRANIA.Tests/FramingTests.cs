/*
 * Round-trips log-on frames through both framings. A frame is built with CreateFrame and fed back
 * one byte at a time to the framing's state machine. The frames raised by OnNewFrame are then
 * rebuilt into the typed log-on record, and its fields are compared.
 */
using System.Collections.Generic;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
using Xunit;

namespace TALRANIA.Tests
{
    public class FramingTests
    {
        /// <summary>
        /// Subscribes before initialising and resetting the state machine, so every completed frame
        /// is caught. A frame of another type is added as null.
        /// </summary>
        static List<T> Parse<T>(IFraming framing, byte[] bytes) where T : class, IFramingData
        {
            var frames = new List<T>();
            framing.OnNewFrame += (s, e) => frames.Add(e.Data as T);
            framing.InitStateMachine();
            framing.ResetStateMachine();
            // Each byte is widened to a char on its own, so only single-byte text passes through
            // unchanged.
            foreach (byte b in bytes) framing.ProcessStream((char)b);
            return frames;
        }

        [Fact]
        public void RTFrameBuiltIsParsedBackIntoTheSameFields()
        {
            var logOn = new RTLogOnData { UserId = "BUDI", Password = "secret", TerminalId = "127.0.0.1|box^", TradingChannel = "1", Version = "1.0", AppCode = "S-TradeOT01" };
            var framing = new RemoteTradingFraming();
            // Noise before the marker and a frame cut by ETX in its header are skipped.
            byte[] frame = framing.CreateFrame(logOn, 0);
            var stream = new List<byte>(System.Text.Encoding.ASCII.GetBytes("xxS2S21\u00020\u0003"));
            stream.AddRange(frame);
            var frames = Parse<RTData>(framing, stream.ToArray());

            // A single frame proves that the noise and the cut frame ahead of it produced nothing.
            Assert.Single(frames);
            // PacketType carries the enum value as decimal text.
            Assert.Equal(((int)EnumRemoteTradingFrame.LogOn).ToString(), frames[0].PacketType);
            var back = new RTLogOnData(frames[0]);
            Assert.Equal("BUDI", back.UserId);
            Assert.Equal("secret", back.Password);
            Assert.Equal("127.0.0.1|box^", back.TerminalId);
            Assert.Equal("S-TradeOT01", back.AppCode);
        }

        [Fact]
        public void MIFrameBuiltIsParsedBackIntoTheSameFields()
        {
            var logOn = new MIDataLogOn { UserId = "BUDI", TerminalId = "T1" };
            var framing = new MIFraming();
            var frames = Parse<MIData>(framing, framing.CreateFrame(logOn, 0));

            Assert.Single(frames);
            var back = new MIDataLogOn(frames[0]);
            // An MI log-on frame comes back with packet type "20".
            Assert.Equal("20", back.PacketType);
            Assert.Equal("BUDI", back.UserId);
            Assert.Equal("T1", back.TerminalId);
        }
    }
}
