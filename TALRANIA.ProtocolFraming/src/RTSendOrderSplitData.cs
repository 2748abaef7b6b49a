/*
 * Names the six slots of a SendOrderSplit frame: old and new order ids, the new volume, the user,
 * a new status and an approve status. RTApplyOrderSplitData has the same six names at the same
 * indexes under code "79", so a record can pass from one class to the other index for index. Each
 * property reads or writes one Fields entry with no conversion.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTSendOrderSplitData : RTData
    {
        public RTSendOrderSplitData(RTData source)
            : base(source)
        {
            // Replaces the source's PacketType with "65", formatted with the invariant culture.
            PacketType = Convert.ToString(65, CultureInfo.InvariantCulture);
            // Six slots, 0 to 5, ending at ApproveStatus.
            AssertFieldCount(6);
        }
        public RTSendOrderSplitData()
            : base(6, EnumRemoteTradingFrame.SendOrderSplit)
        {
        }
        
        /// <summary>
        /// Order ID
        /// </summary>
        public string OldOrderId 
        { 
            // Index 0 holds OldOrderId and index 1 NewOrderId. Assigning them the other way round
            // would place them the other way round in the frame.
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
        /// New Order ID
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
        
        /// <summary>
        /// New Volume Order
        /// </summary>
        public string NewOrderVolume 
        { 
            // Index 2 holds the volume as text. A value such as "500" is not converted here.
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
        /// New Status
        /// </summary>
        public string NewStatus 
        { 
            // NewStatus and ApproveStatus at 4 and 5 are separate text slots. This class does not
            // derive one from the other.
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
        /// Status Msg
        /// </summary>
        public string ApproveStatus 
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
