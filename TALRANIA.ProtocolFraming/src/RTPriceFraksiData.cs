/*
 * Three-field PriceFraksi row: PriceFrom at 0, PriceTo at 1 and Fraksi at 2, all strings. A
 * wrapped RTData is restamped as packet type "104" and checked for three fields; the matching
 * request carries no fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Fraksi
    /// </summary>
    public class RTPriceFraksiData : RTData
	{
		#region Constructors

        public RTPriceFraksiData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(104, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTPriceFraksiData()
            : base(3, EnumRemoteTradingFrame.PriceFraksi)
		{ }
		#endregion

		#region Field Properties

        public string PriceFrom
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string PriceTo
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string Fraksi
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}
		#endregion
	}
}
