/*
 * Gives named access to a 31-field daily stock record. The parameterless constructor creates an
 * empty AllStock frame with 31 slots; the RTData constructor takes a received frame, replaces its
 * packet type with "34" and checks that it has 31 fields. Every property maps one name to one
 * fixed index, 0 through 30, and stores text only, so no numeric or flag conversion happens in
 * this type.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Daily data Data Stock
    /// </summary>
    public class RTAllStockData : RTData
	{
		#region Constructors

        public RTAllStockData(RTData source)
            :base(source)
        {
            // RTAllStockDataRequest stamps the same "34", so the two wrappers differ here only in
            // the field count checked next.
            PacketType = Convert.ToString(34, CultureInfo.InvariantCulture);
            // 31 must stay equal to the count passed by the other constructor and to the highest
            // index used below plus one; adding a field means changing all three.
            AssertFieldCount(31);
        }

        public RTAllStockData()
            : base(31, EnumRemoteTradingFrame.AllStock)
		{ }
		#endregion

		#region Field Properties

        public string StockId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}

        public string StockName
		{
			get { return Fields[1]; }
			set { Fields[1] = value; }
		}

        public string StockType
		{
			get { return Fields[2]; }
			set { Fields[2] = value; }
		}

        public string Scriptless
		{
			get { return Fields[3]; }
			set { Fields[3] = value; }
		}

        public string LotInShare
		{
			get { return Fields[4]; }
			set { Fields[4] = value; }
		}

        public string PreOpening
		{
			get { return Fields[5]; }
			set { Fields[5] = value; }
		}

        public string CurrencyId
		{
			get { return Fields[6]; }
			set { Fields[6] = value; }
		}

        public string StockOptionId
		{
			get { return Fields[7]; }
			set { Fields[7] = value; }
		}

        /// <summary>
        /// ClosePrice sits at 8 here but at 14 in RTClientStockData, so the two records cannot
        /// share index constants.
        /// </summary>
        public string ClosePrice
		{
			get { return Fields[8]; }
			set { Fields[8] = value; }
		}

        public string Liquidity
		{
			get { return Fields[9]; }
			set { Fields[9] = value; }
		}

        /// <summary>
        /// Haircut is at 10 here and at 16 in RTClientStockData; MarginHaircut, a separate slot, is
        /// at 21.
        /// </summary>
        public string Haircut
		{
			get { return Fields[10]; }
			set { Fields[10] = value; }
		}

        public string IncomeTax
		{
			get { return Fields[11]; }
			set { Fields[11] = value; }
		}

        public string MinimumStep
		{
			get { return Fields[12]; }
			set { Fields[12] = value; }
		}

        public string Margin
		{
			get { return Fields[13]; }
			set { Fields[13] = value; }
		}

        public string Short
		{
			get { return Fields[14]; }
			set { Fields[14] = value; }
		}

        /// <summary>
        /// RecordRowNumber (15) and RecordCount (16) are adjacent; RTAllBoardData keeps its row
        /// number at index 3.
        /// </summary>
        public string RecordRowNumber
		{
			get { return Fields[15]; }
			set { Fields[15] = value; }
		}

        public string RecordCount
		{
			get { return Fields[16]; }
			set { Fields[16] = value; }
		}

        public string SuspendBuy
        {
            get { return Fields[17]; }
            set { Fields[17] = value; }
        }

        public string SuspendSell
        {
            get { return Fields[18]; }
            set { Fields[18] = value; }
        }

        /// <summary>
        /// Index 19; RTAllStockDataRequest carries a field of the same name in its only slot.
        /// </summary>
        public string VersionRevision
        {
            get { return Fields[19]; }
            set { Fields[19] = value; }
        }

        public string SectorID
        {
            get { return Fields[20]; }
            set { Fields[20] = value; }
        }

        public string MarginHaircut
        {
            get { return Fields[21]; }
            set { Fields[21] = value; }
        }

        /// <summary>
        /// The three product limits occupy consecutive slots 22 to 24, followed by the two
        /// multipliers at 25 and 26.
        /// </summary>
        public string RegProductLimit
        {
            get { return Fields[22]; }
            set { Fields[22] = value; }
        }

        public string MarginProductLimit
        {
            get { return Fields[23]; }
            set { Fields[23] = value; }
        }

        public string InstProductLimit
        {
            get { return Fields[24]; }
            set { Fields[24] = value; }
        }

        public string RegMultiplier
        {
            get { return Fields[25]; }
            set { Fields[25] = value; }
        }

        public string OTMultiplier
        {
            get { return Fields[26]; }
            set { Fields[26] = value; }
        }

        public string StockCategory
        {
            get { return Fields[27]; }
            set { Fields[27] = value; }
        }

        public string MarketId
        {
            get { return Fields[28]; }
            set { Fields[28] = value; }
        }

        public string Remarks2
        {
            get { return Fields[29]; }
            set { Fields[29] = value; }
        }

        /// <summary>
        /// Last slot, index 30, which is why both constructors use 31.
        /// </summary>
        public string IsSyariah
        {
            get { return Fields[30]; }
            set { Fields[30] = value; }
        }
        #endregion
	}
}
