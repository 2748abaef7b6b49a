/*
 * Names the seven slots of a SaveOrderSplit request: the order id, a market order id, a new
 * volume, the user, the client, the order price and an over-limit value, each a raw string in
 * Fields. It shares packet code "66" with RTSaveOrderSplitData, whose two slots reuse index 0 for
 * OrderId but hold NewOrderId at index 1, where this class holds MarketOrderId.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTSaveOrderSplitDataRequest : RTData
    {
        public RTSaveOrderSplitDataRequest(RTData source)
            : base(source)
        {
            // Overwrites the source's PacketType with "66".
            PacketType = Convert.ToString(66, CultureInfo.InvariantCulture);
            // Seven slots, indices 0 to 6, ending at OverLimit.
            AssertFieldCount(7);
        }
        public RTSaveOrderSplitDataRequest()
            : base(7, EnumRemoteTradingFrame.SaveOrderSplit)
        {
        }
        
        /// <summary>
        /// Order ID
        /// </summary>
        public string OrderId 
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
        /// Order ID di BEI
        /// </summary>
        public string MarketOrderId 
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
        /// Volume Order Baru
        /// </summary>
        public string NewOrderVolume 
        { 
            // Index 2 is the same position RTSendOrderSplitData and RTApplyOrderSplitData use for
            // NewOrderVolume, and UserId at 3 lines up with them too.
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
        /// User ID
        /// </summary>
        public string UserId 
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
        /// Client ID
        /// </summary>
        public string ClientId 
        { 
            // ClientId is index 4 here, a position the other split classes use for NewStatus.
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
        /// Order Harga
        /// </summary>
        public string OrderPrice 
        { 
            // Text like every slot. A price such as "1250" is not parsed here.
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
        /// Over Limit
        /// </summary>
        public string OverLimit 
        { 
            // Index 6. RTClientPortfolioHeaderData has a property with the same name at index 14.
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
