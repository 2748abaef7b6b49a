/*
 * Names the four fields of an all-controller request: user id at index 0, then AsController,
 * AsDealer and AsSales at indices 1 to 3. It shares packet type 57 and the AllController frame
 * with RTGetAllControllerData. Between the two, their constructors differ only in the field count:
 * four here, two there.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetAllControllerDataRequest : RTData
	{
		public RTGetAllControllerDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(57, CultureInfo.InvariantCulture);
			AssertFieldCount(4);
		}

        public RTGetAllControllerDataRequest()
			: base(4, EnumRemoteTradingFrame.AllController)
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
