/*
 * Gives names to the two slots of a CheckConnect frame, with Message at index 0 and vSeq at index
 * 1, both stored as plain strings.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTCheckConnectData : RTData
    {
        public RTCheckConnectData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(69, CultureInfo.InvariantCulture);
            // Uses the same "69" code and two-slot count as RTCheckConnectDataRequest, so either
            // class can wrap the same frame. They differ only in how they name slots 0 and 1.
            AssertFieldCount(2);
        }
        public RTCheckConnectData()
            : base(2, EnumRemoteTradingFrame.CheckConnect)
        {
        }
        
        /// <summary>
        /// Pesan
        /// </summary>
        public string Message 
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
        /// Urutan pesan dalam server
        /// </summary>
        public string vSeq 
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
