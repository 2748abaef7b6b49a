using System;
using System.Text;
using System.Net.Sockets;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to be used to contact a http server
    /// </summary>
    public class MyHttpClient
    {
        /// <summary>
        /// client connected
        /// </summary>
        private TcpClient client = new TcpClient();
        /// <summary>
        /// Method to send GET or POST
        /// </summary>
        public string Methode = "GET";
        /// <summary>
        /// Flag to stay connected or disconnect after request
        /// </summary>
        public bool KeepAlive = true;
        /// <summary>
        /// Version of http 1.0 or 1.1
        /// </summary>
        public string HTTPVersion = "1.1";
        /// <summary>
        /// Request content
        /// </summary>
        public string Content = "";

        /// <summary>
        /// Return flag if connected
        /// </summary>
        public bool Connected { get { return client.Connected; } }

        /// <summary>
        /// Create a client connection
        /// </summary>
        /// <param name="ip">Ip of the server</param>
        /// <param name="port">Port of the server</param>
        public MyHttpClient(string ip, int port)
        {
            // Connects at construction, replacing the field's unconnected TcpClient. A failed
            // connect throws from here.
            client = new TcpClient(ip, port);
        }

        /// <summary>
        /// Get Response from TcpClient to URI
        /// </summary>
        /// <param name="uri">URI to resource</param>
        /// <returns>Response content</returns>
        public string GetResponse(string uri)
        {
            Tools.log("GetResponse");
            NetworkStream stream = client.GetStream();
            StringBuilder cmd = new StringBuilder();
            cmd.Append(Methode);
            cmd.Append(" ");
            cmd.Append(uri);
            cmd.Append(" ");
            // Builds the request line, for example "GET /api/x HTTP/1.1".
            cmd.Append("HTTP/" + HTTPVersion + "\r\n");
            // This sends a "Keep-Alive: True/False" header. AdminServer decides keep-alive only
            // from the Connection header.
            cmd.Append("Keep-Alive: ");
            cmd.Append((KeepAlive ? "True" : "False") + "\r\n");
            // The length counts UTF-8 bytes, not characters ("é" counts 2), matching the encoding
            // used for the bytes sent below.
            if (!string.IsNullOrEmpty(Content)) cmd.Append("Content-Length: " + ASCIIEncoding.UTF8.GetByteCount(Content) + "\r\n");
            cmd.Append("\r\n");

            //Add Contents
            if (!string.IsNullOrEmpty(Content))
            {
                cmd.Append(Content);
            }

            Tools.log("Convert to byte");
            byte[] command = ASCIIEncoding.UTF8.GetBytes(cmd.ToString());
            Tools.log("Send GetResponse");
            stream.Write(command, 0, command.Length);
   
            // Only the reply body is returned; the status and headers are dropped. A reply without
            // a body gives null.
            HttpReceiver request = new HttpReceiver(client);
            string contentresult = request.Contents;
            request.Client = null;
            request.Command = null;
            request.Contents = null;
            request.Elements = null;
            request.Headers = null;
            request.Params = null;
            request.resourceReq = null;
            request.UriC = null;
            request.VersionC = null;

            stream = null;
            cmd = null;
            command = null;
            request = null;

            return contentresult;
        }
    }
}
