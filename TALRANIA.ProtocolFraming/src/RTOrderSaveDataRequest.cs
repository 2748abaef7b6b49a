/*
 * Names the 57 string fields of the order save frame, so order entry code can fill them and a
 * received frame can be read back. The RTData constructor re-types an existing frame as packet
 * "47" and checks its count. The parameterless one starts a blank 57-field OrderSave frame. Every
 * property maps to one fixed index, and the indexes run 0 to 56 without gaps, so the order of the
 * properties below is the frame order.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
	/// <summary>
	/// Order save request, packet type 47: a new, amended or split order as the client sends it,
	/// 57 positional fields in the order below.
	/// </summary>
	public class RTOrderSaveDataRequest : RTData
	{
		/// <summary>
		/// For a frame already parsed: the packet type is set to "47" before the count check,
		/// whatever type the source carried.
		/// </summary>
		public RTOrderSaveDataRequest(RTData source)
			: base(source)
		{
			PacketType = Convert.ToString(47, CultureInfo.InvariantCulture);
			AssertFieldCount(57);
		}

		/// <summary>
		/// Blank frame for building a request; every slot is set through the properties below.
		/// </summary>
		public RTOrderSaveDataRequest()
			: base(57, EnumRemoteTradingFrame.OrderSave)
		{
		}

		/// <summary>
		/// OrderId, ClientOrderId and MarketOrderId are three separate slots, and none is derived
		/// from another here.
		/// </summary>
		public string OrderId { get { return Fields[0]; } set { Fields[0] = value; } }
		public string ClientOrderId { get { return Fields[1]; } set { Fields[1] = value; } }
		public string MarketOrderId { get { return Fields[2]; } set { Fields[2] = value; } }
		public string OrderDate { get { return Fields[3]; } set { Fields[3] = value; } }
		public string MarketId { get { return Fields[4]; } set { Fields[4] = value; } }
		public string BoardId { get { return Fields[5]; } set { Fields[5] = value; } }
		public string BrokerId { get { return Fields[6]; } set { Fields[6] = value; } }
		public string BuySell { get { return Fields[7]; } set { Fields[7] = value; } }
		public string OrderType { get { return Fields[8]; } set { Fields[8] = value; } }
		public string OrderExpire { get { return Fields[9]; } set { Fields[9] = value; } }
		public string ExpireTime { get { return Fields[10]; } set { Fields[10] = value; } }
		public string StockId { get { return Fields[11]; } set { Fields[11] = value; } }
		public string StockType { get { return Fields[12]; } set { Fields[12] = value; } }
		public string StockOptionId { get { return Fields[13]; } set { Fields[13] = value; } }
		public string Scriptless { get { return Fields[14]; } set { Fields[14] = value; } }
		public string LotInShare { get { return Fields[15]; } set { Fields[15] = value; } }
		public string Advertisement { get { return Fields[16]; } set { Fields[16] = value; } }
		/// <summary>
		/// ClientId and InvestorType sit at 17 and 18, while NewClientId and NewInvestorType at 41
		/// and 42 are separate slots, so old and new values travel in one frame.
		/// </summary>
		public string ClientId { get { return Fields[17]; } set { Fields[17] = value; } }
		public string InvestorType { get { return Fields[18]; } set { Fields[18] = value; } }
		public string CurrencyId { get { return Fields[19]; } set { Fields[19] = value; } }
		public string CounterpartUserId { get { return Fields[20]; } set { Fields[20] = value; } }
		public string CounterpartInvestorType { get { return Fields[21]; } set { Fields[21] = value; } }
		/// <summary>
		/// Price and lot travel as text like every other field; no number formatting happens in
		/// this class.
		/// </summary>
		public string OrderPrice { get { return Fields[22]; } set { Fields[22] = value; } }
		public string OrderLot { get { return Fields[23]; } set { Fields[23] = value; } }
		public string BasketOrder { get { return Fields[24]; } set { Fields[24] = value; } }
		public string BasketSendTime { get { return Fields[25]; } set { Fields[25] = value; } }
		public string OrderStatus { get { return Fields[26]; } set { Fields[26] = value; } }
		public string TradeLimit { get { return Fields[27]; } set { Fields[27] = value; } }
		public string StockBalance { get { return Fields[28]; } set { Fields[28] = value; } }
		public string OverLimit { get { return Fields[29]; } set { Fields[29] = value; } }
		public string Short { get { return Fields[30]; } set { Fields[30] = value; } }
		public string ClientOfficeId { get { return Fields[31]; } set { Fields[31] = value; } }
		public string SalesId { get { return Fields[32]; } set { Fields[32] = value; } }
		public string DealerId { get { return Fields[33]; } set { Fields[33] = value; } }
		public string ControllerId { get { return Fields[34]; } set { Fields[34] = value; } }
		/// <summary>
		/// DoneVolume at 35 and PrevDoneVolume at 55 are distinct slots.
		/// </summary>
		public string DoneVolume { get { return Fields[35]; } set { Fields[35] = value; } }
		public string EntryTime { get { return Fields[36]; } set { Fields[36] = value; } }
		public string EntryBy { get { return Fields[37]; } set { Fields[37] = value; } }
		public string EntryTerminal { get { return Fields[38]; } set { Fields[38] = value; } }
		public string SaveStatus { get { return Fields[39]; } set { Fields[39] = value; } }
		public string UserId { get { return Fields[40]; } set { Fields[40] = value; } }
		public string NewClientId { get { return Fields[41]; } set { Fields[41] = value; } }
		public string NewInvestorType { get { return Fields[42]; } set { Fields[42] = value; } }
		public string NewTradeLimit { get { return Fields[43]; } set { Fields[43] = value; } }
		public string NewOverLimit { get { return Fields[44]; } set { Fields[44] = value; } }
		public string Liquidity { get { return Fields[45]; } set { Fields[45] = value; } }
		public string CurrentRatio { get { return Fields[46]; } set { Fields[46] = value; } }
		public string Counter { get { return Fields[47]; } set { Fields[47] = value; } }
		public string TotalCounterSplit { get { return Fields[48]; } set { Fields[48] = value; } }
		public string OldLot { get { return Fields[49]; } set { Fields[49] = value; } }
		public string PrevOrderId { get { return Fields[50]; } set { Fields[50] = value; } }
		public string ComplianceID { get { return Fields[51]; } set { Fields[51] = value; } }
		public string HandleInst { get { return Fields[52]; } set { Fields[52] = value; } }
		/// <summary>
		/// OrderIdInduk and Persentase keep their names as spelled, at slots 53 and 54.
		/// </summary>
		public string OrderIdInduk { get { return Fields[53]; } set { Fields[53] = value; } }
		public string Persentase { get { return Fields[54]; } set { Fields[54] = value; } }
		public string PrevDoneVolume { get { return Fields[55]; } set { Fields[55] = value; } }
		/// <summary>
		/// Text is slot 56, the last. A new field needs the 57 in both constructors raised.
		/// </summary>
		public string Text { get { return Fields[56]; } set { Fields[56] = value; } }
	}
}
