/*
 * Maps the 18 positional slots of a StockPosition frame onto named string properties: stock and
 * client ids, client name, currency, prices, balance, values, profit figures, Bebas and Jaminan,
 * and buy, sell, bid and offer figures. Each property reads or writes one Fields index with no
 * parsing, and indexes 0 to 17 are each used once. RTStockPositionDataRequest shares code "73" but
 * asserts six slots.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTStockPositionData : RTData
    {
        public RTStockPositionData(RTData source)
            : base(source)
        {
            // Replaces the source's PacketType with "73", formatted with the invariant culture.
            PacketType = Convert.ToString(73, CultureInfo.InvariantCulture);
            // 18 is Offer's index, 17, plus one.
            AssertFieldCount(18);
        }
        public RTStockPositionData()
            : base(18, EnumRemoteTradingFrame.StockPosition)
        {
        }
        
        /// <summary>
        /// StockId leads at index 0 and ClientId follows at 1, the reverse of
        /// RTClientPortfolioDetailData, which has ClientId at 0 and StockId at 1.
        /// </summary>
        public string StockId 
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
        
        public string ClientId 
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
        /// ClientName at 2 and CurrencyId at 3 match RTClientPositionData.
        /// </summary>
        public string ClientName 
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
        
        /// <summary>
        /// AvgPrice at 4 is followed by ClosePrice at 5. RTClientPortfolioDetailData keeps
        /// ClosePrice much further down, at 18.
        /// </summary>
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
        
        public string ClosePrice 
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
        /// Balance sits at 6 here and at 2 in RTClientPortfolioDetailData.
        /// </summary>
        public string Balance 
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
        
        /// <summary>
        /// StockValue, MarketValue and LQValue take 7, 8 and 9 in that order.
        /// </summary>
        public string StockValue 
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
        
        public string LQValue 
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
        
        /// <summary>
        /// Profit is at 10 and UnrealizedGainLoss at 11. RTClientPortfolioDetailData names its
        /// matching slot Unrealized and places it at 10.
        /// </summary>
        public string Profit 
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
        
        public string UnrealizedGainLoss 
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
        
        /// <summary>
        /// Bebas and Jaminan at 12 and 13 are one higher than in RTClientPortfolioDetailData.
        /// </summary>
        public string Bebas 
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
        
        public string Jaminan 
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
        
        /// <summary>
        /// Buy, Sell, Bid and Offer close the record at 14 to 17.
        /// </summary>
        public string Buy 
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
        
        public string Sell 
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
        
        public string Bid 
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
        
        public string Offer 
        { 
            get 
            { 
                return Fields[17]; 
            } 
            set 
            { 
                // Setters write into the same index their getters read, with no check applied in
                // this class.
                Fields[17] = value; 
            } 
        }
    }
}
