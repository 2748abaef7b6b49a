/*
 * Maps a three-field change-password request onto Fields by position: user id at 0, old password
 * at 1 and new password at 2. It uses the same packet type, 62, and the same frame as
 * RTChangePasswordData, which checks for one field instead of three.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTChangePasswordDataRequest : RTData
	{
		public RTChangePasswordDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(62, CultureInfo.InvariantCulture);
			AssertFieldCount(3);
		}

        public RTChangePasswordDataRequest()
			: base(3, EnumRemoteTradingFrame.ChangePassword)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string OldPassword
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        
        public string NewPassword
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
	}
}
