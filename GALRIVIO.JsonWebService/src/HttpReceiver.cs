/*
 * Reads one HTTP message from an open TcpClient into a BufferHttp. It does a first socket read,
 * splits off the start line and the header lines up to the first blank line, and fills Headers
 * before calling interpretCommand. The Content-Length lookup comes after that call. When the
 * length is positive, it keeps reading until that many body bytes are buffered or the buffer is
 * full, then decodes them as UTF-8 into Contents. MyHttpClient.GetResponse builds one right after
 * sending its request and keeps only Contents.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to read http request
    /// </summary>
    public partial class HttpReceiver
    {
        #region Public Const
        public TcpClient Client;

        public string Command;
        public string UriC;
        public string VersionC;
        public string[] Params;
        private string[] paramNames;
        private string[] paramValues;

        private string[] headerNames;
        private string[] headerValues;

        public string[] Headers;
        public string[] Elements;
        public string[] resourceReq;
        public string Contents;
        #endregion

        #region Private Const
        private string commandRaw;
        #endregion

        #region Public Method

        /// <summary>
        /// Return Param value
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <returns>returns param value</returns>
        public string GetParam(string name)
        {
            // Returns "" both when there are no parameters and when the name is not found.
            // paramValues is read at the index where paramNames first matched.
            if ((paramNames == null) || (paramNames.Length == 0)) return "";

            for (int i = 0; i < paramNames.Length; i++)
            {
                if (paramNames[i] == name)
                {
                    return paramValues[i];
                }
            }
            return "";
        }

        /// <summary>
        /// Return header value
        /// </summary>
        /// <param name="headerName">Header name</param>
        /// <returns>header value or ""</returns>
        public string GetHeader(string headerName)
        {
            for (int i = 0; i < headerNames.Length; i++)
            {
                // Names are compared exactly and case-sensitively, so "content-length" would not
                // match "Content-Length"; a missing header gives "".
                if (headerNames[i] == headerName)
                {
                    return headerValues[i];
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Constructor and read incoming command
        /// </summary>
        /// <param name="cli">TcpClient</param>
        public HttpReceiver(TcpClient cli)
        {
            List<string> headers = new List<string>();
            BufferHttp request = new BufferHttp();

            Tools.log("Start HttpReceiver");
            Client = cli;
            NetworkStream stream = Client.GetStream();


            //Read buffer
            int nread = 0;
            request.Clear();

            try
            {
                // Blocks until bytes arrive or the peer closes; a read error is swallowed and
                // leaves nread at 0.
                nread = stream.Read(request.Buffer, 0, BufferHttp.BufferSize);
            }
            catch { };


            request.Length += nread;

            // Runs only after a zero-byte first read: it reads once more if bytes are already
            // waiting, otherwise gives up, leaving Command, Headers and Contents unset.
            while ((nread == 0) && Client.Connected)
            {
                if (stream.DataAvailable)
                {
                    Tools.log("Reading ...");
                    try
                    {
                        // Offset 0 is right here because every earlier read returned 0, so Length
                        // is still 0.
                        nread = stream.Read(request.Buffer, 0, BufferHttp.BufferSize);
                    }
                    catch { };
                    request.Length += nread;
                }
                else
                {
                    Tools.log("Waiting ...");
                    break;
                }
            }

            Tools.log("After first batch read");

            //Read fifrst line (command)
            if (nread > 0)
            {
                // ReadLine cuts at CR and skips the LF after it; the first line is the start line,
                // kept in commandRaw.
                commandRaw = request.ReadLine();

                headers.Clear();
                string next = request.ReadLine();
                // A blank line, or the end of the buffered data, ends the headers and leaves Head
                // at the first body byte.
                while (!string.IsNullOrEmpty(next))
                {
                    headers.Add(next);
                    next = request.ReadLine();
                }
                Headers = headers.ToArray();
                //Add header and variable
                interpretCommand();

                Tools.log("After interpret command");

                string ContentLength = GetHeader("Content-Length");
                int cl = 0;
                // A missing or non-numeric Content-Length leaves cl at 0, so no body is read.
                int.TryParse(ContentLength, out cl);
                if (cl > 0)
                {
                    nread = 0;

                    // After 1000 ms without data Read throws, and the catch below turns that into
                    // the end of the body read.
                    stream.ReadTimeout = 1000;
                    // Remains counts the buffered bytes after the headers: with Content-Length 500
                    // and 200 body bytes from the first read, reading goes on until at least 500
                    // are buffered.
                    while ((cl > request.Remains) && Client.Connected)
                    {
                        try
                        {
                            // The buffer holds 61,440 bytes; once it is full, reading stops and a
                            // longer body is cut short.
                            if (BufferHttp.BufferSize - request.Length <= 0) break;
                            // Blocks up to ReadTimeout when no data is pending
                            nread = stream.Read(request.Buffer, request.Length, BufferHttp.BufferSize - request.Length);
                            if (nread <= 0) break;
                            request.Length += nread;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("MyHttpRequest: EXCEPTION WHEN LOADING CONTENT");
                            Console.WriteLine(ex.Message);
                            break;
                        }
                    }
                    if (request.Remains > 0)
                    {
                        // Decodes everything left, including any bytes past Content-Length that
                        // arrived in the same reads.
                        Contents = request.ReadToEnd();
                    }
                }

                Tools.log("After read content");
            }
            Tools.log("Exit HttpReceiver");
        }

    }
}
