using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.MIFrame
{
    /// <summary>
    /// MI trade list done, packet type 30 [Server -> Client]: the trades of a client are complete
    /// (sent after a client's order is matched).
    /// </summary>
    public class MIDataTradeListDone : MIData
    {
        public MIDataTradeListDone(MIData source) : base(source)
        {
            if (DataLength < 1) AddField("");
            SequenceNumber = "0";
            PacketType = Convert.ToString(30, CultureInfo.InvariantCulture);
        }

        public MIDataTradeListDone() : base(1)
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(30, CultureInfo.InvariantCulture);
        }

        public string ClientId { get { return Fields[0]; } set { Fields[0] = value; } }
    }
}
