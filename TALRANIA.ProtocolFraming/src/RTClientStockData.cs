/*
 * Maps a 29-field client stock record onto named text properties. A new instance is an empty
 * ClientStock frame of 29 slots; an existing RTData can instead be wrapped, which sets its packet
 * type to "83" and checks for 29 fields. Each property reads or writes one fixed index from 0 to
 * 28, with no parsing or validation.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client Stock
    /// </summary>
    public class RTClientStockData : RTData
	{
		#region Constructors

        public RTClientStockData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(83, CultureInfo.InvariantCulture);
            // Keep 29 in step with the base count in the parameterless constructor and with
            // StockName, whose index 28 is the last.
            AssertFieldCount(29);
        }

        public RTClientStockData()
            : base(29, EnumRemoteTradingFrame.ClientStock)
        { }
        #endregion

        #region Field Properties

        /// <summary>
        /// ClientId, StockId and CurrencyId lead at 0 to 2; RTClientCashData also starts with
        /// ClientId but puts CurrencyId at 1.
        /// </summary>
        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string StockId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string CurrencyId
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        public string CurrencyRate
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        public string AvgPrice
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }

        /// <summary>
        /// Bebas and Jaminan sit at 5 and 6, between AvgPrice and the Buy to Offer block at 7 to
        /// 10.
        /// </summary>
        public string Bebas
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string Jaminan
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }

        public string Buy
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }

        public string Sell
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }

        public string Bid
        {
            get { return Fields[9]; }
            set { Fields[9] = value; }
        }

        public string Offer
        {
            get { return Fields[10]; }
            set { Fields[10] = value; }
        }

        /// <summary>
        /// Balance is at 11; Balance2 is a separate slot at index 24.
        /// </summary>
        public string Balance
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }

        public string Profit
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }

        public string MarketPrice
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }

        /// <summary>
        /// ClosePrice, Liquidity and Haircut are at 14 to 16 here but at 8 to 10 in RTAllStockData,
        /// so values cannot be copied between the two by index.
        /// </summary>
        public string ClosePrice
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }

        public string Liquidity
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }

        public string Haircut
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }

        /// <summary>
        /// Box, Lpp and Bae fill 17 to 19.
        /// </summary>
        public string Box
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }

        public string Lpp
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }

        public string Bae
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }

        /// <summary>
        /// Borrow, Lend, Deliver and Receive take four consecutive slots, 20 to 23.
        /// </summary>
        public string Borrow
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }

        public string Lend
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }

        public string Deliver
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }

        public string Receive
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }

        public string Balance2
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }

        public string OnHand
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }

        /// <summary>
        /// FullSubscribed is at 26 here, 12 in RTClientCashData and 1 in RTSaveClientSubscribeData.
        /// </summary>
        public string FullSubscribed
        {
            get { return Fields[26]; }
            set { Fields[26] = value; }
        }

        public string RecordCount
        {
            get { return Fields[27]; }
            set { Fields[27] = value; }
        }

        /// <summary>
        /// StockName comes after RecordCount, at the final index 28, whereas RTAllStockData has it
        /// at 1.
        /// </summary>
        public string StockName
        {
            get { return Fields[28]; }
            set { Fields[28] = value; }
        }
        #endregion
	}
}
