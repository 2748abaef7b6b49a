/*
 * Builds a one-field ClientARAP request that carries just a user id in slot 0; it has no
 * constructor for wrapping a received frame.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client AR/AP
    /// </summary>
    public class RTClientARAPDataRequest : RTData
	{
		#region Constructors

		public RTClientARAPDataRequest()
            : base(1, EnumRemoteTradingFrame.ClientARAP)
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
