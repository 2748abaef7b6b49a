/*
 * Reads and writes a CheckConnect frame as a user identifier in Fields[0] and a terminal
 * identifier in Fields[1].
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTCheckConnectDataRequest : RTData
    {
        public RTCheckConnectDataRequest(RTData source)
            : base(source)
        {
            // Shares code "69" and a count of two with RTCheckConnectData. On the same frame,
            // UserId here reads the slot that class calls Message, and TerminalId reads the slot
            // it calls vSeq.
            PacketType = Convert.ToString(69, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }
        public RTCheckConnectDataRequest()
            : base(2, EnumRemoteTradingFrame.CheckConnect)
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
        /// Terminal ID
        /// </summary>
        public string TerminalId 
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
