/*
 * Wraps a one-slot ChangeExpPassword frame whose only field, DayExpire, is kept as the raw string
 * in Fields[0], with no parsing into a number.
 */
using System;
using TALRANIA.ProtocolFraming;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTChangeTimeExpirePasswordData : RTData
    {
        public RTChangeTimeExpirePasswordData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(63, CultureInfo.InvariantCulture);
            // One slot, because DayExpire at index 0 is the whole payload.
            AssertFieldCount(1);
        }
        public RTChangeTimeExpirePasswordData()
            : base(1, EnumRemoteTradingFrame.ChangeExpPassword)
        {
        }
        
        public string DayExpire 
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
    }
}
