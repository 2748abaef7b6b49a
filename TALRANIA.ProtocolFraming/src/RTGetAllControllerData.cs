/*
 * Holds one two-field controller entry, with user id at Fields[0] and user name at Fields[1].
 * Wrapping an existing RTData sets packet type 57 and checks for two fields. The parameterless
 * constructor starts an AllController record.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllControllerData : RTData
	{
		public RTGetAllControllerData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(57, CultureInfo.InvariantCulture);
			AssertFieldCount(2);
		}

        public RTGetAllControllerData()
			: base(2, EnumRemoteTradingFrame.AllController)
		{
		}

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string UserName
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
	}
}
