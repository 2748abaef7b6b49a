/*
 * Two-field reply for the ClientApprove frame: ClientId at 0 and Approve at 1, both text. A
 * received RTData is restamped as packet type "40" and checked for two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Client Approve
    /// </summary>
    public class RTGetClientApproveData : RTData
	{
		#region Constructors

        public RTGetClientApproveData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(40, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTGetClientApproveData()
            : base(2, EnumRemoteTradingFrame.ClientApprove)
		{ }
		#endregion

		#region Field Properties

        public string ClientId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        /// <summary>
        /// Approve is stored as text; nothing here limits it to particular values.
        /// </summary>
        public string Approve
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        #endregion
    }
}
