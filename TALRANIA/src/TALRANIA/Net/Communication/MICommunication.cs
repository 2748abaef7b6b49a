/*
 * Carries the MI channel over the shared SecureClientSocket and only receives. Initialize hooks
 * the socket's MI receive event and builds an MIFraming state machine. Each received byte is fed
 * to the framer as one character, and each finished frame is copied into a new MIData and pushed
 * into DataQueue. Dispose drops the framer, so data that arrives afterwards is ignored.
 */
using System;

using TALRANIA.Net.Common;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Communication
{
    /// <summary>
    /// The MI channel: every MI frame received is pushed into DataQueue as an MIData. Frames are
    /// sent by the program itself (MIDataLogOn, the MI heartbeat) with SecureClientSocket.SendDataMI.
    /// </summary>
    public class MICommunication : IS21NetCommunication, IDisposable
    {
        #region Member
        private SecureClientSocket _socket = null;

        private MIFraming _mi_framing = null;
        private IS21NetQueueData _mi_dataqueue = null;
        #endregion

        #region Public Method
        public void Initialize(SecureClientSocket clientSocket)
        {
            _socket = clientSocket;

            _socket.OnReceiveDataMI += new EventHandler<ReceiveEventArgs>(_socket_OnRxDataMI);

            this._mi_framing = new MIFraming();

            this._mi_framing.OnNewFrame += new EventHandler<NewFrameEventArgs>(_mi_framing_OnNewFrame);
            this._mi_framing.InitStateMachine();
            this._mi_framing.ResetStateMachine();
        }
        #endregion

        #region IDisposable Interface
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The socket handler stays subscribed and stops at its null check.
            this._mi_framing = null;
        }
        #endregion

        #region Public Property
        public IS21NetQueueData DataQueue
        {
            get
            {
                return _mi_dataqueue;
            }
            set
            {
                _mi_dataqueue = value;
            }
        }

        public SecureClientSocket ClientSocket
        {
            get
            {
                return _socket;
            }
        }
        #endregion

        #region Helper Method
        private void _socket_OnRxDataMI(object sender, ReceiveEventArgs e)
        {
            for (int index = 0; index < e.ReceivedData.Count; index++)
            {
                if (_mi_framing == null)
                    break;
                try
                {
                    // Each byte becomes the char of the same value, with no UTF-8 decoding as on
                    // the IQP channel. A two-byte UTF-8 character therefore reaches the framer as
                    // two characters: 0xC3 0xA9 gives "Ã©".
                    this._mi_framing.ProcessStream((char)e.ReceivedData[index]);
                }
                catch
                {
                }
            }
        }

        private void _mi_framing_OnNewFrame(object sender, NewFrameEventArgs e)
        {
            // A new MIData is built from the parsed one and pushed, rather than the framer's own
            // object.
            _mi_dataqueue.PushCommand(new MIData((MIData)e.Data));
        }
        #endregion
    }
}
