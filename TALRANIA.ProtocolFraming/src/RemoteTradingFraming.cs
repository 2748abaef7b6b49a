/*
 * Turns a character stream into remote-trading frames and turns RTData objects back into bytes.
 * ProcessStream is a state machine fed one character at a time. It looks for the marker S21
 * followed by STX, collects the sequence number and packet type up to each STX, then gathers
 * fields ended by STX until ETX. At ETX it raises OnNewFrame with a copy of the accumulated
 * RTData. InitStateMachine must run first, because the parsing steps and ResetStateMachine use the
 * shared _data object it creates. The byte version of CreateFrame writes the same layout back out
 * as UTF-8.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Remote Trading Framing Class.
    /// Framing Packets :
    /// 
    /// --- pseudo
    /// Packet start character       : S21
    /// Packet Sequence character    : <2>
    /// Sequence number              : {0...n}<2>
    /// Packet type                  : {0...n}<2>
    /// 
    /// --- repeated
    /// Packet field                 : <Packet description>
    /// 
    /// --- last
    /// Packet field                 : <Packet description>
    /// Packet end character         : <3>
    /// 
    /// where <2> = StartOfText / 0x02h / \u0002,
    ///       <3> = EndOfText / 0x03h / \u0003,
    ///       S21 = Packet Start Character
    /// </summary>
    public class RemoteTradingFraming : RemoteTradingCommonFraming, IFraming
    {

        #region payload_format

        //"S21" <STX> SequenceNumber <STX> PacketType <STX> [DataField <STX>] <ETX>

        #endregion

        #region variable

        private const byte ConstStx = 0x02; // 2
        private const byte ConstEtx = 0x03; // 3

        /// <summary>
        /// Working frame reused for every parse. Only a copy leaves through OnNewFrame, so this one
        /// can be cleared and refilled for the next frame.
        /// </summary>
        private RTData _data;
        /// <summary>
        /// Characters of the field currently being read. It is emptied when the data section starts
        /// and after each STX.
        /// </summary>
        private string _dataraw;

        enum eRTFramingState
        {
            stIdle, // wait until found 'S'
            stS, // wait until found '2'
            st2, // wait until found '1'
            st1, // wait until found <STX>
            stSequenceNumber, // accumulate <SequenceNumber> until found <STX>
            stPacketType, // accumulate <PacketType> until found <STX>
            stData, // accumulate <Data> until found <STX>
        }
        /// <summary>
        /// An enum field defaults to its first member, so a new parser starts in stIdle.
        /// </summary>
        private eRTFramingState rt_state;

        #endregion

        #region prop

        /// <summary>
        /// Framing Data
        /// </summary>
        public IFramingData FramingData
        {
            // Returns the working object, which ProcessStream keeps changing. Copy it if it must
            // outlive the next character.
            get
            {
                return this._data;
            }
            // Assignments are discarded, so the parser's working frame cannot be replaced from
            // outside.
            set
            {
                //nothing to do
            }
        }

        #endregion

        #region event
        public event EventHandler<NewFrameEventArgs> OnNewFrame;
        #endregion

        #region method

        /// <summary>
        /// ResetStateMachine calls Clear on _data, and ProcessStream uses it once S21 and STX are
        /// matched. Both throw NullReferenceException if this has not run.
        /// </summary>
        public void InitStateMachine()
        {
            this._data = new RTData();
        }

        public void ResetStateMachine()
        {
            // Drops any half-read frame. _dataraw is not reset here, but it is emptied again when
            // the next packet type's closing STX arrives.
            this._data.Clear();
            this.rt_state = eRTFramingState.stIdle;
        }

        /// <summary>
        /// Process input stream /input stream
        /// </summary>
        /// <param name="dataByte"></param>
        /// <returns></returns>
        public bool ProcessStream(Char dataByte)
        {

            switch (this.rt_state)
            {
                case eRTFramingState.stIdle:
                    if (dataByte == 'S') { this.rt_state = eRTFramingState.stS; }
                    break;
                case eRTFramingState.stS:
                    // An 'S' seen mid-marker restarts matching at stS, so input such as "SS21"
                    // still locks on. Any other mismatch returns to idle.
                    if (dataByte == '2') { this.rt_state = eRTFramingState.st2; }
                    else if (dataByte == 'S') { this.rt_state = eRTFramingState.stS; }
                    else { this.rt_state = eRTFramingState.stIdle; }
                    break;
                case eRTFramingState.st2:
                    if (dataByte == '1') { this.rt_state = eRTFramingState.st1; }
                    else if (dataByte == 'S') { this.rt_state = eRTFramingState.stS; }
                    else { this.rt_state = eRTFramingState.stIdle; }
                    break;
                case eRTFramingState.st1:
                    // Header marker matched. The working frame is cleared here so sequence, type
                    // and fields from a previous frame do not carry over.
                    if (dataByte == 0x02) { this._data.Clear(); this.rt_state = eRTFramingState.stSequenceNumber; }
                    else if (dataByte == 'S') { this.rt_state = eRTFramingState.stS; }
                    else { this.rt_state = eRTFramingState.stIdle; }
                    break;
                case eRTFramingState.stSequenceNumber:
                    // An ETX before the header is complete abandons the frame without an event.
                    // Any other character is appended to the sequence number text.
                    if (dataByte == 0x02) { this.rt_state = eRTFramingState.stPacketType; }
                    else if (dataByte == 0x03) { this.rt_state = eRTFramingState.stIdle; }
                    else { this._data.SequenceNumber += dataByte.ToString(); }
                    break;
                case eRTFramingState.stPacketType:
                    // The STX closing the packet type opens the data section, and _dataraw is
                    // emptied so the first field starts blank.
                    if (dataByte == 0x02) { this._dataraw = ""; this.rt_state = eRTFramingState.stData; }
                    else if (dataByte == 0x03) { this.rt_state = eRTFramingState.stIdle; }
                    else { this._data.PacketType += dataByte.ToString(); }
                    break;
                case eRTFramingState.stData:
                    // Each STX closes one field, including an empty one, so "AB<2><2>" adds "AB"
                    // and then "". Characters between the last STX and ETX are not added as a
                    // field, which matches CreateFrame writing STX after every field.
                    if (dataByte == 0x02) { this._data.AddField(this._dataraw); this._dataraw = ""; }
                    else if (dataByte == 0x03)
                    {
                        // Handlers get a new RTData copy, so they keep a stable snapshot while
                        // _data is cleared for the next frame. With no subscribers the completed
                        // frame is dropped.
                        if (this.OnNewFrame != null) { this.OnNewFrame(this, new NewFrameEventArgs(new RTData(this._data))); }
                        this.rt_state = eRTFramingState.stIdle;
                    }
                    else { this._dataraw += dataByte.ToString(); }
                    break;
                default:
                    this.rt_state = eRTFramingState.stIdle;
                    break;
            }
            // Returns true for every character, whether or not a frame completed. Completion is
            // signalled only through OnNewFrame.
            return true;
        }

        /// <summary>
        /// Create Frame
        /// </summary>
        /// <param name="frameData"></param>
        /// <returns></returns>
        public string CreateFrame(IFramingData frameData)
        {
            RTData RTObj = (RTData)frameData;
            return "";
        }

        public Collection<IFraming> ChildFramings
        {
            get { return null; }
        }

        #endregion

        #region byte_version
        /// <summary>
        /// Create Packet
        /// </summary>
        /// <param name="frameData">RemoteTradingFraming</param>
        /// <param name="dummy">unused</param>
        /// <returns>byte frame</returns>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            // The cast yields null for anything that is not an RTData, and the first property read
            // below then throws NullReferenceException.
            RTData RTObj = frameData as RTData;


            MemoryStream strm = new MemoryStream();

            // The marker "S21" that the parser hunts for.
            strm.Write(Encoding.UTF8.GetBytes("S21"), 0, 3);

            strm.WriteByte(ConstStx);

            // Writes the UTF-8 bytes with their exact byte count, so a non-ASCII character takes
            // more than one byte on the wire.
            strm.Write(Encoding.UTF8.GetBytes(RTObj.SequenceNumber), 0, Encoding.UTF8.GetByteCount(RTObj.SequenceNumber));

            strm.WriteByte(ConstStx);

            strm.Write(Encoding.UTF8.GetBytes(RTObj.PacketType), 0, Encoding.UTF8.GetByteCount(RTObj.PacketType));

            strm.WriteByte(ConstStx);

            // Every field, even an empty one, is followed by STX. Sequence "0", type "9" and
            // fields "A" and "" become S21 STX 0 STX 9 STX A STX STX ETX.
            for (int i = 0; i < RTObj.DataLength; i++)
            {
                strm.Write(Encoding.UTF8.GetBytes(RTObj.Fields[i]), 0, Encoding.UTF8.GetByteCount(RTObj.Fields[i]));
                strm.WriteByte(ConstStx);
            }
            strm.WriteByte(ConstEtx);

            // The stream is rewound and read into a buffer sized to its full length, so the
            // returned array holds exactly the frame bytes.
            byte[] buffer = new byte[strm.Length];

            strm.Seek(0, SeekOrigin.Begin);

            strm.Read(buffer, 0, (int)strm.Length);

            strm.Close();

            return buffer;

        }
        #endregion

    }
}
