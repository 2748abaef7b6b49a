/*
 * Presents a 17-field client cash record as named text properties. The parameterless constructor
 * makes an empty ClientCash frame; the RTData constructor restamps a received frame as packet type
 * "82" and checks for 17 fields. Properties map straight onto indexes 0 to 16 with no conversion.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client Cash
    /// </summary>
    public class RTClientCashData : RTData
	{
		#region Constructors

        public RTClientCashData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(82, CultureInfo.InvariantCulture);
            // 17 has to agree with the base count below and with BeginSell, the last property, at
            // index 16.
            AssertFieldCount(17);
        }

        public RTClientCashData()
            : base(17, EnumRemoteTradingFrame.ClientCash)
        { }
        #endregion

        #region Field Properties

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string CurrencyId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        /// <summary>
        /// The name here is CurencyRate, while RTClientStockData and RTInitBrokerInterfaceData
        /// expose CurrencyRate; callers must use each as declared.
        /// </summary>
        public string CurencyRate
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        public string Deposit
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        /// <summary>
        /// AC, AR and AP fill consecutive indexes 4 to 6.
        /// </summary>
        public string AC
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }

        public string AR
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string AP
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }

        /// <summary>
        /// Buy, Sell, Bid and Offer occupy 7 to 10, the same indexes they have in
        /// RTClientStockData.
        /// </summary>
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

        public string TradeLimit
        {
            get { return Fields[11]; }
            set { Fields[11] = value; }
        }

        public string FullSubscribed
        {
            get { return Fields[12]; }
            set { Fields[12] = value; }
        }

        /// <summary>
        /// RecordCount is at 13 here, 27 in RTClientStockData and 16 in RTAllStockData.
        /// </summary>
        public string RecordCount
        {
            get { return Fields[13]; }
            set { Fields[13] = value; }
        }

        public string Interest
        {
            get { return Fields[14]; }
            set { Fields[14] = value; }
        }

        /// <summary>
        /// BeginBuy and BeginSell are the final two slots, 15 and 16.
        /// </summary>
        public string BeginBuy
        {
            get { return Fields[15]; }
            set { Fields[15] = value; }
        }

        public string BeginSell
        {
            get { return Fields[16]; }
            set { Fields[16] = value; }
        }

        #endregion
	}
}
