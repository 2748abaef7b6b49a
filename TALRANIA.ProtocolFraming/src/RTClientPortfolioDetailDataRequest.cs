/*
 * Reads and writes the two-slot ClientPortfolioDetail request, naming index 0 as the client and
 * index 1 as a date string.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPortfolioDetailDataRequest : RTData
    {
        public RTClientPortfolioDetailDataRequest(RTData source)
            : base(source)
        {
            // Uses the same "76" code as the 26-slot RTClientPortfolioDetailData. The two classes
            // differ in the count asserted, 2 here and 26 there.
            PacketType = Convert.ToString(76, CultureInfo.InvariantCulture);
            // Two matches ClientId at index 0 and Date at index 1.
            AssertFieldCount(2);
        }
        public RTClientPortfolioDetailDataRequest()
            : base(2, EnumRemoteTradingFrame.ClientPortfolioDetail)
        {
        }
        
        /// <summary>
        /// Client ID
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
        
        /// <summary>
        /// Transaction Date
        /// </summary>
        public string Date 
        { 
            // Stored exactly as given, with no date format applied or checked here.
            get 
            { 
                return Fields[1]; 
            } 
            set 
            { 
                Fields[1] = value; 
            } 
        }
    }
}
