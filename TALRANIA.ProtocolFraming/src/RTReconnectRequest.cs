/*
 * Names the three slots of a Reconnect frame: user id, terminal id and password, held as strings
 * in Fields[0] to Fields[2].
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTReconnectRequest : RTData
    {
        public RTReconnectRequest(RTData source)
            : base(source)
        {
            // Replaces the source's PacketType with "77", formatted with the invariant culture.
            PacketType = Convert.ToString(77, CultureInfo.InvariantCulture);
            // Three matches UserID, TerminalID and Password at indices 0 to 2.
            AssertFieldCount(3);
        }
        public RTReconnectRequest()
            : base(3, EnumRemoteTradingFrame.Reconnect)
        {
        }
        
        public string UserID 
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
        
        public string TerminalID 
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
        /// Index 2 is the last of the three slots asserted above.
        /// </summary>
        public string Password 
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
