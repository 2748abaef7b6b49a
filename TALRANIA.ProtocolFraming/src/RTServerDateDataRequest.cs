/*
 * Unlike the other requests, calls the base's parameterless constructor and only sets PacketType
 * to "36", the same text RTServerDateData stamps.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    public class RTServerDateDataRequest : RTData
    {
        #region Constructors
        public RTServerDateDataRequest()
        {
            PacketType = Convert.ToString(36, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
