using System;
using System.Text;
using System.IO;
using System.Net;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to create a web API caller
    /// </summary>
    public class WebApi
    {
        /// <summary>
        /// Server URI + Port
        /// </summary>
        public string ServerAddress = "http://127.0.0.1:8080/";

        /// <summary>
        /// Size of reading buffer
        /// </summary>
        private const int BufferSize = 2 * 32 * 1024;

        /// <summary>
        /// Reading buffer
        /// </summary>
        private byte[] receiveBuffer = new byte[BufferSize];

        /// <summary>
        /// Execute Get request to server
        /// </summary>
        /// <param name="uri">function requested</param>
        /// <returns>Server returned data</returns>
        protected string ExecHttpGet(string uri)
        {
            WebRequest request = WebRequest.Create(ServerAddress + uri);
            request.Method = "GET";
            // closed once read: an open response keeps one of the two pooled connections per host, so the third call waited for ever
            using (WebResponse response = request.GetResponse())
            using (StreamReader stream = new StreamReader(response.GetResponseStream()))
                return stream.ReadToEnd();
        }

        /// <summary>
        /// Execute a POST request to a specified server
        /// </summary>
        /// <param name="uri">Function to call</param>
        /// <param name="data">Post data</param>
        /// <returns>String returned by the server</returns>
        protected string ExecHttpPost(string uri, string data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerAddress + uri);
            request.Method = "POST";
            // The declared length is the UTF-8 byte count, matching the bytes written below.
            request.ContentLength = Encoding.UTF8.GetByteCount(data);
            request.ContentType = "application/x-www-form-urlencoded";
            request.KeepAlive = true;

            Stream oStreamOut = request.GetRequestStream();
            byte[] postArray = Encoding.UTF8.GetBytes(data);
            oStreamOut.Write(postArray, 0, postArray.Length);
            // The request stream is closed before GetResponse, after exactly ContentLength bytes.
            oStreamOut.Close();

            try
            {
                // GetResponse throws for error statuses as well as network failures; any exception
                // returns "".
                WebResponse response = request.GetResponse();
                string r = "";
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    r = sr.ReadToEnd();
                }
                return r;
            }
            catch { }

            return "";
        }
    }
}
