/*
 * Two-field SaveWorkspace record pairing a user id at 0 with the workspace text at 1. It is
 * created empty or from a received RTData, which is restamped as packet type "42" and checked for
 * two fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Save Workspace
    /// </summary>
    public class RTSaveWorkspaceData : RTData
	{
		#region Constructors

        public RTSaveWorkspaceData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(42, CultureInfo.InvariantCulture);
            AssertFieldCount(2);
        }

        public RTSaveWorkspaceData()
            : base(2, EnumRemoteTradingFrame.SaveWorkspace)
		{ }
		#endregion

		#region Field Properties

        public string UserId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string Workspace
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }
        #endregion
    }
}
