/*
 * Maps a six-slot RTData frame for the ApplyOrderSplit exchange onto named string properties, each
 * reading or writing one fixed index of the inherited Fields. The constructor that takes an RTData
 * wraps existing data and sets PacketType to "79". The parameterless one passes a count of six and
 * the ApplyOrderSplit frame value to the base constructor. RTSendOrderSplitData uses the same six
 * names at the same indexes, so values can be copied between the two index for index.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTApplyOrderSplitData : RTData
    {

        public RTApplyOrderSplitData(RTData source)
            : base(source)
        {
            // Runs after base(source), so whatever PacketType the source carried is replaced by
            // the text "79". The invariant culture keeps that text independent of the thread's
            // culture.
            PacketType = Convert.ToString(79, CultureInfo.InvariantCulture);
            // Six lines up with indices 0 through 5 used by the properties below. Adding a
            // property at index 6 means raising this count and the one passed to the base
            // constructor together.
            AssertFieldCount(6);
        }
        public RTApplyOrderSplitData()
            : base(6, EnumRemoteTradingFrame.ApplyOrderSplit)
        {
        }
        
        /// <summary>
        /// Order ID
        /// </summary>
        public string OldOrderId 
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
        /// Order ID Baru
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
        /// Order Volume Baru
        /// </summary>
        public string NewOrderVolume 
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
            get 
            { 
                return Fields[4]; 
            } 
            set 
            { 
                Fields[4] = value; 
            } 
        }
        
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
