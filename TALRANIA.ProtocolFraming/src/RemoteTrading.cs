/*
 * Typed wrappers over RTData records for the remote-trading protocol. Each class maps named string
 * properties to fixed positions in the base Fields list, so the index in each accessor is that
 * field's position in the packet. A constructor taking an RTData that has already been received
 * stamps the numeric packet type and asserts a field count. A parameterless constructor passes the
 * count and an EnumRemoteTradingFrame value to the base, for building an outgoing packet. Query
 * and reply classes of one operation often share a packet type and differ in field count. All
 * values stay text, so callers format and parse numbers and dates themselves.
 */
using System;
using System.Globalization;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Withdraw packet for a floor order, packet type 80, with seven fields. These are the first
    /// seven positions of RTAmmendOrderFloorData, except that position 3 is named MarketReference
    /// instead of PrevMarketReference.
    /// </summary>
    public class RTWithdrawOrderFloorData : RTData
    {
        public RTWithdrawOrderFloorData(RTData source) : base(source)
        {
            // This runs after base(source), so it replaces any type the base constructor set.
            // Convert.ToString with the invariant culture yields the plain digits "80".
            PacketType = Convert.ToString(80, CultureInfo.InvariantCulture);
            // The count is the highest index used by the accessors below plus one (6 + 1 = 7).
            // Adding a field means changing this call, the parameterless constructor's count and
            // the new accessor together.
            AssertFieldCount(7);
        }

        /// <summary>
        /// Builds an outgoing packet with seven field slots, so each setter below has a position to
        /// write into.
        /// </summary>
        public RTWithdrawOrderFloorData() : base(7,EnumRemoteTradingFrame.WithdrawRTOrder)
        {
        }

        /// <summary>
        /// Every accessor reads and writes Fields directly at its index, with no parsing or
        /// checking of the text.
        /// </summary>
        public string MarketOrderId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string MarketId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string BoardId { get { return Fields[2]; } set { Fields[2] = value; } }
        public string MarketReference { get { return Fields[3]; } set { Fields[3] = value; } }
        public string InvestorType { get { return Fields[4]; } set { Fields[4] = value; } }
        public string StockId { get { return Fields[5]; } set { Fields[5] = value; } }
		public string BuySell { get { return Fields[6]; } set { Fields[6] = value; } }
    }

    /// <summary>
    /// Amend packet for a floor order, packet type 81. Its fourteen-field layout is position for
    /// position the same as RTAmmendOrderData, which uses type 7.
    /// </summary>
    public class RTAmmendOrderFloorData : RTData
    {
        public RTAmmendOrderFloorData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(81, CultureInfo.InvariantCulture);
            // Fourteen fields, one for each of positions 0 to 13 below.
            AssertFieldCount(14);
        }

        public RTAmmendOrderFloorData() : base(14, EnumRemoteTradingFrame.AmmendRTOrder)
        {
        }

        public string MarketOrderId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string MarketId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string BoardId { get { return Fields[2]; } set { Fields[2] = value; } }
        /// <summary>
        /// Sits in the same slot as MarketReference in the withdraw packet, under a different name.
        /// </summary>
        public string PrevMarketReference { get { return Fields[3]; } set { Fields[3] = value; } }
        public string InvestorType { get { return Fields[4]; } set { Fields[4] = value; } }
        public string StockId { get { return Fields[5]; } set { Fields[5] = value; } }
		public string BuySell { get { return Fields[6]; } set { Fields[6] = value; } }
        /// <summary>
        /// Price, expiry, lot and volume travel as strings, so converting them to numbers or times
        /// is left to the caller.
        /// </summary>
        public string OrderPrice { get { return Fields[7]; } set { Fields[7] = value; } }
        public string OrderExpire { get { return Fields[8]; } set { Fields[8] = value; } }
        public string ExpireTime { get { return Fields[9]; } set { Fields[9] = value; } }
        public string OrderLot { get { return Fields[10]; } set { Fields[10] = value; } }
        public string OrderVolume { get { return Fields[11]; } set { Fields[11] = value; } }
        public string EntryBy { get { return Fields[12]; } set { Fields[12] = value; } }
        public string ClientId { get { return Fields[13]; } set { Fields[13] = value; } }
    }

    /// <summary>
    /// Non-floor amend packet, type 7. Its field positions match RTAmmendOrderFloorData; only the
    /// packet type and the frame enum value differ.
    /// </summary>
    public class RTAmmendOrderData : RTData
    {
        public RTAmmendOrderData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(7, CultureInfo.InvariantCulture);
            AssertFieldCount(14);
        }

        public RTAmmendOrderData() : base(14, EnumRemoteTradingFrame.AmmendOrder)
        {
        }

        public string MarketOrderId { get { return Fields[0]; } set { Fields[0] = value; } }
        public string MarketId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string BoardId { get { return Fields[2]; } set { Fields[2] = value; } }
        public string PrevMarketReference { get { return Fields[3]; } set { Fields[3] = value; } }
        public string InvestorType { get { return Fields[4]; } set { Fields[4] = value; } }
        public string StockId { get { return Fields[5]; } set { Fields[5] = value; } }
		public string BuySell { get { return Fields[6]; } set { Fields[6] = value; } }
        public string OrderPrice { get { return Fields[7]; } set { Fields[7] = value; } }
        public string OrderExpire { get { return Fields[8]; } set { Fields[8] = value; } }
        public string ExpireTime { get { return Fields[9]; } set { Fields[9] = value; } }
        public string OrderLot { get { return Fields[10]; } set { Fields[10] = value; } }
        public string OrderVolume { get { return Fields[11]; } set { Fields[11] = value; } }
        public string EntryBy { get { return Fields[12]; } set { Fields[12] = value; } }
        public string ClientId { get { return Fields[13]; } set { Fields[13] = value; } }
    }
    /// <summary>
    /// Portfolio position record, packet type 86, with 55 fields. Positions 0 to 12 match
    /// RTClientPositionClientControlData, but position 13 is TradeLimit here. So every field from
    /// OfficeId to ForceSellRatio sits one slot later than in that class: OfficeId is 14 here and
    /// 13 there.
    /// </summary>
    public class RTClientPositionPortfolioData : RTData
    {
        public RTClientPositionPortfolioData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(86, CultureInfo.InvariantCulture);
            // 55 covers positions 0 to 54. RTClientPositionPortfolioDataRequest uses the same
            // packet type with 9 fields.
            AssertFieldCount(55);
        }

        public RTClientPositionPortfolioData() : base(55, EnumRemoteTradingFrame.ClientPositionPortfolio)
        {
        }

        public string Date { get { return Fields[0]; } set { Fields[0] = value; } }
        public string ClientId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string ClientName { get { return Fields[2]; } set { Fields[2] = value; } }
        public string CurrencyId { get { return Fields[3]; } set { Fields[3] = value; } }
        public string CreditLimit { get { return Fields[4]; } set { Fields[4] = value; } }
        public string AC { get { return Fields[5]; } set { Fields[5] = value; } }
        public string Buy { get { return Fields[6]; } set { Fields[6] = value; } }
        public string Sell { get { return Fields[7]; } set { Fields[7] = value; } }
        public string Bid { get { return Fields[8]; } set { Fields[8] = value; } }
        public string Offer { get { return Fields[9]; } set { Fields[9] = value; } }
        public string MarketValue { get { return Fields[10]; } set { Fields[10] = value; } }
        public string LQValue { get { return Fields[11]; } set { Fields[11] = value; } }
        public string Deposit { get { return Fields[12]; } set { Fields[12] = value; } }
        public string TradeLimit { get { return Fields[13]; } set { Fields[13] = value; } }
        public string OfficeId { get { return Fields[14]; } set { Fields[14] = value; } }
        public string SalesId { get { return Fields[15]; } set { Fields[15] = value; } }
        public string CashMargin { get { return Fields[16]; } set { Fields[16] = value; } }
        public string StockMargin { get { return Fields[17]; } set { Fields[17] = value; } }
        public string MarginRatio { get { return Fields[18]; } set { Fields[18] = value; } }
        public string TopUpRatio { get { return Fields[19]; } set { Fields[19] = value; } }
        public string ForceSellRatio { get { return Fields[20]; } set { Fields[20] = value; } }
        public string Interset { get { return Fields[21]; } set { Fields[21] = value; } }
        public string BuyRT { get { return Fields[22]; } set { Fields[22] = value; } }
        public string SellRT { get { return Fields[23]; } set { Fields[23] = value; } }
        public string Loan { get { return Fields[24]; } set { Fields[24] = value; } }
        /// <summary>
        /// Positions 25 to 31 run Tmin1, Tmin2, Tmin3, then T0, then Tplus1 to Tplus3, so the minus
        /// days are not in descending order before T0.
        /// </summary>
        public string Tmin1 { get { return Fields[25]; } set { Fields[25] = value; } }
        public string Tmin2 { get { return Fields[26]; } set { Fields[26] = value; } }
        public string Tmin3 { get { return Fields[27]; } set { Fields[27] = value; } }
        public string T0 { get { return Fields[28]; } set { Fields[28] = value; } }
        public string Tplus1 { get { return Fields[29]; } set { Fields[29] = value; } }
        public string Tplus2 { get { return Fields[30]; } set { Fields[30] = value; } }
        public string Tplus3 { get { return Fields[31]; } set { Fields[31] = value; } }
        /// <summary>
        /// The AR block (32 to 38) and the AP block (39 to 45) each run from Plus3 down through
        /// Today to Min3, which is the reverse direction of the T block above.
        /// </summary>
        public string ARPlus3 { get { return Fields[32]; } set { Fields[32] = value; } }
        public string ARPlus2 { get { return Fields[33]; } set { Fields[33] = value; } }
        public string ARPlus1 { get { return Fields[34]; } set { Fields[34] = value; } }
        public string ARToday { get { return Fields[35]; } set { Fields[35] = value; } }
        public string ARMin1 { get { return Fields[36]; } set { Fields[36] = value; } }
        public string ARMin2 { get { return Fields[37]; } set { Fields[37] = value; } }
        public string ARMin3 { get { return Fields[38]; } set { Fields[38] = value; } }
        public string APPlus3 { get { return Fields[39]; } set { Fields[39] = value; } }
        public string APPlus2 { get { return Fields[40]; } set { Fields[40] = value; } }
        public string APPlus1 { get { return Fields[41]; } set { Fields[41] = value; } }
        public string APToday { get { return Fields[42]; } set { Fields[42] = value; } }
        public string APMin1 { get { return Fields[43]; } set { Fields[43] = value; } }
        public string APMin2 { get { return Fields[44]; } set { Fields[44] = value; } }
        public string APMin3 { get { return Fields[45]; } set { Fields[45] = value; } }
        /// <summary>
        /// Balances T0 to TPlus3 take positions 46 to 49. The two due dates follow at 50 and 51,
        /// and only after them come the TMin balances at 52 to 54.
        /// </summary>
        public string BalanceT0 { get { return Fields[46]; } set { Fields[46] = value; } }
        public string BalanceTPlus1 { get { return Fields[47]; } set { Fields[47] = value; } }
        public string BalanceTPlus2 { get { return Fields[48]; } set { Fields[48] = value; } }
        public string BalanceTPlus3 { get { return Fields[49]; } set { Fields[49] = value; } }
        public string DueDate1 { get { return Fields[50]; } set { Fields[50] = value; } }
        public string DueDate2 { get { return Fields[51]; } set { Fields[51] = value; } }
        public string BalanceTMin1 { get { return Fields[52]; } set { Fields[52] = value; } }
        public string BalanceTMin2 { get { return Fields[53]; } set { Fields[53] = value; } }
        public string BalanceTMin3 { get { return Fields[54]; } set { Fields[54] = value; } }

    }

    /// <summary>
    /// Query for the portfolio position. It shares packet type 86 with the 55-field
    /// RTClientPositionPortfolioData but carries 9 fields, in the same layout as
    /// RTClientPositionClientControlDataRequest.
    /// </summary>
    public class RTClientPositionPortfolioDataRequest : RTData
    {
        public RTClientPositionPortfolioDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(86, CultureInfo.InvariantCulture);
            // Nine fields, positions 0 to 8. This count is what sets it apart from the 55-field
            // record of the same type.
            AssertFieldCount(9);
        }

        public RTClientPositionPortfolioDataRequest()
            : base(9, EnumRemoteTradingFrame.ClientPositionPortfolio)
        {
        }

        public string Date { get { return Fields[0]; } set { Fields[0] = value; } }
        public string UserId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string AsSales { get { return Fields[2]; } set { Fields[2] = value; } }
        public string AsDealer { get { return Fields[3]; } set { Fields[3] = value; } }
        public string AsController { get { return Fields[4]; } set { Fields[4] = value; } }
        public string Margin { get { return Fields[5]; } set { Fields[5] = value; } }
        public string NonMargin { get { return Fields[6]; } set { Fields[6] = value; } }
        public string ClientId { get { return Fields[7]; } set { Fields[7] = value; } }
        public string OfficeId { get { return Fields[8]; } set { Fields[8] = value; } }
    }
    /// <summary>
    /// Current-ratio query, packet type 98, with one field, the client id. RTCurrentRatioData
    /// shares the type and has three fields.
    /// </summary>
    public class RTCurrentRatioRequest : RTData
    {
        public RTCurrentRatioRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(98, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTCurrentRatioRequest() : base(1, EnumRemoteTradingFrame.CurrentRatio)
        {
        }

        public string ClientID { get { return Fields[0]; } set { Fields[0] = value; } }
    }
    public class RTCurrentRatioData : RTData
    {
        public RTCurrentRatioData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(98, CultureInfo.InvariantCulture);
            // Three fields keep this record apart from the one-field query of the same packet
            // type.
            AssertFieldCount(3);
        }

        public RTCurrentRatioData() : base(3, EnumRemoteTradingFrame.CurrentRatio)
        {
        }

        public string ClientID { get { return Fields[0]; } set { Fields[0] = value; } }
        public string CurrentRatio { get { return Fields[1]; } set { Fields[1] = value; } }
        public string BidCreditLimit { get { return Fields[2]; } set { Fields[2] = value; } }
    }
    /// <summary>
    /// Potential-ratio query, packet type 99, built with the NewCurrentRatio enum value. It has
    /// three fields; RTPotentialRatioData shares the type with two.
    /// </summary>
    public class RTPotentialRatioRequest : RTData
    {
        public RTPotentialRatioRequest(RTData source) : base(source)
        {
            PacketType = Convert.ToString(99, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTPotentialRatioRequest() : base(3, EnumRemoteTradingFrame.NewCurrentRatio)
        {
        }

        public string ClientID { get { return Fields[0]; } set { Fields[0] = value; } }
        public string Withdraw { get { return Fields[1]; } set { Fields[1] = value; } }
        public string Liquidity { get { return Fields[2]; } set { Fields[2] = value; } }
    }
    public class RTPotentialRatioData : RTData
    {
        public RTPotentialRatioData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(99, CultureInfo.InvariantCulture);
            // Two fields: the client id and the ratio, against three in the query of the same
            // type.
            AssertFieldCount(2);
        }

        public RTPotentialRatioData() : base(2, EnumRemoteTradingFrame.NewCurrentRatio)
        {
        }

        public string ClientID { get { return Fields[0]; } set { Fields[0] = value; } }
        public string PotentialRatio { get { return Fields[1]; } set { Fields[1] = value; } }
    }
    /// <summary>
    /// Client-control position record, packet type 87, with 20 fields. This is the portfolio layout
    /// up to ForceSellRatio without TradeLimit, so from OfficeId on each index is one lower than in
    /// RTClientPositionPortfolioData.
    /// </summary>
    public class RTClientPositionClientControlData : RTData
    {
        public RTClientPositionClientControlData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(87, CultureInfo.InvariantCulture);
            // Twenty fields, positions 0 to 19; the query of the same type has 9.
            AssertFieldCount(20);
        }

        public RTClientPositionClientControlData() : base(20, EnumRemoteTradingFrame.ClientPositionClientControl)
        {
        }

        public string Date { get { return Fields[0]; } set { Fields[0] = value; } }
        public string ClientId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string ClientName { get { return Fields[2]; } set { Fields[2] = value; } }
        public string CurrencyId { get { return Fields[3]; } set { Fields[3] = value; } }
        public string CreditLimit { get { return Fields[4]; } set { Fields[4] = value; } }
        public string AC { get { return Fields[5]; } set { Fields[5] = value; } }
        public string Buy { get { return Fields[6]; } set { Fields[6] = value; } }
        public string Sell { get { return Fields[7]; } set { Fields[7] = value; } }
        public string Bid { get { return Fields[8]; } set { Fields[8] = value; } }
        public string Offer { get { return Fields[9]; } set { Fields[9] = value; } }
        public string MarketValue { get { return Fields[10]; } set { Fields[10] = value; } }
        public string LQValue { get { return Fields[11]; } set { Fields[11] = value; } }
        public string Deposit { get { return Fields[12]; } set { Fields[12] = value; } }
        public string OfficeId { get { return Fields[13]; } set { Fields[13] = value; } }
        public string SalesId { get { return Fields[14]; } set { Fields[14] = value; } }
        public string CashMargin { get { return Fields[15]; } set { Fields[15] = value; } }
        public string StockMargin { get { return Fields[16]; } set { Fields[16] = value; } }
        public string MarginRatio { get { return Fields[17]; } set { Fields[17] = value; } }
        public string TopUpRatio { get { return Fields[18]; } set { Fields[18] = value; } }
        public string ForceSellRatio { get { return Fields[19]; } set { Fields[19] = value; } }
    }

    /// <summary>
    /// Nine-field query for packet type 87, laid out exactly like
    /// RTClientPositionPortfolioDataRequest.
    /// </summary>
    public class RTClientPositionClientControlDataRequest : RTData
    {
        public RTClientPositionClientControlDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(87, CultureInfo.InvariantCulture);
            AssertFieldCount(9);
        }

        public RTClientPositionClientControlDataRequest()
            : base(9, EnumRemoteTradingFrame.ClientPositionClientControl)
        {
        }

        public string Date { get { return Fields[0]; } set { Fields[0] = value; } }
        public string UserId { get { return Fields[1]; } set { Fields[1] = value; } }
        public string AsSales { get { return Fields[2]; } set { Fields[2] = value; } }
        public string AsDealer { get { return Fields[3]; } set { Fields[3] = value; } }
        public string AsController { get { return Fields[4]; } set { Fields[4] = value; } }
        public string Margin { get { return Fields[5]; } set { Fields[5] = value; } }
        public string NonMargin { get { return Fields[6]; } set { Fields[6] = value; } }
        public string ClientId { get { return Fields[7]; } set { Fields[7] = value; } }
        public string OfficeId { get { return Fields[8]; } set { Fields[8] = value; } }
    }

    /// <summary>
    /// Office list entry, packet type 90, with two fields. The accessors have no setters, so the
    /// values come only from the RTData passed in.
    /// </summary>
    public class RTAllOfficeData : RTData
    {
        public RTAllOfficeData(RTData source) : base(source){
            PacketType = Convert.ToString(90, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTAllOfficeData() 
            : base(2, EnumRemoteTradingFrame.AllOffice) {
        }

        public string OfficeId { get { return Fields[0]; } }
        public string OfficeName { get { return Fields[1]; } }
    }

    /// <summary>
    /// Has only a constructor from a received RTData. That constructor stamps packet type 90 and
    /// asserts no field count.
    /// </summary>
    public class RTAllOfficeDataRequest : RTData
    {
        public RTAllOfficeDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(90, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Session times, packet type 93, with three read-only fields.
    /// </summary>
    public class RTOpeningTimeData : RTData
    {
        public RTOpeningTimeData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(93, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTOpeningTimeData() : base(3, EnumRemoteTradingFrame.OpeningTime)
        {
        }

        public string PreopeningTime { get { return Fields[0]; } }
        public string Session1 { get { return Fields[1]; } }
        public string Session2 { get { return Fields[2]; } }
    }

    /// <summary>
    /// Zero-field query that can only be built for sending, since it has no constructor taking a
    /// received RTData.
    /// </summary>
    public class RTOpeningTimeDataRequest : RTData
    {
        public RTOpeningTimeDataRequest()
            : base(0, EnumRemoteTradingFrame.OpeningTime)
        {
        }
    }

    /// <summary>
    /// Text message with From, To and Message fields, each of which can be set before sending.
    /// </summary>
    public class RTMessageData : RTData
    {
        public RTMessageData(RTData source) : base(source)
        {
            PacketType = Convert.ToString(93, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTMessageData() : base(3, EnumRemoteTradingFrame.Message)
        {
        }

        public string From { get { return Fields[0]; } set { Fields[0] = value; } }
        public string To { get { return Fields[1]; } set { Fields[1] = value; } }
        public string Message { get { return Fields[2]; } set { Fields[2] = value; } }
    }
}
