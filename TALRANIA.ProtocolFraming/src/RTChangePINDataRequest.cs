/*
 * Names the three positional slots of a ChangePin frame: UserId at Fields[0], OldPIN at Fields[1]
 * and NewPIN at Fields[2], each held exactly as the string assigned or received.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTChangePINDataRequest : RTData
    {
        public RTChangePINDataRequest(RTData source)
            : base(source)
        {
            // Overwrites any PacketType inherited from the source with the text "106", formatted
            // with the invariant culture.
            PacketType = Convert.ToString(106, CultureInfo.InvariantCulture);
            // Three matches indices 0, 1 and 2 used by UserId, OldPIN and NewPIN. A fourth
            // property would need this count and the base count raised to four.
            AssertFieldCount(3);
        }
        public RTChangePINDataRequest()
            : base(3, EnumRemoteTradingFrame.ChangePin)
        {
        }
        
        /// <summary>
        /// User ID
        /// </summary>
        public string UserId 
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
        /// Old Password
        /// </summary>
        public string OldPIN 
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
        /// New Password
        /// </summary>
        public string NewPIN 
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
    }
}
