/*
 * One-field LoadWorkspace reply whose single slot holds the workspace as text. Wrapping a received
 * RTData stamps packet type "43" and checks for one field.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Workspace
    /// </summary>
    public class RTLoadWorkspaceData : RTData
	{
		#region Constructors

        public RTLoadWorkspaceData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(43, CultureInfo.InvariantCulture);
            AssertFieldCount(1);
        }

        public RTLoadWorkspaceData()
            : base(1, EnumRemoteTradingFrame.LoadWorkspace)
		{ }
		#endregion

		#region Field Properties

        /// <summary>
        /// Slot 1 of RTSaveWorkspaceData holds a field of the same name.
        /// </summary>
        public string Workspace
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }
        #endregion
    }
}
