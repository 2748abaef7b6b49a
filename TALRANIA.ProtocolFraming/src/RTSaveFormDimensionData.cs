/*
 * Six-field SaveFormLastDimensions record: user id and object id, then left, top, width and height
 * at 2 to 5. An empty frame comes from the parameterless constructor; a wrapped RTData gets packet
 * type "44" and a six-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Save Form Last Dimensions
    /// </summary>
    public class RTSaveFormDimensionData : RTData
	{
		#region Constructors

        public RTSaveFormDimensionData(RTData source)
            :base(source)
        {
            PacketType = Convert.ToString(44, CultureInfo.InvariantCulture);
            AssertFieldCount(6);
        }

        public RTSaveFormDimensionData()
            : base(6, EnumRemoteTradingFrame.SaveFormLastDimensions)
		{ }
		#endregion

		#region Field Properties

        public string UserId
		{
			get { return Fields[0]; }
			set { Fields[0] = value; }
		}

        public string ObjectId
		{
			get { return Fields[1]; }
			set { Fields[1] = value; }
		}

        /// <summary>
        /// These four slots hold the same names as RTLoadDimensionData but one index higher, since
        /// this record begins with a user id.
        /// </summary>
        public string Left
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}

        public string Top
		{
            get { return Fields[3]; }
            set { Fields[3] = value; }
		}

        public string Width
		{
            get { return Fields[4]; }
            set { Fields[4] = value; }
		}

        public string Height
		{
            get { return Fields[5]; }
            set { Fields[5] = value; }
        }
        #endregion
    }
}
