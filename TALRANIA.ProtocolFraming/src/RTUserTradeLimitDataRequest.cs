namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    using System;
    using System.Globalization;

    /// <summary>
    /// As defined by Tadawul param 27
    /// </summary>
    public class RTUserTradeLimitDataRequest : RTData
    {
        public RTUserTradeLimitDataRequest(RTData source)
            : base(source)
        {
            // Set before the field-count check, so a copied message is tagged as param 27 whatever
            // type its source carried.
            PacketType = Convert.ToString(27, CultureInfo.InvariantCulture);
            // The source must carry exactly the user ID and buy/sell fields that the indexed
            // properties below read.
            AssertFieldCount(2);
        }

        /// <summary>
        /// Starts with two fields, one per property, so each index is in range.
        /// </summary>
        public RTUserTradeLimitDataRequest()
            : base(2, EnumRemoteTradingFrame.UserTradeLimit)
        {
        }

        /// <summary>
        /// Gets or sets User ID
        /// </summary>
        public string UserId
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Gets or sets order Buy/Sell Indicator
        /// </summary>
        public string BuySell
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }
}
