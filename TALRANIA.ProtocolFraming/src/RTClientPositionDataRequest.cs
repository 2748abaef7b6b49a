/*
 * Names the nine slots of a ClientPosition request: a date, the user, three As-prefixed values,
 * Margin and NonMargin values, a client id and an office id. All are held as strings at fixed
 * Fields indexes 0 to 8.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPositionDataRequest : RTData
    {
        public RTClientPositionDataRequest(RTData source)
            : base(source)
        {
            // Uses the same "74" code as RTClientPositionData, which asserts 21 slots instead of
            // 9.
            PacketType = Convert.ToString(74, CultureInfo.InvariantCulture);
            // Nine matches indices 0 to 8, ending at OfficeId.
            AssertFieldCount(9);
        }
        public RTClientPositionDataRequest()
            : base(9, EnumRemoteTradingFrame.ClientPosition)
        {
        }
        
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
        /// User ID
        /// </summary>
        public string UserId 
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
        /// AsSales, AsDealer and AsController sit at 2 to 4 here. They sit at 3 to 5 in
        /// RTStockPositionDataRequest, where StockId takes index 1 and pushes UserId to 2.
        /// </summary>
        public string AsSales 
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
        
        public string AsDealer 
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
        
        public string AsController 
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
        /// Margin and NonMargin are separate text slots, 5 and 6. Nothing here ties one to the
        /// other.
        /// </summary>
        public string Margin 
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
        
        public string NonMargin 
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
        /// ClientId comes late, at index 7 after the role and margin slots, unlike
        /// RTClientPositionData, where it is index 1.
        /// </summary>
        public string ClientId 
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
        
        public string OfficeId 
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
    }
}
