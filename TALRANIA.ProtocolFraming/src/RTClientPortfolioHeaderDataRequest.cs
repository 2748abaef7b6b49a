/*
 * Names the single slot of a ClientPortfolioHeader request, ClientId at index 0, and sets code
 * "75" when built from existing RTData.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTClientPortfolioHeaderDataRequest : RTData
    {
        public RTClientPortfolioHeaderDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(75, CultureInfo.InvariantCulture);
            // One slot, against 43 in RTClientPortfolioHeaderData, although both use "75".
            AssertFieldCount(1);
        }
        public RTClientPortfolioHeaderDataRequest()
            : base(1, EnumRemoteTradingFrame.ClientPortfolioHeader)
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
    }
}
