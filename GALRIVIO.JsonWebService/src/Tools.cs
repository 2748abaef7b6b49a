using System.Net.Sockets;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to control log and improve debug
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// logging method
        /// </summary>
        /// <param name="message"></param>
        public static void log(string message)
        {
        }
    }
}
