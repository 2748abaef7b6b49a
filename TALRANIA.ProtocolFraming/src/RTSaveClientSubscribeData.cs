/*
 * Three-field SaveClientSubscribe record of a client id followed by FullSubscribed and
 * NoSubscribed. Built empty, or by wrapping a received RTData that gets packet type "84" and a
 * three-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Save Client Subscribe
    /// </summary>
    public class RTSaveClientSubscribeData : RTData
	{
		#region Constructors

        public RTSaveClientSubscribeData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(84, CultureInfo.InvariantCulture);
            AssertFieldCount(3);
        }

        public RTSaveClientSubscribeData()
            : base(3, EnumRemoteTradingFrame.SaveClientSubscribe)
        { }
        #endregion

        #region Field Properties

        public string ClientId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        /// <summary>
        /// Both subscription values are independent text slots, 1 and 2; nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public string FullSubscribed
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string NoSubscribed
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }
        #endregion
	}
}
