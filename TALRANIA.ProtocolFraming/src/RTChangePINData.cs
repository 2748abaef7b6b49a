/*
 * Names the single string field of a change-PIN record, built either from an existing RTData with
 * packet type 106 or fresh for the ChangePin frame.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTChangePINData : RTData
	{
		public RTChangePINData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(106, CultureInfo.InvariantCulture);
			AssertFieldCount(1);
		}

        public RTChangePINData()
			: base(1, EnumRemoteTradingFrame.ChangePin)
		{
		}

        public string Message
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
	}
}
