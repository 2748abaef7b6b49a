/*
 * Wraps the 11-field init-user frame so code can read the user id and each right by name instead
 * of by index. A received frame is turned into this type through the RTData constructor, which
 * also stamps packet type "37" and checks the field count.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// The logged-in user's rights, sent by the server after it accepts the log-on: the roles
    /// (controller, dealer, sales, client) and the order actions allowed, each "1" or "0".
    /// </summary>
    public class RTInitUserData : RTData
    {
        public RTInitUserData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(37, CultureInfo.InvariantCulture);
            AssertFieldCount(11);
        }

        /// <summary>
        /// Creates an 11-field frame of the InitUser kind, for building a frame rather than reading
        /// one.
        /// </summary>
        public RTInitUserData()
            : base(11, EnumRemoteTradingFrame.InitUser)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        /// <summary>
        /// Each flag comes back as the raw string; nothing in this class turns it into a bool, so
        /// callers compare the text.
        /// </summary>
        public string AsController
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string AsDealer
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        public string AsSales
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        public string AsClient
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }

        public string OrderEntryBuy
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string OrderEntrySell
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }

        /// <summary>
        /// Only a buy-side amend right has a slot; the frame has no separate sell-side amend field.
        /// </summary>
        public string AmmendOrderBuy
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }

        public string WithdrawOrder
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }

        public string OrderAdvertisingBuy
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }

        /// <summary>
        /// Slot 10, the last of the 11.
        /// </summary>
        public string OrderAdvertisingSell
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }
    }
}
