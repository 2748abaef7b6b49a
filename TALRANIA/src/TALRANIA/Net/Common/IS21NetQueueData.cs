using TALRANIA.ProtocolFraming;

namespace TALRANIA.Net.Common
{
    /// <summary>
    /// Receives every frame that a communication channel parses (RT, MI or IQP); the data set of
    /// the program implements it and drains the queues on its own thread.
    /// </summary>
    public interface IS21NetQueueData
    {
        void PushCommand(IFramingData data);
    }
}
