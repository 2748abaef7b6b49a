/*
 * Exposes a nine-field client AR/AP record as named text slots. A new instance is an empty
 * ClientARAP frame; wrapping a received RTData sets packet type "107" and checks for nine fields.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Client AR/AP
    /// </summary>
    public class RTClientARAPData : RTData
	{
		#region Constructors

        public RTClientARAPData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(107, CultureInfo.InvariantCulture);
            // Nine matches the base count in the other constructor and the last index, 8, used by
            // T3_Date.
            AssertFieldCount(9);
        }

        public RTClientARAPData()
            : base(9, EnumRemoteTradingFrame.ClientARAP)
        { }
        #endregion

        #region Field Properties

        /// <summary>
        /// DealerId comes first here, ahead of ClientId at index 1, unlike the ClientId-first
        /// layout of the cash and stock records.
        /// </summary>
        public string DealerId
        {
            get { return Fields[0]; }
            set { Fields[0] = value; }
        }

        public string ClientId
        {
            get { return Fields[1]; }
            set { Fields[1] = value; }
        }

        public string ArAp
        {
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        /// <summary>
        /// T1, T2 and T3 take indexes 3 to 5, and their date counterparts follow in the same order
        /// at 6 to 8.
        /// </summary>
        public string T1
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }

        public string T2
        {
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }

        public string T3
        {
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }

        public string T1_Date
        {
            get { return Fields[6]; }
            set { Fields[6] = value; }
        }

        public string T2_Date
        {
            get { return Fields[7]; }
            set { Fields[7] = value; }
        }

        public string T3_Date
        {
            get { return Fields[8]; }
            set { Fields[8] = value; }
        }
        #endregion
	}
}
