/*
 * Builds a one-field AllBroker request carrying only a version revision in slot 0; no constructor
 * here wraps a received frame.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTAllBrokerDataRequest : RTData
	{
		#region Constructors
		public RTAllBrokerDataRequest()
            : base(1, EnumRemoteTradingFrame.AllBroker)
		{ }
		#endregion

		#region Field Properties

        public string VersionRevision
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}
		#endregion
	}
}
