/*
 * Holds one two-field dealer entry, with user id at Fields[0] and user name at Fields[1]. Wrapping
 * an existing RTData sets packet type 56 and checks for two fields. The parameterless constructor
 * starts an AllDealer record.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllDealerData : RTData
	{
		public RTGetAllDealerData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(56, CultureInfo.InvariantCulture);
			AssertFieldCount(2);
		}

        public RTGetAllDealerData()
			: base(2, EnumRemoteTradingFrame.AllDealer)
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
