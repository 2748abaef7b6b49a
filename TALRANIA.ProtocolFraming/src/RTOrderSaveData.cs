/*
 * Three-field OrderSave record holding an order id, a client order id and VSeq at indexes 0 to 2,
 * all text. It is built empty, or from a received RTData that is restamped as packet type "47" and
 * checked for three fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Save Order
    /// </summary>
    public class RTOrderSaveData : RTData
    {
        #region Constructors

        public RTOrderSaveData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(47, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTOrderSaveData()
            : base(3, EnumRemoteTradingFrame.OrderSave)
        { }
		#endregion

		#region Field Properties

        public string OrderId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string ClientOrderId
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string VSeq
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        #endregion
    }
}
