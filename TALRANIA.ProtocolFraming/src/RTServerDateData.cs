/*
 * Two-field ServerDate reply with Date at 0 and Time at 1, both kept as separate text slots that
 * nothing here parses or combines. Wrapping a received RTData sets packet type "36" and checks for
 * two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Server Date Time
    /// </summary>
    public class RTServerDateData : RTData
	{
		#region Constructors

        public RTServerDateData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(36, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTServerDateData()
            : base(2, EnumRemoteTradingFrame.ServerDate)
        {}
        #endregion

		#region Field Properties

        public string Date
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string Time
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        #endregion
    }
}
