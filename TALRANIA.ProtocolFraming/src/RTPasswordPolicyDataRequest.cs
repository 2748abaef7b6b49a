/*
 * One-field LoadPolicy request carrying a user id in slot 0, built only through its parameterless
 * constructor.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTPasswordPolicyDataRequest : RTData
	{
		#region Constructors

		public RTPasswordPolicyDataRequest()
            : base(1, EnumRemoteTradingFrame.LoadPolicy)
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
