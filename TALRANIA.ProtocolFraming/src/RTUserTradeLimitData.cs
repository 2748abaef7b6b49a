namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    using System;
    using System.Globalization;

    /// <summary>
    /// As defined by Tadawul param 27
    /// </summary>
    public class RTUserTradeLimitData : RTData
    {
        public RTUserTradeLimitData(RTData source)
            : base(source)
        {
            // Reply shares param 27 with its request; the field count, one here against two there,
            // tells them apart.
            PacketType = Convert.ToString(27, CultureInfo.InvariantCulture);
            // Only the single limit field at index zero is read, so the source must hold one
            // field.
            AssertFieldCount(1);
        }

        public RTUserTradeLimitData()
            : base(1, EnumRemoteTradingFrame.UserTradeLimit)
        {
        }

        /// <summary>
        /// Gets or sets User Trade Limit
        /// </summary>
        public string TradeLimitUser
        {
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }
    }
}
