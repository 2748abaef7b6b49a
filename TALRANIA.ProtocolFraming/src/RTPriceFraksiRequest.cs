/*
 * Builds a field-less PriceFraksi request; it has no properties.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTPriceFraksiRequest : RTData
	{
		#region Constructors

		public RTPriceFraksiRequest()
            : base(0, EnumRemoteTradingFrame.PriceFraksi)
		{ }
		#endregion
	}
}
