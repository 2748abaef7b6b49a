namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Interface to allow htp processing
    /// </summary>
    public interface IProcessRequest
    {
        /// <summary>
        /// Interface method to treat incoming http request
        /// </summary>
        /// <param name="request">Http request</param>
        bool Process(MyHttpRequest request);
    }
}
