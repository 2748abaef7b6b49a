namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// 
    /// Common Framing for Remote Trading Communication.
    /// 
    /// </summary>
    public class RemoteTradingCommonFraming
    {
        /// <summary>
        /// Shared base for the remote trading framing; it holds no state.
        /// </summary>
        public RemoteTradingCommonFraming() { }
    }
}
