/*
 * One-field ControllerId request carrying a client id in slot 0. Besides the empty-frame
 * constructor, a received RTData can be wrapped; it is restamped with packet type "39", shared
 * with the reply type, and checked for one field.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Controller Id
    /// </summary>
    public class RTGetControllerIdDataRequest : RTData
	{
		#region Constructors

        public RTGetControllerIdDataRequest(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(39, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTGetControllerIdDataRequest()
            : base(1, EnumRemoteTradingFrame.ControllerId)
		{ }
		#endregion

		#region Field Properties

        public string ClientId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
