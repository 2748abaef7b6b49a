using System;
using System.Linq;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Response row for an order split, holding nine positional fields. The request side uses the
    /// same packet type "64" with only one field.
    /// </summary>
    public class RTSuborderSplitData : RTData
    {
        /// <summary>
        /// Initializes a new instance to be used when receiving an RT packet.
        /// </summary>
        /// <param name="source">Raw framed data as received from the remote trading server.</param>
        public RTSuborderSplitData(RTData source)
            : base(source)
        {
            // This type string is shared with RTSuborderSplitDataRequest. The two are told apart
            // only by which class the caller builds, not by the type.
            PacketType = Convert.ToString(64, CultureInfo.InvariantCulture);
            // Nine fields are expected because the highest index used below is 8. Adding a
            // property past index 8 needs this count and the sending constructor raised together.
            AssertFieldCount(9);
        }


        /// <summary>
        /// Initializes a new instance to be used when sending an RT packet.
        /// </summary>
        public RTSuborderSplitData()
            : base(9, EnumRemoteTradingFrame.OrderSplit)
        {
        }

        /// <summary>
        /// Prev Order ID OrderId
        /// </summary>
        public string PrevOrderId
        {
            get
            {
                return Fields[0];
            }
            set
            {
                Fields[0] = value;
            }
        }

        /// <summary>
        /// Suborder ID
        /// </summary>
        public string SuborderId
        {
            get
            {
                return Fields[1];
            }
            set
            {
                Fields[1] = value;
            }
        }

        /// <summary>
        /// Barga order
        /// </summary>
        public string OrderPrice
        {
            get
            {
                return Fields[2];
            }
            set
            {
                Fields[2] = value;
            }
        }

        /// <summary>
        /// Order Lot
        /// </summary>
        public string OrderLot
        {
            get
            {
                return Fields[3];
            }
            set
            {
                Fields[3] = value;
            }
        }

        /// <summary>
        /// Order Jumlah lot
        /// </summary>
        public string OrderVolume
        {
            get
            {
                return Fields[4];
            }
            set
            {
                Fields[4] = value;
            }
        }

        /// <summary>
        /// Client ID
        /// </summary>
        public string ClientId
        {
            get
            {
                return Fields[5];
            }
            set
            {
                Fields[5] = value;
            }
        }

        /// <summary>
        /// nilai order
        /// </summary>
        public string OrderAmount
        {
            get
            {
                return Fields[6];
            }
            set
            {
                Fields[6] = value;
            }
        }

        /// <summary>
        /// status order
        /// </summary>
        public string OrderStatus
        {
            get
            {
                return Fields[7];
            }
            set
            {
                Fields[7] = value;
            }
        }


        /// <summary>
        /// Last positional field, index 8. It must stay at the end so that the count of nine holds.
        /// </summary>
        public string InvestorType
        {
            get
            {
                return Fields[8];
            }
            set
            {
                Fields[8] = value;
            }
        }
    }
}
