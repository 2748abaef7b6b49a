/*
 * Names the five slots of a SavePosition frame: user, list-view name, position, width and font
 * size, as strings in Fields[0] to Fields[4]. The layout is identical to RTLoadPositionData, so
 * copying each property across, or each index 0 to 4, moves a whole record.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTSavePositionData : RTData
    {
        public RTSavePositionData(RTData source)
            : base(source)
        {
            // Overwrites the source's PacketType with "70". The load classes use "71".
            PacketType = Convert.ToString(70, CultureInfo.InvariantCulture);
            // Five slots, 0 to 4, ending at FontSize.
            AssertFieldCount(5);
        }
        public RTSavePositionData()
            : base(5, EnumRemoteTradingFrame.SavePosition)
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
        
        /// <summary>
        /// Kept as text at index 2, with no format imposed on it here.
        /// </summary>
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
