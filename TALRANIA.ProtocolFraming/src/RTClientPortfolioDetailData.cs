/*
 * Maps the 26 positional slots of a ClientPortfolioDetail frame onto named string properties. The
 * names cover a client and stock identifier, a balance, currency, prices, values, profit figures
 * and buy, sell, bid and offer counters. Each property reads or writes exactly one index of the
 * inherited Fields, and none parses, converts or validates its text, so numbers stay in whatever
 * format the frame carries. RTClientPortfolioDetailDataRequest shares packet code "76" but asserts
 * only two slots.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPortfolioDetailData : RTData
    {
        public RTClientPortfolioDetailData(RTData source)
            : base(source)
        {
            // Overwrites whatever PacketType came with the source with "76", the same code
            // RTClientPortfolioDetailDataRequest sets.
            PacketType = Convert.ToString(76, CultureInfo.InvariantCulture);
            // 26 is the highest index used below, 25 for SellRT, plus one. A new property at index
            // 26 requires raising both this count and the one passed to the base constructor.
            AssertFieldCount(26);
        }
        public RTClientPortfolioDetailData()
            : base(26, EnumRemoteTradingFrame.ClientPortfolioDetail)
        {
        }
        
        /// <summary>
        /// Slots 0 and 1 are the identifiers. RTClientPortfolioDetailDataRequest also puts ClientId
        /// at index 0, so both shapes agree on that position.
        /// </summary>
        public string ClientId 
        { 
            get 
            { 
                return Fields[0]; 
            } 
            set 
            { 
                Fields[0] = value; 
            } 
        }
        
        public string StockId 
        { 
            get 
            { 
                return Fields[1]; 
            } 
            set 
            { 
                Fields[1] = value; 
            } 
        }
        
        /// <summary>
        /// Like every figure below, Balance is kept as text. A value such as "1500" must be parsed
        /// by the caller before any arithmetic.
        /// </summary>
        public string Balance 
        { 
            get 
            { 
                return Fields[2]; 
            } 
            set 
            { 
                Fields[2] = value; 
            } 
        }
        
        public string CurrencyId 
        { 
            get 
            { 
                return Fields[3]; 
            } 
            set 
            { 
                Fields[3] = value; 
            } 
        }
        
        public string AvgPrice 
        { 
            get 
            { 
                return Fields[4]; 
            } 
            set 
            { 
                Fields[4] = value; 
            } 
        }
        
        public string MarketPrice 
        { 
            get 
            { 
                return Fields[5]; 
            } 
            set 
            { 
                Fields[5] = value; 
            } 
        }
        
        /// <summary>
        /// StockValue, LQValue and MarketValue sit at 6, 7 and 8 here. RTStockPositionData orders
        /// them StockValue 7, MarketValue 8 and LQValue 9, so copying by index between the two
        /// classes would mix them up.
        /// </summary>
        public string StockValue 
        { 
            get 
            { 
                return Fields[6]; 
            } 
            set 
            { 
                Fields[6] = value; 
            } 
        }
        
        public string LQValue 
        { 
            get 
            { 
                return Fields[7]; 
            } 
            set 
            { 
                Fields[7] = value; 
            } 
        }
        
        public string MarketValue 
        { 
            get 
            { 
                return Fields[8]; 
            } 
            set 
            { 
                Fields[8] = value; 
            } 
        }
        
        /// <summary>
        /// Profit and Unrealized are indexes 9 and 10 here. RTStockPositionData keeps Profit at 10
        /// and calls index 11 UnrealizedGainLoss.
        /// </summary>
        public string Profit 
        { 
            get 
            { 
                return Fields[9]; 
            } 
            set 
            { 
                Fields[9] = value; 
            } 
        }
        
        public string Unrealized 
        { 
            get 
            { 
                return Fields[10]; 
            } 
            set 
            { 
                Fields[10] = value; 
            } 
        }
        
        /// <summary>
        /// Bebas and Jaminan occupy 11 and 12, one lower than in RTStockPositionData, where they
        /// are 12 and 13.
        /// </summary>
        public string Bebas 
        { 
            get 
            { 
                return Fields[11]; 
            } 
            set 
            { 
                Fields[11] = value; 
            } 
        }
        
        public string Jaminan 
        { 
            get 
            { 
                return Fields[12]; 
            } 
            set 
            { 
                Fields[12] = value; 
            } 
        }
        
        /// <summary>
        /// Buy, Sell, Bid and Offer follow as 13 to 16. RTClientPositionData holds the same four
        /// names at 6 to 9, and RTStockPositionData at 14 to 17.
        /// </summary>
        public string Buy 
        { 
            get 
            { 
                return Fields[13]; 
            } 
            set 
            { 
                Fields[13] = value; 
            } 
        }
        
        public string Sell 
        { 
            get 
            { 
                return Fields[14]; 
            } 
            set 
            { 
                Fields[14] = value; 
            } 
        }
        
        public string Bid 
        { 
            get 
            { 
                return Fields[15]; 
            } 
            set 
            { 
                Fields[15] = value; 
            } 
        }
        
        public string Offer 
        { 
            get 
            { 
                return Fields[16]; 
            } 
            set 
            { 
                Fields[16] = value; 
            } 
        }
        
        public string Liquidity 
        { 
            get 
            { 
                return Fields[17]; 
            } 
            set 
            { 
                Fields[17] = value; 
            } 
        }
        
        /// <summary>
        /// ClosePrice sits at 18 here, while RTStockPositionData places it at 5, right after
        /// AvgPrice.
        /// </summary>
        public string ClosePrice 
        { 
            get 
            { 
                return Fields[18]; 
            } 
            set 
            { 
                Fields[18] = value; 
            } 
        }
        
        public string Haircut 
        { 
            get 
            { 
                return Fields[19]; 
            } 
            set 
            { 
                Fields[19] = value; 
            } 
        }
        
        /// <summary>
        /// RecordCount at 20 is carried as text like every other slot. Nothing in this class reads
        /// it to size or count anything.
        /// </summary>
        public string RecordCount 
        { 
            get 
            { 
                return Fields[20]; 
            } 
            set 
            { 
                Fields[20] = value; 
            } 
        }
        
        public string MultiPlier 
        { 
            get 
            { 
                return Fields[21]; 
            } 
            set 
            { 
                Fields[21] = value; 
            } 
        }
        
        public string ProductLimit 
        { 
            get 
            { 
                return Fields[22]; 
            } 
            set 
            { 
                Fields[22] = value; 
            } 
        }
        
        public string BidAmount 
        { 
            get 
            { 
                return Fields[23]; 
            } 
            set 
            { 
                Fields[23] = value; 
            } 
        }
        
        /// <summary>
        /// BuyRT and SellRT are the last two slots, 24 and 25, and are separate from Buy and Sell
        /// at 13 and 14.
        /// </summary>
        public string BuyRT 
        { 
            get 
            { 
                return Fields[24]; 
            } 
            set 
            { 
                Fields[24] = value; 
            } 
        }
        
        public string SellRT 
        { 
            get 
            { 
                return Fields[25]; 
            } 
            // Like the other setters, this writes straight into the same Fields index the getter
            // reads, with no check applied in this class.
            set 
            { 
                Fields[25] = value; 
            } 
        }
    }
}
