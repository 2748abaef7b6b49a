/*
 * Names the seven slots of an IncrementCashStock frame: a buy/sell marker, client, currency,
 * price, volume, a toggle code and the user. RTIncrementClientStockData uses the same code "68",
 * the same count and the same indexes, except that slot 2 is read as CurrencyId here and as
 * StockId there. The same frame can therefore be read through either class.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTIncrementClientCashData : RTData
    {
        public RTIncrementClientCashData(RTData source)
            : base(source)
        {
            // Overwrites the source's PacketType with "68", the same value the stock variant sets.
            PacketType = Convert.ToString(68, CultureInfo.InvariantCulture);
            // Seven slots, 0 to 6, ending at UserId.
            AssertFieldCount(7);
        }
        public RTIncrementClientCashData()
            : base(7, EnumRemoteTradingFrame.IncrementCashStock)
        {
        }
        
        /// <summary>
        /// Index 0 is kept as text. This class applies no check on which values mark buy or sell.
        /// </summary>
        public string BuySell 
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
        
        /// <summary>
        /// Client ID
        /// </summary>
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
        /// Kode Currency
        /// </summary>
        public string CurrencyId 
        { 
            // Index 2 is the only position read differently from RTIncrementClientStockData, which
            // calls it StockId.
            get 
            { 
                return Fields[2]; 
            } 
            set 
            { 
                Fields[2] = value; 
            } 
        }
        
        /// <summary>
        /// Harga Cash
        /// </summary>
        public string Price 
        { 
            // Price and Volume at 3 and 4 are strings. Multiplying, for example, "1000" by "5"
            // requires parsing both first.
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
        /// Volume
        /// </summary>
        public string Volume 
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
        
        /// <summary>
        /// Index 5, between Volume and UserId, passed through unchanged.
        /// </summary>
        public string ToggleCode 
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
        /// User id
        /// </summary>
        public string UserId 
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
    }
    
}
