/*
 * Wraps a one-field AllStock request holding a version revision; like the reply type it can be
 * rebuilt from a received RTData, which gets packet type "34" and a one-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTAllStockDataRequest : RTData
	{
		#region Constructors

        public RTAllStockDataRequest(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(34, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTAllStockDataRequest()
            : base(1, EnumRemoteTradingFrame.AllStock)
		{ }
		#endregion

		#region Field Properties

        public string VersionRevision
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
