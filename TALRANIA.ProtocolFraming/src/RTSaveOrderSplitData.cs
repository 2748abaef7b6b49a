/*
 * Names the two slots of a SaveOrderSplit frame, an order id and a new order id, both stored as
 * strings.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTSaveOrderSplitData : RTData
    {
        public RTSaveOrderSplitData(RTData source)
            : base(source)
        {
            // Shares "66" with RTSaveOrderSplitDataRequest, which asserts seven slots where this
            // class asserts two.
            PacketType = Convert.ToString(66, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }
        public RTSaveOrderSplitData()
            : base(2, EnumRemoteTradingFrame.SaveOrderSplit)
        {
        }
        
        /// <summary>
        /// Kode Order ID baru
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
        /// Index 1. In RTSaveOrderSplitDataRequest the same index holds MarketOrderId instead.
        /// </summary>
        public string NewOrderId 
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
    }
}
