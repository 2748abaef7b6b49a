namespace TALRANIA.SecureMultiSocket
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Provides data for the binary frame "Appdata" events, which occur when a frame is 
    /// received, indicating that data is available to be read.
    /// </summary>
    internal class AppDataEventArgs : EventArgs
    {
        byte[] _header;
        byte[] _data;

        /// <summary>
        /// Copies each frame's byte stream at construction. The byte[] overload keeps references to
        /// the caller's arrays.
        /// </summary>
        public AppDataEventArgs(BinaryFrame header, BinaryFrame data)
        {
            _data = data.GetByteStream();
            _header = header.GetByteStream();
        }
        public AppDataEventArgs(byte[] header, byte[] data)
        {
            _data = data;
            _header = header;
        }

        /// <summary>
        /// Gets the header of the binary frame.
        /// </summary>
        /// <value>A byte collection containing the header of the frame.</value>
        public Collection<byte> Header
        {
            // Each get returns a new wrapper over the same array. Since arrays are fixed size, Add
            // or Remove throws NotSupportedException, while setting an element writes through to
            // the stored bytes.
            get { return new Collection<byte>(_header); }
        }

        /// <summary>
        /// Gets the data of the binary frame.
        /// </summary>
        /// <value>A byte collection containing the binary data contained in the frame.</value>
        public Collection<byte> Data
        {
            get { return new Collection<byte>(_data); }
        }
    }
    /// <summary>
    /// Provides data for binary acknowledge frame events.
    /// </summary>
    internal class AckDataEventArgs : EventArgs
    {
        byte[] _ackdata;

        public AckDataEventArgs(BinaryFrame ack)
        {
            _ackdata = ack.GetByteStream();
        }

        /// <summary>
        /// Gets the content of the acknowledge frame.
        /// </summary>
        /// <value>A byte collection containing the content of the frame.</value>
        public Collection<byte> AckData
        {
            get { return new Collection<byte>(_ackdata); }
        }
    }
    /// <summary>
    /// Provides data for binary negative acknowledge frame events.
    /// </summary>
    internal class NakDataEventArgs : EventArgs
    {
        byte[] _nakdata;

        public NakDataEventArgs(BinaryFrame nak)
        {
            _nakdata = nak.GetByteStream();
        }

        /// <summary>
        /// Gets the content of the negative acknowledge frame.
        /// </summary>
        /// <value>A byte collection containing the content of the frame.</value>
        public Collection<byte> NakData
        {
            get { return new Collection<byte>(_nakdata); }
        }
    }
    /// <summary>
    /// Provides data for binary identification frame events.
    /// </summary>
    internal class IdnDataEventArgs : EventArgs
    {
        long _idndata = 0;
        byte[] key;
        byte[] channelStat;
        byte[] authentication;

        public IdnDataEventArgs(BinaryFrame idn)
        {
            byte[] d = idn.GetByteStream();
            // The first eight bytes form the ID, least significant first. Bytes 01 02 give 0x0201
            // = 513. A set top bit in byte 7 makes the ID negative.
            for (int i = 0; i < 8 && i < d.Length; i++)
            {
                _idndata += (long)d[i] << (8 * i);
            }
            // Fixed offsets: key is bytes 8–135 (128 bytes), channel status 136–151,
            // authentication 152–167. Each field is set only when the frame reaches its end,
            // otherwise it stays null.
            if (idn.Count>= 136 ) { key = idn.GetByteStream(8, 128); }
            if (idn.Count >= 152) { channelStat = idn.GetByteStream(136, 16); }
            if (idn.Count >= 168) { authentication = idn.GetByteStream(152, 16); }
        }

        /// <summary>
        /// Gets the ID of the binary frame.
        /// </summary>
        /// <value>The ID read from the first eight bytes of the frame.</value>
        public long IdnData
        {
            get { return _idndata; }
        }

        public byte[] KeyData
        {
            get { return key; }
        }

        public byte[] ChannelStatus
        {
            get { return channelStat; }
        }

        public byte[] Authentication
        {
            get { return authentication; }
        }

    }
    /// <summary>
    /// Provides the address and port carried by a binary frame.
    /// </summary>
    internal class EscDataEventArgs : EventArgs
    {
        System.Net.IPAddress _IpData;
        int _PortData;

        public EscDataEventArgs(BinaryFrame idn)
        {
            byte[] d = idn.GetByteStream();
            byte[] tempIP = new byte[4];
            int tempPort = 0;
            if (d.Length >= 10)
            {
                tempIP[0] = d[0];
                tempIP[1] = d[2];
                tempIP[2] = d[4];
                tempIP[3] = d[6];
                tempPort = d[8] + (d[9]<<8);
            }
            _IpData = new System.Net.IPAddress(tempIP);
            _PortData = tempPort;

        }
        /// <summary>
        /// Gets the IP address carried by the binary frame.
        /// </summary>
        public System.Net.IPAddress IPData
        {
            get { return _IpData; }
        }

        public int PortData
        {
            get { return _PortData; }
        }
    }
}
