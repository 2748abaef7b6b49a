/*
 * Exposes the twelve settings of an InitBrokerInterface reply as named text properties at indexes
 * 0 to 11. A new instance is an empty frame of twelve slots; an RTData wrapped instead is given
 * packet type "35" and checked for twelve fields. The matching request sends no fields at all.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Init Broker Interface
    /// </summary>
    public class RTInitBrokerInterfaceData : RTData
	{
		#region Constructors

        public RTInitBrokerInterfaceData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(35, CultureInfo.InvariantCulture);
            // Twelve must match the base count below and NationalLimit's index 11 plus one.
            AssertFieldCount(12);
        }

        public RTInitBrokerInterfaceData()
            : base(12, EnumRemoteTradingFrame.InitBrokerInterface)
        {}
        #endregion

		#region Field Properties

        public string ApproveOrderEnable
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        /// <summary>
        /// The Default settings run contiguously from DefaultMarketId at 1 to DefaultMaxFreq at 7.
        /// </summary>
        public string DefaultMarketId
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string DefaultBoardId
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}

        public string DefaultOrderType
		{
            get { return Fields[3]; }
            set { Fields[3] = value; }
		}

        public string DefaultOrderExpire
		{
            get { return Fields[4]; }
            set { Fields[4] = value; }
		}

        public string DefaultMaxFraksiStep
		{
            get { return Fields[5]; }
            set { Fields[5] = value; }
		}

        public string DefaultMaxOrderLot
		{
            get { return Fields[6]; }
            set { Fields[6] = value; }
		}

        public string DefaultMaxFreq
		{
            get { return Fields[7]; }
            set { Fields[7] = value; }
		}

        public string MyFixRoutingCode
		{
            get { return Fields[8]; }
            set { Fields[8] = value; }
		}

        /// <summary>
        /// HardLimit, CurrencyRate and NationalLimit close the record at 9 to 11, after
        /// MyFixRoutingCode at 8.
        /// </summary>
        public string HardLimit
		{
            get { return Fields[9]; }
            set { Fields[9] = value; }
		}

        public string CurrencyRate
		{
            get { return Fields[10]; }
            set { Fields[10] = value; }
		}

        public string NationalLimit
		{
            get { return Fields[11]; }
            set { Fields[11] = value; }
		}
		#endregion
	}
}
