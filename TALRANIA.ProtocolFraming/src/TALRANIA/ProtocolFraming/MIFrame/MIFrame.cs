/*
 * Reads and writes MI frames in the layout described on ProcessStream. MIFraming takes one
 * character at a time through a state machine, filling a single working MIData, and on each ETX
 * raises OnNewFrame with a copy of it. CreateFrame(frameData, dummy) writes the same layout back
 * out as UTF-8 bytes. MIData holds the sequence number, the packet type and an ordered list of
 * string fields, and its subclasses fix sequence number "0" and a packet type for the MI control
 * messages. InitStateMachine must run before ResetStateMachine, and before the first "S21" and STX
 * arrive, because both use the working MIData.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.ProtocolFraming.MIFrame
{
    public class MICommonFraming
    {
    }

    public class ExceptionDataBroken : Exception
    {
        public ExceptionDataBroken(string Message) : base (Message) { }
    }

    public class MIFraming : MICommonFraming, IFraming
    {
        /// <summary>
        /// STX separates every part of a frame, including after the last field; only ETX ends a
        /// frame.
        /// </summary>
        private const byte ConstStx = 0x02;
        private const byte ConstEtx = 0x03;
        /// <summary>
        /// Working frame, reused for every incoming frame. It is null until InitStateMachine runs.
        /// </summary>
        private MIData _data = null;

        public event EventHandler<NewFrameEventArgs> OnNewFrame;
        /// <summary>
        /// Exposes the working MIData, which holds a partial frame while parsing is in progress.
        /// The setter ignores its value.
        /// </summary>
        public IFramingData FramingData { get { return _data; } set { }}

        public void InitStateMachine()
        {
            _data = new MIData();
        }

        /// <summary>
        /// Drops any partial frame and goes back to hunting for 'S'. Calling this before
        /// InitStateMachine throws NullReferenceException because _data is still null.
        /// </summary>
        public void ResetStateMachine()
        {
            _data.Clear();
            mi_state = eMIFramingState.stIdle;
        }

        /// <summary>
        /// stS, st2 and st1 mean "S", "S2" and "S21" have been matched so far. The last three
        /// states collect the sequence number, the packet type and the fields.
        /// </summary>
        private enum eMIFramingState
        {
            stIdle, stS, st2, st1, stSequenceNumber, stPacketType, stData

        }
        
        /// <summary>
        /// Starts as stIdle, the enum's default value, so a new instance hunts for the marker even
        /// without a reset.
        /// </summary>
        private eMIFramingState mi_state;

        /// <summary>
        /// Consumes one character. An incoming frame is "S21", STX, sequence number, STX,
        /// packet type, STX, then fields each closed by STX, then ETX. Always returns true.
        /// </summary>
        public bool ProcessStream(char dataByte)
        {
            switch (mi_state)
            {
                case eMIFramingState.stIdle:
                    if (dataByte == 'S')
                    {
                        mi_state = eMIFramingState.stS;
                    }        
                    break;
                // Another 'S' keeps the match at stS, so input such as "SS21" still finds the
                // marker; any other character drops back to idle.
                case eMIFramingState.stS:           
                    if(dataByte == '2')
                    {
                        mi_state = eMIFramingState.st2;
                    }else
                        if (dataByte == 'S')
                        {
                            mi_state = eMIFramingState.stS;
                        }
                        else
                        {
                            mi_state = eMIFramingState.stIdle;
                        }
                    break;
                case eMIFramingState.st2:
                    if (dataByte == '1')
                    {
                        mi_state = eMIFramingState.st1;
                    }
                    else
                        if (dataByte == 'S')
                        {
                            mi_state = eMIFramingState.stS;
                        }
                        else
                        {
                            mi_state = eMIFramingState.stIdle;
                        }
                    break;
                case eMIFramingState.st1:
                    if (dataByte == ConstStx)
                    {
                        // The working frame is cleared only here, once the full marker and STX
                        // have been seen, so each frame's sequence number, type and fields start
                        // empty.
                        _data.Clear();
                        mi_state = eMIFramingState.stSequenceNumber;
                    }
                    else
                        if (dataByte == 'S')
                        {
                            mi_state = eMIFramingState.stS;
                        }
                        else
                        {
                            mi_state = eMIFramingState.stIdle;
                        }
                    break;
                case eMIFramingState.stSequenceNumber:
                    // Characters are appended until STX, and 'S' and ETX have no special meaning
                    // here. A damaged frame therefore keeps being read until it reaches the field
                    // stage and meets an ETX, or until ResetStateMachine is called.
                    if (dataByte != ConstStx)
                    {
                        _data.SequenceNumber += dataByte.ToString();
                    }
                    else
                    {
                        mi_state = eMIFramingState.stPacketType;
                    }
                    break;
                case eMIFramingState.stPacketType:
                    if (dataByte != ConstStx)
                    {
                        _data.PacketType += dataByte.ToString();
                    }
                    else
                    {
                        // _dataraw collects the current field. It is reset here because reaching
                        // ETX does not clear it.
                        _dataraw = "";
                        mi_state = eMIFramingState.stData;
                    }
                    break;
                case eMIFramingState.stData:
                    // A field is stored only when its closing STX arrives. For example, "a" STX
                    // "b" ETX yields one field, "a", and the text "b" between the last STX and the
                    // ETX is not kept.
                    if(dataByte == ConstStx)
                    {    
                        _data.AddField(_dataraw);                    
                        _dataraw = "";
                    }
                    else
                        if ( dataByte == ConstEtx)
                        {    
                            // Subscribers receive a copy, so clearing the working frame at the
                            // next marker does not change the delivered data. With no subscriber
                            // the frame is simply dropped.
                            if(OnNewFrame != null) OnNewFrame.Invoke(this, new NewFrameEventArgs(new MIData(_data)));
                            mi_state = eMIFramingState.stIdle;
                        }
                        else
                        {    
                            _dataraw += dataByte.ToString();
                        }
                    break;
                default:
                    mi_state = eMIFramingState.stIdle;
                    break;
            }
            return (true);
        }
        private string _dataraw;

        public string CreateFrame(IFramingData frameData)
        {
            MIData data = (MIData)frameData;
            return "";
        }

        public Collection<IFraming> ChildFramings
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the layout that ProcessStream reads; the int parameter is not used. Example:
        /// sequence "0", type "21" and fields "u" and "t" give S21 STX 0 STX 21 STX u STX t STX
        /// ETX.
        /// </summary>
        public byte[] CreateFrame(IFramingData frameData, int dummy)
        {
            MIData data = frameData as MIData;
            MemoryStream memoryStream = new MemoryStream();
            // The marker "S21" that the parser hunts for.
            memoryStream.Write(Encoding.UTF8.GetBytes("S21"), 0, 3);
            memoryStream.WriteByte(ConstStx);
            // GetByteCount gives the UTF-8 length, which is larger than the character count for
            // non-ASCII text. SequenceNumber, PacketType and every field must be non-null, or
            // GetBytes throws ArgumentNullException.
            memoryStream.Write(Encoding.UTF8.GetBytes(data.SequenceNumber), 0, Encoding.UTF8.GetByteCount(data.SequenceNumber));
            memoryStream.WriteByte(ConstStx);
            memoryStream.Write(Encoding.UTF8.GetBytes(data.PacketType), 0, Encoding.UTF8.GetByteCount(data.PacketType));
            memoryStream.WriteByte(ConstStx);
            for (int x = 0; x < data.DataLength; x++)
            {
                memoryStream.Write(Encoding.UTF8.GetBytes(data.Fields[x]), 0, Encoding.UTF8.GetByteCount(data.Fields[x]));
                memoryStream.WriteByte(ConstStx);
            }
            memoryStream.WriteByte(ConstEtx);
            // Rewinds and reads the whole stream back into an array sized to its length.
            byte[] MemoryData = new byte[memoryStream.Length];
            memoryStream.Seek(0, SeekOrigin.Begin);
            memoryStream.Read(MemoryData, 0, (int)memoryStream.Length);
            memoryStream.Close();
            return MemoryData;
        }

    }

    /// <summary>
    /// The parameterless constructor leaves SequenceNumber and PacketType null; only Clear, the
    /// copy constructor and the subclasses assign them.
    /// </summary>
    public class MIData : IFramingData
    {
        private string _SequenceNumber;
        public string SequenceNumber
        {
            get { return _SequenceNumber; }
            set { _SequenceNumber = value; }
        }

        private string _PacketType;
        public string PacketType
        {
            get { return _PacketType; }
            set { _PacketType = value; }
        }

        public Collection<string> Fields
        {
            get
            {
                // Collection<T> wraps the list instead of copying it, so setting an index through
                // Fields writes into _Fields. This is what makes the subclasses' setters work.
                return new Collection<string>(_Fields);
            }
        }

        private List<string> _Fields = new List<string>();

        public MIData()
        {

        }

        public MIData(int memberCount)
        {
            // Pre-fills memberCount empty strings so the indexed setters have slots. The sequence
            // number and type stay null.
            for (int x = 0; x < memberCount; x++) _Fields.Add("");
        }


        /// <summary>
        /// Copies the field strings into a new list, so a later Clear or AddField on source leaves
        /// this copy unchanged.
        /// </summary>
        public MIData(MIData source)
        {
            SequenceNumber = source.SequenceNumber;
            PacketType = source.PacketType;
            _Fields.Clear();
            for (int x = 0; x < source.Fields.Count; x++)
            {
                _Fields.Add(source.Fields[x]);
            }
        }

        public void AddField(string datafield)
        {
            _Fields.Add(datafield);
        }
        public int DataLength { get { return _Fields.Count; } }

        public void Clear()
        {
            SequenceNumber = "";
            PacketType = "";
            _Fields.Clear();
        }
    }

    /// <summary>
    /// Check-connect message, type 21, with UserId and TerminalId. Like every subclass here, its
    /// constructor from an MIData overwrites the sequence number and type whatever source carried.
    /// Its accessors then index source's fields, which throws ArgumentOutOfRangeException if source
    /// has too few.
    /// </summary>
    public class MIDataCheckConnect : MIData
    {
        public MIDataCheckConnect(MIData source)
            : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(21, CultureInfo.InvariantCulture);
        }

        public MIDataCheckConnect()
            : base(2)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(21, CultureInfo.InvariantCulture);
        }

        public string UserId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string TerminalId { get { return Fields[1]; } set { Fields[1] = value; } }
    }

    /// <summary>
    /// Connected notice, type 0, with one field.
    /// </summary>
    public class MIDataConnected: MIData
    {
        public MIDataConnected(MIData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0, CultureInfo.InvariantCulture);
        }

        public MIDataConnected() : base(1)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0, CultureInfo.InvariantCulture);
        }

        public string IdConnected { get { return Fields[0]; } set { Fields[0] = value; } }
    }

    /// <summary>
    /// Disconnected notice, type 1, with one field.
    /// </summary>
    public class MIDataDisconnected : MIData
    {
        public MIDataDisconnected(MIData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(1, CultureInfo.InvariantCulture);
        }

        public MIDataDisconnected() : base(1)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(1, CultureInfo.InvariantCulture);
        }

        public string IdDisconnected { get { return Fields[0]; } set { Fields[0] = value; } }
    }

    /// <summary>
    /// Type 2 with no fields. Encoded, it is only the header followed by ETX: S21 STX 0 STX 2 STX
    /// ETX.
    /// </summary>
    public class MIDataIsMIConnected : MIData
    {
        public MIDataIsMIConnected(MIData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(2, CultureInfo.InvariantCulture);
        }

        public MIDataIsMIConnected() : base(0)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(2, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// MI log-on, packet type 20: the user and terminal of the RT log-on, without a password.
    /// </summary>
    public class MIDataLogOn : MIData
    {
        public MIDataLogOn(MIData source) : base(source)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(20, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Two empty slots for UserId and TerminalId. This is the same layout as
        /// MIDataCheckConnect, but with type 20 instead of 21.
        /// </summary>
        public MIDataLogOn() : base(2)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(20, CultureInfo.InvariantCulture);
        }

        public string UserId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string TerminalId { get { return Fields[1]; } set { Fields[1] = value; } }
    }
}
