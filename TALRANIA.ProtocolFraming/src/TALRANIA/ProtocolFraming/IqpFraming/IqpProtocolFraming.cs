using System;
using System.Collections.ObjectModel;
using System.Text;
using TALRANIA.ProtocolFraming.IqpFraming.Transport;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    /// <summary>
    /// IQP Framing Class. The text layout of the RT framing, with its own marker:
    ///
    /// "IQP" STX PacketType STX [Field STX]... ETX
    ///
    /// where STX = 0x02 and ETX = 0x03. CreateFrame gives the text; the sender encodes it as UTF-8
    /// and the receiver decodes UTF-8 before feeding ProcessStream one character at a time.
    /// </summary>
    public class IqpProtocolFraming : FramingStuffs, IFraming
    {
        private const char ConstStx = '\u0002';
        private const char ConstEtx = '\u0003';
        private const string ConstMarker = "IQP";

        private IqpData _data;
        private StringBuilder _dataraw = new StringBuilder();

        enum eIqpFramingState
        {
            stIdle, // wait until found 'I'
            stI, // wait until found 'Q'
            stQ, // wait until found 'P'
            stP, // wait until found <STX>
            stPacketType, // accumulate <PacketType> until found <STX>
            stData, // accumulate <Data> until found <STX> or <ETX>
        }
        private eIqpFramingState iqp_state;

        public IFramingData FramingData
        {
            get { return this._data; }
            set { }
        }

        public event EventHandler<NewFrameEventArgs> OnNewFrame;

        public void InitStateMachine()
        {
            this._data = new IqpData();
        }

        public void ResetStateMachine()
        {
            this._data = new IqpData();
            this._dataraw.Length = 0;
            this.iqp_state = eIqpFramingState.stIdle;
        }

        /// <summary>
        /// Feeds one character. A frame is raised on ETX after the packet type's STX; each field is
        /// closed by STX and characters between the last STX and ETX are dropped.
        /// </summary>
        public bool ProcessStream(Char dataByte)
        {
            switch (this.iqp_state)
            {
                case eIqpFramingState.stIdle:
                    if (dataByte == 'I') { this.iqp_state = eIqpFramingState.stI; }
                    break;
                case eIqpFramingState.stI:
                    if (dataByte == 'Q') { this.iqp_state = eIqpFramingState.stQ; }
                    else if (dataByte != 'I') { this.iqp_state = eIqpFramingState.stIdle; }
                    break;
                case eIqpFramingState.stQ:
                    if (dataByte == 'P') { this.iqp_state = eIqpFramingState.stP; }
                    else { this.iqp_state = dataByte == 'I' ? eIqpFramingState.stI : eIqpFramingState.stIdle; }
                    break;
                case eIqpFramingState.stP:
                    if (dataByte == ConstStx) { this._data = new IqpData(); this.iqp_state = eIqpFramingState.stPacketType; }
                    else { this.iqp_state = dataByte == 'I' ? eIqpFramingState.stI : eIqpFramingState.stIdle; }
                    break;
                case eIqpFramingState.stPacketType:
                    if (dataByte == ConstStx) { this._dataraw.Length = 0; this.iqp_state = eIqpFramingState.stData; }
                    else if (dataByte == ConstEtx) { this.iqp_state = eIqpFramingState.stIdle; }
                    else { this._data.PacketType += dataByte.ToString(); }
                    break;
                case eIqpFramingState.stData:
                    if (dataByte == ConstStx) { this._data.AddField(this._dataraw.ToString()); this._dataraw.Length = 0; }
                    else if (dataByte == ConstEtx)
                    {
                        if (this.OnNewFrame != null) { this.OnNewFrame(this, new NewFrameEventArgs(new IqpData(this._data))); }
                        this.iqp_state = eIqpFramingState.stIdle;
                    }
                    else { this._dataraw.Append(dataByte); }
                    break;
                default:
                    this.iqp_state = eIqpFramingState.stIdle;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Frame text of an IqpData (or any of its typed frames).
        /// </summary>
        public string CreateFrame(IFramingData frameData)
        {
            IqpData iqpObj = (IqpData)frameData;
            StringBuilder sb = new StringBuilder(ConstMarker);
            sb.Append(ConstStx).Append(iqpObj.PacketType).Append(ConstStx);
            for (int i = 0; i < iqpObj.DataLength; i++)
                sb.Append(iqpObj.Fields[i]).Append(ConstStx);
            sb.Append(ConstEtx);
            return sb.ToString();
        }

        public Collection<IFraming> ChildFramings
        {
            get { return null; }
        }
    }
}
