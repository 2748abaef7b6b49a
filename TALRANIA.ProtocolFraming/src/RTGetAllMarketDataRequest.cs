/*
 * Reinterprets an existing RTData as an all-market request, setting only its packet type text to
 * 58.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllMarketDataRequest : RTData
	{
		public RTGetAllMarketDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(58, CultureInfo.InvariantCulture);
		}
	}
}
