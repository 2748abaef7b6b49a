/*
 * Wraps a board record of four text fields. The parameterless constructor builds an empty AllBoard
 * frame; the RTData constructor reuses a received frame, stamps its packet type and checks its
 * field count, after which the properties read and write slots 0 to 3 by position.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Get Data Board
    /// </summary>
    public class RTAllBoardData : RTData
    {
        #region Constructors

        public RTAllBoardData(RTData source)
            : base(source)
        {
            // Overwrites whatever packet type the base constructor left, giving the text "33".
            PacketType = Convert.ToString(33, CultureInfo.InvariantCulture);
            AssertFieldCount(4);
        }

        public RTAllBoardData()
            : base(4, EnumRemoteTradingFrame.AllBoard)
		{ }
		#endregion

		#region Field Properties

        public string BoardId
		{
            get { return Fields[0]; }
            set { Fields[0] = value; }
		}

        public string BoardName
		{
            get { return Fields[1]; }
            set { Fields[1] = value; }
		}

        public string BoardType
		{
            get { return Fields[2]; }
            set { Fields[2] = value; }
		}

        public string RecordRowNumber
        {
            get { return Fields[3]; }
            set { Fields[3] = value; }
        }
        
		#endregion
	}
}
