/*
 * One-field DealerId request with a client id in slot 0; wrapping a received RTData stamps packet
 * type "38", the text the reply type also uses, then checks for a single field.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Dealer Id
    /// </summary>
    public class RTGetDealerIdDataRequest : RTData
	{
		#region Constructors

        public RTGetDealerIdDataRequest(RTData source)
			:base(source)
		{
            PacketType = Convert.ToString(38, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
		}

		public RTGetDealerIdDataRequest()
			:base(1, EnumRemoteTradingFrame.DealerId)
		{}
		#endregion

		#region Field Properties

		public string ClientId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
