/*
 * Names the single slot of an OrderSplit request, OrderId at index 0, stored as a plain string.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTSuborderSplitDataRequest : RTData
    {
        public RTSuborderSplitDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(64, CultureInfo.InvariantCulture);
            // One slot under code "64", where RTSuborderSplitData uses the same code with nine
            // slots.
            AssertFieldCount(1);
        }
        public RTSuborderSplitDataRequest()
            : base(1, EnumRemoteTradingFrame.OrderSplit)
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
    }
}
