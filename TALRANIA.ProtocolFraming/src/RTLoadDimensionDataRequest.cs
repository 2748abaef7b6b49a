/*
 * Two-field LoadFormLastDimensions request naming a user id at 0 and an object id at 1. It can
 * wrap a received RTData, which is restamped as packet type "45", the same text the reply uses,
 * and checked for two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Load Form Last Dimensions
    /// </summary>
    public class RTLoadDimensionDataRequest : RTData
	{
		#region Constructors

        public RTLoadDimensionDataRequest(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(45, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

		public RTLoadDimensionDataRequest()
			:base(2, EnumRemoteTradingFrame.LoadFormLastDimensions)
		{}
		#endregion

		#region Field Properties

		public string UserId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}

		public string ObjectId
		{
			get { return Fields[1]; }
			set { Fields[1] = value; }
		}
		#endregion
	}
}
