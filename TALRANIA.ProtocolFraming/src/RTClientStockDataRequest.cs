/*
 * Builds the one-field ClientStock request, its slot 0 being a user id; like the cash and AR/AP
 * requests it has no RTData constructor.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client Stock
    /// </summary>
    public class RTClientStockDataRequest : RTData
	{
		#region Constructors

		public RTClientStockDataRequest()
            : base(1, EnumRemoteTradingFrame.ClientStock)
		{ }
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
