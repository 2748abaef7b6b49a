/*
 * Holds one two-field salesperson entry, with user id at Fields[0] and user name at Fields[1].
 * Wrapping an existing RTData sets packet type 55 and checks for two fields. The parameterless
 * constructor starts an AllSalesperson record.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllSalespersonData : RTData
	{
		public RTGetAllSalespersonData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(55, CultureInfo.InvariantCulture);
			AssertFieldCount(2);
		}

        public RTGetAllSalespersonData()
			: base(2, EnumRemoteTradingFrame.AllSalesperson)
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
