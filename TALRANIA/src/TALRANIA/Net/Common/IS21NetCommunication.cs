using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Common
{
    /// <summary>
    /// A channel over the shared client socket that pushes what it receives into a data queue.
    /// </summary>
    public interface IS21NetCommunication
    {
        void Initialize(SecureClientSocket clientSocket);

        IS21NetQueueData DataQueue { get; set; }
    }
}
