/*
 * One-field ClientCash request whose slot 0 holds a user id; with only a parameterless
 * constructor, it cannot be built from an existing RTData.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client Cash
    /// </summary>
    public class RTClientCashDataRequest : RTData
	{
		#region Constructors

		public RTClientCashDataRequest()
            : base(1, EnumRemoteTradingFrame.ClientCash)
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
