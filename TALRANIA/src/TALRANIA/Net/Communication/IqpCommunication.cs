/*
 * Carries the IQP market-data channel over the shared SecureClientSocket. Initialize subscribes to
 * the socket's IQP receive event and builds an IqpProtocolFraming state machine. Received bytes
 * are then decoded as UTF-8 and fed to the framer one character at a time, and each finished frame
 * is turned into its typed form by IqpFrameFactory and pushed into DataQueue. On the sending side,
 * interest calls keep a local record (a count per quote code, a list of Top20 types and two live
 * flags) so that ResendAllInterestingInfo can replay them. The same record keeps repeated quote
 * subscriptions from reaching the server twice. Initialize must run before any send, because
 * SendFrame uses the socket and framer without checks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Communication
{
    /// <summary>
    /// The IQP (market data) channel: sends interests and requests, and pushes every frame received
    /// into DataQueue as its typed frame (QuoteFrameData, BestQuoteOrderBookFrameData, ...).
    /// Subscriptions themselves are built by the windows with IQPlusFraming and sent with
    /// SecureClientSocket.SendDataIqp.
    /// </summary>
    public class IqpCommunication : IS21NetCommunication, IDisposable
    {
        #region Member
        /// <summary>
        /// Null until Initialize; SendFrame dereferences it with no check, so a send before
        /// Initialize throws.
        /// </summary>
        private SecureClientSocket _socket = null;

        /// <summary>
        /// Dispose sets this to null, and the receive handler tests for null to stop feeding
        /// characters; SendFrame does not test it.
        /// </summary>
        private IqpProtocolFraming _iqp_framing = null;
        /// <summary>
        /// Read with no null check each time a frame completes, so it should be set before data
        /// starts to arrive.
        /// </summary>
        private IS21NetQueueData _iqp_dataqueue = null;
        // The sender encodes frame text as UTF-8; a decoder keeps a character split across two
        // receives whole.
        private Decoder _decoder = Encoding.UTF8.GetDecoder();

        // Quote interests counted per code, since several windows follow the same stock.
        private Dictionary<string, int> _quoteInterest = new Dictionary<string, int>();
        /// <summary>
        /// Holds one entry per InterestingOnTop20 call, so a type may appear several times; the
        /// server is told to drop a type only when its last entry is removed.
        /// </summary>
        private List<EnumTop20Type> _top20Interest = new List<EnumTop20Type>();
        /// <summary>
        /// These two flags are not counted: one Deinteresting call clears a flag however many
        /// Interesting calls came before. They are read and written outside _lock.
        /// </summary>
        private bool _liveTradeInterest = false;
        private bool _liveOrderInterest = false;
        /// <summary>
        /// Guards _quoteInterest and _top20Interest only. Every SendFrame call is made after the
        /// lock is released, so socket I/O never runs while it is held.
        /// </summary>
        private object _lock = new object();
        #endregion

        #region Public Method
        public void Initialize(SecureClientSocket clientSocket)
        {
            _socket = clientSocket;

            // The handler is hooked before the framer exists. Data that arrives in between reaches
            // the handler's null check, and those characters are dropped.
            _socket.OnReceiveDataIqp += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataIqp);

            this._iqp_framing = new IqpProtocolFraming();

            this._iqp_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_iqp_framing_OnNewFrame);
            this._iqp_framing.InitStateMachine();
            this._iqp_framing.ResetStateMachine();
        }
        #endregion

        #region IDisposable Interface
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the framer is dropped; the socket's event still calls the handler, which stops at
        /// its null check.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this._iqp_framing = null;
        }
        #endregion

        #region Public Property
        public IS21NetQueueData DataQueue
        {
            get
            {
                return _iqp_dataqueue;
            }
            set
            {
                _iqp_dataqueue = value;
            }
        }

        public SecureClientSocket ClientSocket
        {
            get
            {
                return _socket;
            }
        }

        public IqpProtocolFraming IQPlusFraming
        {
            get
            {
                return _iqp_framing;
            }
        }
        #endregion

        #region IQP Interest Method
        public void InterestingOnQuote(string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode))
                return;
            int count;
            lock (_lock)
            {
                // TryGetValue leaves count at 0 for an unknown code. For example, the first window
                // gives 0 and stores 1, and a subscribe is sent. A second window for the same code
                // gives 1 and stores 2, and nothing is sent.
                _quoteInterest.TryGetValue(stockCode, out count);
                _quoteInterest[stockCode] = count + 1;
            }
            // count is the value read before the increment, so only the first holder of a code
            // triggers the server subscribe.
            if (count == 0)
                SendFrame(new InterestFrameData(EnumInterestKind.Quote, stockCode, true));
        }

        public void DeinterestingOnQuote(string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode))
                return;
            int count;
            lock (_lock)
            {
                // A code that was never added returns here, so no unsubscribe is sent for it.
                if (!_quoteInterest.TryGetValue(stockCode, out count))
                    return;
                if (count > 1)
                    _quoteInterest[stockCode] = count - 1;
                else
                    _quoteInterest.Remove(stockCode);
            }
            // For example, a count of 2 drops to 1 and nothing is sent. A count of 1 removes the
            // entry and sends the unsubscribe.
            if (count <= 1)
                SendFrame(new InterestFrameData(EnumInterestKind.Quote, stockCode, false));
        }

        /// <summary>
        /// Drops every quote interest, here and on the server.
        /// </summary>
        public void ClearInterestingOnQuote()
        {
            lock (_lock)
            {
                _quoteInterest.Clear();
            }
            // The frame is sent with an empty code even when no quote interest was held.
            SendFrame(new InterestFrameData(EnumInterestKind.Quote, "", false));
        }

        public void InterestingOnLiveTrade()
        {
            _liveTradeInterest = true;
            SendFrame(new InterestFrameData(EnumInterestKind.LiveTrade, "", true));
        }

        public void DeinterestingOnLiveTrade()
        {
            _liveTradeInterest = false;
            SendFrame(new InterestFrameData(EnumInterestKind.LiveTrade, "", false));
        }

        public void InterestingOnLiveOrder()
        {
            _liveOrderInterest = true;
            SendFrame(new InterestFrameData(EnumInterestKind.LiveOrder, "", true));
        }

        public void DeinterestingOnLiveOrder()
        {
            _liveOrderInterest = false;
            SendFrame(new InterestFrameData(EnumInterestKind.LiveOrder, "", false));
        }

        /// <summary>
        /// An entry is added and a subscribe is sent on every call, even for a type already held.
        /// </summary>
        public void InterestingOnTop20(EnumTop20Type top20Type)
        {
            lock (_lock)
            {
                _top20Interest.Add(top20Type);
            }
            SendFrame(new InterestFrameData(EnumInterestKind.Top20, ((int)top20Type).ToString(CultureInfo.InvariantCulture), true));
        }

        public void DeinterestingOnTop20(EnumTop20Type top20Type)
        {
            bool last;
            lock (_lock)
            {
                // Remove takes out a single entry. For example, after two adds the list is [X, X].
                // The first call leaves [X], so last is false and nothing is sent; the second
                // leaves [], so the unsubscribe is sent. A type that was never added also gives
                // last true and is sent.
                _top20Interest.Remove(top20Type);
                last = !_top20Interest.Contains(top20Type);
            }
            if (last)
                SendFrame(new InterestFrameData(EnumInterestKind.Top20, ((int)top20Type).ToString(CultureInfo.InvariantCulture), false));
        }

        /// <summary>
        /// Sends every interest held again, e.g. after a reconnect: the server keeps none across
        /// sessions.
        /// </summary>
        public void ResendAllInterestingInfo()
        {
            // The frames are collected under the lock and sent after it is released.
            List<InterestFrameData> frames = new List<InterestFrameData>();
            lock (_lock)
            {
                foreach (string code in _quoteInterest.Keys)
                    frames.Add(new InterestFrameData(EnumInterestKind.Quote, code, true));
                // The HashSet collapses duplicate Top20 entries, so each type is subscribed once.
                foreach (EnumTop20Type top20Type in new HashSet<EnumTop20Type>(_top20Interest))
                    frames.Add(new InterestFrameData(EnumInterestKind.Top20, ((int)top20Type).ToString(CultureInfo.InvariantCulture), true));
            }
            if (_liveTradeInterest)
                frames.Add(new InterestFrameData(EnumInterestKind.LiveTrade, "", true));
            if (_liveOrderInterest)
                frames.Add(new InterestFrameData(EnumInterestKind.LiveOrder, "", true));
            foreach (InterestFrameData frame in frames)
                SendFrame(frame);
        }
        #endregion

        #region IQP Request Method
        /// <summary>
        /// A request is not recorded, so ResendAllInterestingInfo does not repeat it.
        /// </summary>
        public void RequestTop20Data(EnumTop20Type top20Type)
        {
            RequestTop20FrameData iqpData = new RequestTop20FrameData();
            iqpData.Top20Type = top20Type;
            SendFrame(iqpData);
        }
        #endregion

        #region Helper Method
        private void SendFrame(IqpData frame)
        {
            // The framer returns text, which goes out as UTF-8; this matches the UTF-8 decoder on
            // the receive side.
            _socket.SendDataIqp(Encoding.UTF8.GetBytes(this._iqp_framing.CreateFrame(frame)));
        }

        private void _socket_OnRxDataIqp(object sender, ReceiveEventArgs e)
        {
            // ReceivedData is copied into an array because the Decoder calls take a byte array.
            byte[] bytes = new byte[e.ReceivedData.Count];
            e.ReceivedData.CopyTo(bytes, 0);
            // The decoder carries an incomplete byte sequence over to the next call. For example,
            // a receive that ends with 0xC3 yields no character for that byte; when the next
            // receive starts with 0xA9, the pair is decoded as 'é'.
            char[] chars = new char[_decoder.GetCharCount(bytes, 0, bytes.Length)];
            _decoder.GetChars(bytes, 0, bytes.Length, chars, 0);
            for (int index = 0; index < chars.Length; index++)
            {
                // As on the RT channel: data after Dispose is dropped, and a failure on one
                // character does not abort the rest of the buffer.
                if (_iqp_framing == null)
                    break;
                try
                {
                    this._iqp_framing.ProcessStream(chars[index]);
                }
                catch
                {
                }
            }
        }

        private void _iqp_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            // IqpFrameFactory.Create picks the typed frame for the parsed IqpData; the cast throws
            // if the framer passes anything else.
            _iqp_dataqueue.PushCommand(IqpFrameFactory.Create((IqpData)e.Data));
        }
        #endregion
    }
}
