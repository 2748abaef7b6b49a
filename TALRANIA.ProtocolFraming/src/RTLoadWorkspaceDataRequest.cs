/*
 * One-field LoadWorkspace request carrying a user id; it can be built empty or by wrapping a
 * received RTData, which then gets packet type "43", matching the reply, and a one-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Workspace
    /// </summary>
    public class RTLoadWorkspaceDataRequest : RTData
	{
		#region Constructors

        public RTLoadWorkspaceDataRequest(RTData source)
			:base(source)
		{
            PacketType = Convert.ToString(43, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
		}

		public RTLoadWorkspaceDataRequest()
			:base(1, EnumRemoteTradingFrame.LoadWorkspace)
		{}
		#endregion

		#region Field Properties

		public string UserId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
