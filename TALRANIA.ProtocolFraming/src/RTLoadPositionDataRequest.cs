/*
 * Reads the two slots of a LoadPosition request, UserId and NamaListView, at the same first two
 * indexes RTLoadPositionData uses.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTLoadPositionDataRequest : RTData
    {
        public RTLoadPositionDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(71, CultureInfo.InvariantCulture);
            // Two slots, against five in RTLoadPositionData under the same "71" code.
            AssertFieldCount(2);
        }
        public RTLoadPositionDataRequest()
            : base(2, EnumRemoteTradingFrame.LoadPosition)
        {
        }
        
        /// <summary>
        /// User ID
        /// </summary>
        public string UserId 
        { 
            // Only a getter is defined, so this class itself offers no way to assign slots 0 and
            // 1.
            get 
            { 
                return Fields[0]; 
            }
        }
        
        /// <summary>
        /// Nama Form
        /// </summary>
        public string NamaListView 
        { 
            get 
            { 
                return Fields[1]; 
            } 
        }
    }
}
