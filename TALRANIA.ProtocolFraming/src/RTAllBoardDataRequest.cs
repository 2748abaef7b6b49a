/*
 * Builds a one-field AllBoard request whose only slot, index 0, holds the board type as text.
 */
namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTAllBoardDataRequest : RTData
    {
        public RTAllBoardDataRequest() : base(1, EnumRemoteTradingFrame.AllBoard)  { }

        public string BoardType
        {
            get {return Fields[0]; }
            set { Fields[0] = value; }
        }
    }
}
