/*
 * Two-field DealerId reply: client id at index 0, dealer id at index 1. The RTData constructor
 * stamps packet type "38" onto the wrapped frame and checks for two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Dealer Id
    /// </summary>
    public class RTGetDealerIdData : RTData
	{
		#region Constructors

        public RTGetDealerIdData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(38, CultureInfo.InvariantCulture);
             AssertFieldCount(2);
        }

        public RTGetDealerIdData()
            : base(2, EnumRemoteTradingFrame.DealerId)
		{}
		#endregion

		#region Field Properties

        public string ClientId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        /// <summary>
        /// The request type has no slot 1; it carries only the client id at 0.
        /// </summary>
        public string DealerId
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        #endregion
    }
}
