/*
 * Maps the 21 positional slots of a ClientPosition frame onto named string properties: a date,
 * client id and name, currency, limits, buy, sell, bid and offer figures, values, office and sales
 * ids, and margin figures and ratios. Each property reads or writes one Fields index without
 * parsing. RTClientPositionDataRequest shares code "74" but carries a different set of nine slots.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPositionData : RTData
    {
        public RTClientPositionData(RTData source)
            : base(source)
        {
            // Replaces the source's PacketType with "74", formatted with the invariant culture.
            PacketType = Convert.ToString(74, CultureInfo.InvariantCulture);
            // 21 covers indices 0 to 20, ending at ForceSellRatio, with every index used once.
            AssertFieldCount(21);
        }
        public RTClientPositionData()
            : base(21, EnumRemoteTradingFrame.ClientPosition)
        {
        }
        
        /// <summary>
        /// Date is index 0, as in RTClientPositionDataRequest, but ClientId moves from index 7 in
        /// the request to index 1 here.
        /// </summary>
        public string Date 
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
        /// ClientName at 2 and CurrencyId at 3 match the positions RTStockPositionData uses for the
        /// same names.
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
        /// CreditLimit at 4 and AC at 5 come before the trade counters.
        /// </summary>
        public string CreditLimit 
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
        
        public string AC 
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
        /// Buy, Sell, Bid and Offer take 6 to 9. RTClientPortfolioDetailData places the same names
        /// at 13 to 16, and RTStockPositionData at 14 to 17.
        /// </summary>
        public string Buy 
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
        
        public string Sell 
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
        
        public string Bid 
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
        
        public string Offer 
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
        /// MarketValue comes before LQValue here (10, 11), while RTClientPortfolioDetailData puts
        /// LQValue first (7, 8).
        /// </summary>
        public string MarketValue 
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
        
        public string LQValue 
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
        /// Deposit and TradeLimit occupy 12 and 13, each as raw text.
        /// </summary>
        public string Deposit 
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
        
        public string TradeLimit 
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
        /// OfficeId and SalesId are 14 and 15 here, two higher than in RTClientPortfolioHeaderData.
        /// </summary>
        public string OfficeId 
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
        
        public string SalesId 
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
        
        /// <summary>
        /// CashMargin and StockMargin at 16 and 17 are separate slots. This class does not combine
        /// them into a total.
        /// </summary>
        public string CashMargin 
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
        
        public string StockMargin 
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
        /// The three ratios occupy 18 to 20, in the same order RTClientPortfolioHeaderData uses at
        /// 20 to 22.
        /// </summary>
        public string MarginRatio 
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
        
        public string TopUpRatio 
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
        
        public string ForceSellRatio 
        { 
            get 
            { 
                return Fields[20]; 
            } 
            set 
            { 
                // Setters write into the same index their getters read, with no check applied in
                // this class.
                Fields[20] = value; 
            } 
        }
    }
}
