using System;
using System.Linq;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Packet under type "78" that deletes a split by naming a single order id.
    /// </summary>
    public class RTDeleteSuborderSplitData : RTData
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance to be used when receiving an RT packet.
        /// </summary>
        /// <param name="source">Raw framed data as received from the remote trading server.</param>
        public RTDeleteSuborderSplitData(RTData source)
            : base(source)
        {
            // The type is assigned after the base copy, so it always overrides the source's type.
            PacketType = Convert.ToString(78, CultureInfo.InvariantCulture);
            // One field is expected, because only OrderId at index 0 is defined.
            AssertFieldCount(1);
        }


        /// <summary>
        /// Initializes a new instance to be used when sending an RT packet.
        /// </summary>
        public RTDeleteSuborderSplitData()
            : base(1, EnumRemoteTradingFrame.DeleteOrderSplit)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Index 0 holds the order whose split is being deleted.
        /// </summary>
        public string OrderId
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

        #endregion Properties
    }
}
