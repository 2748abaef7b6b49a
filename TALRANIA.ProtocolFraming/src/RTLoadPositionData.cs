/*
 * Names the five slots of a LoadPosition frame: user, a list-view name, a position, a width and a
 * font size, stored as strings in Fields[0] to Fields[4]. RTSavePositionData uses the same five
 * names at the same indexes, so one can be filled from the other index for index.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTLoadPositionData : RTData
    {
        public RTLoadPositionData(RTData source)
            : base(source)
        {
            // Replaces the source's PacketType with "71". RTLoadPositionDataRequest sets the same
            // code but asserts two slots.
            PacketType = Convert.ToString(71, CultureInfo.InvariantCulture);
            // Five slots, 0 to 4, ending at FontSize.
            AssertFieldCount(5);
        }
        public RTLoadPositionData()
            : base(5, EnumRemoteTradingFrame.LoadPosition)
        {
        }
        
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
        
        public string NamaListView 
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
        
        public string Position 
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
        
        /// <summary>
        /// Width and FontSize are text. A layout value such as "120" must be parsed by the caller.
        /// </summary>
        public string Width 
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
        
        public string FontSize 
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
    }
}
