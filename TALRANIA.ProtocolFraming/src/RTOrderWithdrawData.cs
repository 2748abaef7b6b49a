/*
 * Names the eight fields of an order-withdraw record, each a string at a fixed index of Fields.
 * Wrapping an existing RTData sets packet type 53 and checks for eight fields. The parameterless
 * constructor starts an OrderWithdraw record of that size. The order id, status, user and terminal
 * at 0 to 3 use the same order as in RTApproveRejectOrderData. The stock, client, side and lot at
 * 4 to 7 extend that record.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTOrderWithdrawData : RTData
	{
		public RTOrderWithdrawData(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(53, CultureInfo.InvariantCulture);
			AssertFieldCount(8);
		}

        public RTOrderWithdrawData()
			: base(8, EnumRemoteTradingFrame.OrderWithdraw)
        {
        }

        public string OrderId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        
        public string Status
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string UserId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        
        
        public string TerminalId
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        /// <summary>
        /// Indices 4 to 7 come after the four fields this record shares in position with the
        /// approve or reject record.
        /// </summary>
        public string StockId
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        
        public string ClientId
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string BuySell
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }
        
        /// <summary>
        /// Lot is the last slot, index 7. It is held as text and not checked against any order
        /// quantity here.
        /// </summary>
        public string Lot
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }
	}
}
