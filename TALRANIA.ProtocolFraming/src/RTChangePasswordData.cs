/*
 * Names the single string field of a change-password record, built either from an existing RTData
 * with packet type 62 or fresh for the ChangePassword frame.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTChangePasswordData : RTData
	{
		public RTChangePasswordData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(62, CultureInfo.InvariantCulture);
			AssertFieldCount(1);
		}

        public RTChangePasswordData()
			: base(1, EnumRemoteTradingFrame.ChangePassword)
		{
		}

        public string Message
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
	}
}
