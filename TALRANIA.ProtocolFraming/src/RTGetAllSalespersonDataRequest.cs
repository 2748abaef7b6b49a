/*
 * Names the four fields of an all-salesperson request: user id at index 0, then AsController,
 * AsDealer and AsSales at indices 1 to 3. It shares packet type 55 and the AllSalesperson frame
 * with RTGetAllSalespersonData, whose constructors check for two fields rather than four.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllSalespersonDataRequest : RTData
	{
		public RTGetAllSalespersonDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(55, CultureInfo.InvariantCulture);
			AssertFieldCount(4);
		}

        public RTGetAllSalespersonDataRequest()
			: base(4, EnumRemoteTradingFrame.AllSalesperson)
        {
        }

        public string UserId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        
        public string AsController
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string AsDealer
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        public string AsSales
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
	}
}
