/*
 * Mirrors the board record for brokers: four text slots, an empty AllBroker frame from the
 * parameterless constructor, or a received frame restamped with packet type "32" and checked for
 * four fields.
 */
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Broker
    /// </summary>
    public class RTAllBrokerData : RTData
    {
        #region Constructors

        public RTAllBrokerData(RTData source)
            : base(source)
        {
            PacketType = System.Convert.ToString(32, CultureInfo.InvariantCulture);
            AssertFieldCount(4);
        }

        public RTAllBrokerData()
            : base(4, EnumRemoteTradingFrame.AllBroker)
        { }
        #endregion

		#region Field Properties

        public string BrokerId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string BrokerName
		{
			get { return Fields[1]; }
			set { Fields[1] = value; }
		}

        public string RecordCount
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
        }

        /// <summary>
        /// VersionRevision sits last, at index 3; the matching request sends a field of the same
        /// name in its single slot.
        /// </summary>
        public string VersionRevision
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        #endregion
	}
}
