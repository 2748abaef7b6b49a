/*
 * Builds an InitBrokerInterface request with zero fields, so it exposes no properties.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTInitBrokerInterfaceDataRequest : RTData
	{
		#region Constructors

		public RTInitBrokerInterfaceDataRequest()
            : base(0, EnumRemoteTradingFrame.InitBrokerInterface)
		{ }
		#endregion
	}
}
