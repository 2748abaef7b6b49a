using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace TALRANIA.SecureMultiSocket
{
    /// <summary>
    /// The frame layer over SecureSocket's byte stream, used alike by client and server.
    ///
    /// Every frame on the wire (after the NORM/SSL preamble) is
    ///   STX(0x02) | kind (1 byte) | body length (int32, little-endian) | body | ETX(0x03)
    /// with kind one of
    ///   0x01 AppData : seq (u16 LE) | channel (u16 LE) | payload
    ///   0x05 IDN     : id (i64 LE) [| key (128) | channel status (16) | authentication (16)]
    ///   0x06 ACK     : the 4-byte header of the AppData frame acknowledged
    ///   0x15 NAK     : the 4-byte header of an AppData frame refused
    ///   0x1B ESC     : 5 x int16 LE {ip0, ip1, ip2, ip3, port} (redirect)
    /// The length says where the body ends, so the body needs no escaping. The reader hunts for
    /// STX, and drops a candidate whose kind is unknown or whose ETX is not where the length says.
    /// </summary>
    internal class AppSocket : SecureSocket
    {
        internal const byte STX = 0x02;
        internal const byte ETX = 0x03;
        internal const byte KindAppData = 0x01;
        internal const byte KindIdn = 0x05;
        internal const byte KindAck = 0x06;
        internal const byte KindNak = 0x15;
        internal const byte KindEsc = 0x1B;

        private const int FrameHeadLength = 6;          // STX, kind, 4 length bytes
        private const int MaxBodyLength = 16 * 1024 * 1024;

        public static bool TraceDataFinal;

        public event EventHandler<AppDataEventArgs> OnNewPacket;
        public event EventHandler<AckDataEventArgs> OnAck;
        public event EventHandler<NakDataEventArgs> OnNak;
        public event EventHandler<IdnDataEventArgs> OnIdn;
        public event EventHandler<EscDataEventArgs> OnEsc;

        /// <summary>
        /// The raw stream is taken by the frame reader, so no bytes come out here; frames come out
        /// through OnNewPacket, OnAck, OnNak, OnIdn and OnEsc.
        /// </summary>
        public new event EventHandler<ReceiveEventArgs> OnReceiveData;

        private readonly object _processLock = new object();
        private byte[] _rx = new byte[4096];
        private int _rxLen;

        private byte[] _mask;
        private bool _idnSent;
        private long _lastSentIdn;
        private bool _paired;
        private long _lastReceivedIdn;
        private bool _trace;

        // client side: connects later with Connect(host, port)
        public AppSocket(bool useSsl)
            : base(useSsl)
        {
            Hook();
        }

        // server side: a socket just accepted
        public AppSocket(TcpClient client, bool useSsl)
            : base(client, useSsl)
        {
            Hook();
        }

        private void Hook()
        {
            base.OnReceiveData += new EventHandler<ReceiveEventArgs>(app_OnReceiveData);
            base.OnConnected += new EventHandler<ConnectedEventArgs>(app_OnConnectionChange);
            base.OnDisconnected += new EventHandler<DisconnectedEventArgs>(app_OnConnectionChange);
        }

        #region Properties

        public bool IsUseSSL
        {
            get { return UseSsl; }
        }

        /// <summary>
        /// True once the peer has sent back the id this socket sent in its last IDN.
        /// </summary>
        public bool IsPaired
        {
            get { return _paired; }
        }

        public long LastReceivedIdn
        {
            get { return _lastReceivedIdn; }
        }

        public bool TraceStatus
        {
            get { return _trace; }
            set { _trace = value; }
        }

        #endregion

        #region Mask

        /// <summary>
        /// Takes the mask built by SocketScreenBuilder.Build for this connection.
        /// </summary>
        public void SetMask(object mask)
        {
            _mask = mask as byte[];
        }

        /// <summary>
        /// XORs the mask, repeated, over data from offset to its end. Without a mask the data is
        /// left as it is.
        /// </summary>
        public void PutMasker(byte[] data, int offset)
        {
            if (_mask == null || _mask.Length == 0 || data == null) return;
            for (int i = offset; i < data.Length; i++)
            {
                data[i] ^= _mask[(i - offset) % _mask.Length];
            }
        }

        #endregion

        #region Sending

        public void SendData(byte[] data, short seq, short channel)
        {
            byte[] body = new byte[4 + data.Length];
            body[0] = (byte)seq;
            body[1] = (byte)(seq >> 8);
            body[2] = (byte)channel;
            body[3] = (byte)(channel >> 8);
            Array.Copy(data, 0, body, 4, data.Length);
            SendFrame(KindAppData, body);
        }

        public void SendAck(byte[] header)
        {
            SendFrame(KindAck, header);
        }

        /// <summary>
        /// Sends the id alone, or, with an authentication block, the full 168-byte layout whose
        /// key and channel status parts are left zero.
        /// </summary>
        public void SendIdn(long id, byte[] authentication)
        {
            byte[] body = new byte[authentication == null ? 8 : 168];
            for (int i = 0; i < 8; i++)
            {
                body[i] = (byte)(id >> (8 * i));
            }
            if (authentication != null)
            {
                Array.Copy(authentication, 0, body, 152, Math.Min(16, authentication.Length));
            }
            _lastSentIdn = id;
            _idnSent = true;
            SendFrame(KindIdn, body);
        }

        public void SendRedirect(short[] data)
        {
            byte[] body = new byte[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                body[2 * i] = (byte)data[i];
                body[2 * i + 1] = (byte)(data[i] >> 8);
            }
            SendFrame(KindEsc, body);
        }

        private void SendFrame(byte kind, byte[] body)
        {
            byte[] frame = new byte[FrameHeadLength + body.Length + 1];
            frame[0] = STX;
            frame[1] = kind;
            frame[2] = (byte)body.Length;
            frame[3] = (byte)(body.Length >> 8);
            frame[4] = (byte)(body.Length >> 16);
            frame[5] = (byte)(body.Length >> 24);
            Array.Copy(body, 0, frame, FrameHeadLength, body.Length);
            frame[frame.Length - 1] = ETX;

            trace_frame("SEND", kind, frame);
            base.SendData(frame);
        }

        #endregion

        /// <summary>
        /// The client and a server's pump threads may both drive one socket while it changes
        /// hands; one Process runs at a time.
        /// </summary>
        public override void Process()
        {
            lock (_processLock)
            {
                base.Process();
            }
        }

        #region Receiving

        private void app_OnConnectionChange(object sender, EventArgs e)
        {
            _rxLen = 0;
            _paired = false;
            _idnSent = false;
        }

        private void app_OnReceiveData(object sender, ReceiveEventArgs e)
        {
            Collection<byte> data = e.ReceivedData;
            if (_rxLen + data.Count > _rx.Length)
            {
                Array.Resize(ref _rx, Math.Max(_rx.Length * 2, _rxLen + data.Count));
            }
            data.CopyTo(_rx, _rxLen);
            _rxLen += data.Count;

            int pos = 0;
            while (true)
            {
                while (pos < _rxLen && _rx[pos] != STX) pos++;
                if (_rxLen - pos < FrameHeadLength) break;

                byte kind = _rx[pos + 1];
                int len = _rx[pos + 2] | (_rx[pos + 3] << 8) | (_rx[pos + 4] << 16) | (_rx[pos + 5] << 24);
                if (!IsKind(kind) || len < 0 || len > MaxBodyLength)
                {
                    pos++;
                    continue;
                }
                if (_rxLen - pos < FrameHeadLength + len + 1) break;
                if (_rx[pos + FrameHeadLength + len] != ETX)
                {
                    pos++;
                    continue;
                }

                BinaryFrame body = new BinaryFrame(_rx, pos + FrameHeadLength, len);
                pos += FrameHeadLength + len + 1;
                Dispatch(kind, body);
            }

            _rxLen -= pos;
            Array.Copy(_rx, pos, _rx, 0, _rxLen);
        }

        private static bool IsKind(byte kind)
        {
            return kind == KindAppData || kind == KindIdn || kind == KindAck || kind == KindNak || kind == KindEsc;
        }

        private void Dispatch(byte kind, BinaryFrame body)
        {
            trace_frame("RECV", kind, body.GetByteStream());

            switch (kind)
            {
                case KindAppData:
                    if (body.Count < 4) return;
                    BinaryFrame header = new BinaryFrame(body.GetByteStream(), 0, 4);
                    BinaryFrame data = new BinaryFrame(body.GetByteStream(), 4, body.Count - 4);
                    if (OnNewPacket != null) OnNewPacket(this, new AppDataEventArgs(header, data));
                    break;

                case KindAck:
                    if (OnAck != null) OnAck(this, new AckDataEventArgs(body));
                    break;

                case KindNak:
                    if (OnNak != null) OnNak(this, new NakDataEventArgs(body));
                    break;

                case KindIdn:
                    IdnDataEventArgs idn = new IdnDataEventArgs(body);
                    _lastReceivedIdn = idn.IdnData;
                    if (_idnSent && idn.IdnData == _lastSentIdn)
                    {
                        _paired = true;
                    }
                    if (OnIdn != null) OnIdn(this, idn);
                    break;

                case KindEsc:
                    if (OnEsc != null) OnEsc(this, new EscDataEventArgs(body));
                    break;
            }
        }

        #endregion

        #region Trace

        private void trace_frame(string direction, byte kind, byte[] data)
        {
            if (_trace)
            {
                Trace.WriteLine(direction + " " + RemoteId + " kind 0x" + kind.ToString("x02", CultureInfo.InvariantCulture) + " " + data.Length + " bytes", "AppSocket");
            }
            if (!TraceDataFinal) return;

            StringBuilder sb = new StringBuilder();
            for (int x = 0; x < data.Length; x++)
            {
                if (data[x] >= 32 && data[x] < 128)
                    sb.Append((char)data[x]).Append(' ');
                else if (data[x] == 2)
                    sb.Append("|| ");
                else
                    sb.Append(data[x].ToString("x02", CultureInfo.InvariantCulture)).Append(' ');
            }
            Trace.WriteLine(direction + " " + sb.ToString(), "AppSocket");
        }

        #endregion
    }
}
