/*
 * Names a three-field previous-price record: stock id at index 0, board id at 1 and the price at
 * 2. It is built either from an existing RTData with packet type 61 or fresh for the PreviousPrice
 * frame.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTGetPreviousPriceData : RTData
	{
		public RTGetPreviousPriceData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(61, CultureInfo.InvariantCulture);
			AssertFieldCount(3);
		}

        public RTGetPreviousPriceData()
			: base(3, EnumRemoteTradingFrame.PreviousPrice)
        {
        }

        public string StockId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        
        public string BoardId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        /// <summary>
        /// The price stays as text. Nothing here parses it or checks that it is numeric.
        /// </summary>
        public string PreviousPrice
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
	}
}
