/*
 * Holds a five-field LoadFormLastDimensions reply: an object id followed by left, top, width and
 * height. A new instance is an empty frame; a wrapped RTData gets packet type "45" and a
 * five-field check.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Load Form Last Dimensions
    /// </summary>
    public class RTLoadDimensionData : RTData
	{
		#region Constructors

        public RTLoadDimensionData(RTData source)
            : base(source)
        {
            PacketType = Convert.ToString(45, CultureInfo.InvariantCulture);
            AssertFieldCount(5);
        }

        public RTLoadDimensionData()
            : base(5, EnumRemoteTradingFrame.LoadFormLastDimensions)
        { }
        #endregion

		#region Field Properties

        public string ObjectId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        /// <summary>
        /// The four geometry values sit at 1 to 4 as text; RTSaveFormDimensionData holds the same
        /// names one slot later because it starts with a user id.
        /// </summary>
        public string Left
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string Top
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}

        public string Width
		{
            get { return Fields[3]; }
            set { Fields[3] = value; }
		}

        public string Height
		{
            get { return Fields[4]; }
            set { Fields[4] = value; }
        }
        #endregion
    }
}
