/*
 * Names the six slots of a StockPosition request: a date, a stock id, the user and three
 * As-prefixed values, all strings at Fields[0] to Fields[5].
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTStockPositionDataRequest : RTData
    {
        public RTStockPositionDataRequest(RTData source)
            : base(source)
        {
            // Uses the same "73" code as the 18-slot RTStockPositionData.
            PacketType = Convert.ToString(73, CultureInfo.InvariantCulture);
            // Six matches indices 0 to 5, ending at AsController.
            AssertFieldCount(6);
        }
        public RTStockPositionDataRequest()
            : base(6, EnumRemoteTradingFrame.StockPosition)
        {
        }
        
        /// <summary>
        /// Date and StockId at 0 and 1 put UserId at 2. That is one later than in
        /// RTClientPositionDataRequest, which has no stock slot.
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
        
        /// <summary>
        /// Stock ID
        /// </summary>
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
        /// User ID
        /// </summary>
        public string UserId 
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
        
        /// <summary>
        /// AsSales, AsDealer and AsController occupy 3 to 5, each shifted by one compared with
        /// RTClientPositionDataRequest.
        /// </summary>
        public string AsSales 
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
        
        public string AsDealer 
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
        
        public string AsController 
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
    }
}
