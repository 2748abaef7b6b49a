/*
 * Exposes six password policy settings from a LoadPolicy reply as text slots 0 to 5. A new
 * instance is an empty frame of six slots; a wrapped RTData receives packet type "108" and a
 * six-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Load All Policy
    /// </summary>
    public class RTPasswordPolicyData : RTData
	{
		#region Constructors

        public RTPasswordPolicyData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(108, CultureInfo.InvariantCulture);
            AssertFieldCount(6);
        }

        public RTPasswordPolicyData()
            : base(6, EnumRemoteTradingFrame.LoadPolicy)
		{ }
		#endregion

		#region Field Properties

        public string PasswordCharType
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        /// <summary>
        /// Counts and lengths such as MaxLoginRetry are kept as strings, so no range check happens
        /// in this type.
        /// </summary>
        public string MaxLoginRetry
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string MinPasswordLenght
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}

        public string ChangePasswordFirstLogin
		{
			get { return Fields[3]; }
			set { Fields[3] = value; }
		}

        public string ExpiredPassword
		{
			get { return Fields[4]; }
			set { Fields[4] = value; }
		}

        /// <summary>
        /// MinPINLenght is the last slot, index 5, which the count of six accounts for.
        /// </summary>
        public string MinPINLenght
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        #endregion
	}
}
