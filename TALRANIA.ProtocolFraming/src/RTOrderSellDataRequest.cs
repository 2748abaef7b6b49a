/*
 * Names the 23 fields of a sell-order request using the same index layout as
 * RTOrderBuyDataRequest. Wrapping an existing RTData sets packet type 51 and checks for 23 fields.
 * The parameterless constructor starts an OrderSell record of that size. All values are strings
 * stored at fixed Fields positions.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	public class RTOrderSellDataRequest : RTData
	{
		public RTOrderSellDataRequest(RTData source)
			: base(source)
		{
            // The packet type 51 here is the same text RTOrderSellData sets. Between the two, the
            // checked count is 23 here against 54 there.
            PacketType = Convert.ToString(51, CultureInfo.InvariantCulture);
			AssertFieldCount(23);
		}

        public RTOrderSellDataRequest()
			: base(23, EnumRemoteTradingFrame.OrderSell)
		{
		}

		/// <summary>
		/// Indices 0 to 5 run from market and board down to the client.
		/// </summary>
		public string MarketId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		
		public string BoardId
		{
			get { return Fields[1]; }
			set { Fields[1] = value; }
		}
		
		public string ControllerId
		{
			get { return Fields[2]; }
			set { Fields[2] = value; }
		}
		
		public string DealerId
		{
			get { return Fields[3]; }
			set { Fields[3] = value; }
		}
		
		public string SalesId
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
		
		public string StockId
		{
			get { return Fields[7]; }
			set { Fields[7] = value; }
		}
		
		/// <summary>
		/// The price is at 8 and the lot at 14, so they are not adjacent in this layout.
		/// </summary>
		public string OrderPrice
		{
			get { return Fields[8]; }
			set { Fields[8] = value; }
		}
		
		public string Custom
		{
			get { return Fields[9]; }
			set { Fields[9] = value; }
		}
		
		public string OrderExpire
		{
			get { return Fields[10]; }
			set { Fields[10] = value; }
		}
		
		public string Advertising
		{
			get { return Fields[11]; }
			set { Fields[11] = value; }
		}
		
		/// <summary>
		/// The order id is at 12 here but at 0 in RTOrderSellData.
		/// </summary>
		public string OrderId
		{
			get { return Fields[12]; }
			set { Fields[12] = value; }
		}
		
		public string Session
		{
			get { return Fields[13]; }
			set { Fields[13] = value; }
		}
		
		public string OrderLot
		{
			get { return Fields[14]; }
			set { Fields[14] = value; }
		}
		
		public string OfficeID
		{
			get { return Fields[15]; }
			set { Fields[15] = value; }
		}
		
		public string CheckRTOT
		{
			get { return Fields[16]; }
			set { Fields[16] = value; }
		}
		
		public string ViewOrder
		{
			get { return Fields[17]; }
			set { Fields[17] = value; }
		}
		
		public string HandleInst
		{
			get { return Fields[18]; }
			set { Fields[18] = value; }
		}
		
		public string ParentOrderID
		{
			get { return Fields[19]; }
			set { Fields[19] = value; }
		}
		
		public string OnBehalf
		{
			get { return Fields[20]; }
			set { Fields[20] = value; }
		}
		
		public string DeliveryTo
		{
			get { return Fields[21]; }
			set { Fields[21] = value; }
		}
		
		/// <summary>
		/// RequestID is the last slot, index 22, which is why 23 fields are required.
		/// </summary>
		public string RequestID
		{
			get { return Fields[22]; }
			set { Fields[22] = value; }
		}
	}
}
