/*
 * Names the twelve fields of an order-change record, each a string at a fixed Fields index.
 * Wrapping an existing RTData sets packet type 52 and checks for twelve fields. The parameterless
 * constructor starts an OrderChanged record. The order id and the market order id come right after
 * KodePerubahan at index 0, followed by three quantity fields, the user, a note, the status, the
 * update time and VSeq.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTOrderChangedData : RTData
	{
		public RTOrderChangedData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(52, CultureInfo.InvariantCulture);
			AssertFieldCount(12);
		}

        public RTOrderChangedData()
			: base(12, EnumRemoteTradingFrame.OrderChanged)
		{
		}

        public string KodePerubahan
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string OrderId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string MarketOrderId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        public string IntMatch
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        /// <summary>
        /// ExecQty, NegDealVolume and MatchQty at 4 to 6 are separate text values. Nothing here
        /// relates them to each other or parses them.
        /// </summary>
        public string ExecQty
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }

        public string NegDealVolume
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string MatchQty
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }

        public string UserId
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }

        public string Note
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }

        /// <summary>
        /// The status at 9 sits at a different index than in the 54-field order records, where it
        /// is at 17.
        /// </summary>
        public string OrderStatus
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }

        public string LastUpdate
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }

        /// <summary>
        /// VSeq is the last slot, index 11, so the count of 12 must not shrink while it exists.
        /// </summary>
        public string VSeq
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }
	}
}
