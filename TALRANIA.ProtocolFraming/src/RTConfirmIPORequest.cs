namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    using System;
    using System.Globalization;

    /// <summary>
    /// As defined by Tadawul param 166
    /// </summary>
    public class RTConfirmIPORequest : RTData
    {
        public RTConfirmIPORequest(RTData source)
            : base(source)
        {
            // Param 166 is stamped on the copy before the check confirms it holds two fields.
            PacketType = Convert.ToString(166, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        /// <summary>
        /// Two fields: the order ID at index zero, then the user ID at index one.
        /// </summary>
        public RTConfirmIPORequest()
            : base(2, EnumRemoteTradingFrame.ConfirmIPO)
        {
        }

        /// <summary>
        /// Gets or sets order Order ID
        /// </summary>
        public string OrderID
        {
            // Field order is fixed by the message layout; swapping indexes would send the user ID
            // as the order ID.
            get { return this.Fields[0]; }
            set { this.Fields[0] = value; }
        }

        /// <summary>
        /// Gets or sets order User ID
        /// </summary>
        public string UserID
        {
            get { return this.Fields[1]; }
            set { this.Fields[1] = value; }
        }
    }
}
