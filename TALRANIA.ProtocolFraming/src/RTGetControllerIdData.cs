/*
 * Two-field ControllerId reply pairing a client id at 0 with a controller id at 1. Wrapping a
 * received RTData sets packet type "39" and checks for two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Controller Id
    /// </summary>
    public class RTGetControllerIdData : RTData
	{
		#region Constructors

        public RTGetControllerIdData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(39, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTGetControllerIdData()
            : base(2, EnumRemoteTradingFrame.ControllerId)
		{ }
		#endregion

		#region Field Properties

        public string ClientId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        /// <summary>
        /// Same layout as RTGetDealerIdData, with the second slot holding the controller id
        /// instead.
        /// </summary>
        public string ControllerId
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        #endregion
    }
}
