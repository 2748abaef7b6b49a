using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Traders
{
    /// <summary>
    /// Holds the connection the client's password requests go through (Program hands it the
    /// shared socket at start).
    /// </summary>
    public class ClientPasswordManager
    {
        public static readonly ClientPasswordManager Instance = new ClientPasswordManager();

        public SecureClientSocket Socket { get; private set; }

        public void Initialize(SecureClientSocket socket)
        {
            Socket = socket;
        }
    }
}
