/*
 * Reads one HTTP request from a client socket and writes the reply on the same socket. The
 * constructor waits for the first bytes, splits the request line from the header lines, fills
 * Headers and calls interpretCommand. It then answers an Expect: 100-continue and buffers the body
 * named by Content-Length into Contents. A handler such as AdminServer's processor sets
 * RContentType and adds RHeader lines before calling one of the Write overloads. Each overload
 * sends a status line, Content-Length, those headers and the body. AdminServer creates one
 * instance per request and repeats on the same connection while keep-alive holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to read http request
    /// </summary>
    public partial class MyHttpRequest : IDisposable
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
            // Returns "" both when there are no parameters and when the name is not found;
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
                // The match is exact and case-sensitive. A missing header yields "", which lets
                // AdminServer call ToUpper on the Connection header without a null check.
                if (headerNames[i] == headerName)
                {
                    return headerValues[i];
                }
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Default type for replies. AdminServer replaces it by file extension, and an empty value
        /// makes the first two Write overloads omit the Content-Type line.
        /// </summary>
        public string RContentType = "text/plain";
        public string[] RHeader = new string[] { };
        public void AddRHeader(string hType, string hValue)
        {
            // Each call grows the array by one and stores a ready "Name: value" line. Duplicates
            // are kept, and every Write sends them in call order after Content-Length.
            int count = RHeader.Length;
            Array.Resize(ref RHeader, count + 1);
            RHeader[count] = hType + ": " + hValue;
        }

        /// <summary>
        /// Constructor and read incoming command
        /// </summary>
        /// <param name="cli">TcpClient</param>
        public MyHttpRequest(TcpClient cli)
        {
            List<string> headers = new List<string>();
            BufferHttp request = new BufferHttp();

            Client = cli;
            NetworkStream stream = Client.GetStream();


            //Read buffer
            int nread = 0;
            request.Clear();

            try
            {
                // This Read blocks until bytes arrive or the peer closes; errors are swallowed and
                // leave nread at 0.
                if (Client.Connected)
                {
                    nread = stream.Read(request.Buffer, 0, BufferHttp.BufferSize);
                };
            }
            catch { };

            request.Length += nread;

            // Reached only after a zero-byte read. Bytes already waiting are read at offset 0,
            // which is correct because Length is still 0 whenever this body runs.
            while ((nread == 0) && Client.Connected)
            {
                if (stream.DataAvailable)
                {
                    try
                    {
                        nread = stream.Read(request.Buffer, 0, BufferHttp.BufferSize);
                    }
                    catch { };
                    request.Length += nread;
                }
                else
                {
                    // Readable with no data: the peer has closed the connection.
                    if (Client.Client.Poll(0, SelectMode.SelectRead)) break;
                    // Sleeps 1 ms per round so the wait between checks does not spin the thread.
                    System.Threading.Thread.Sleep(1);
                    stream.Write(request.Buffer, 0, 0);
                }
            }

            Tools.log("After read stream");

            //Read fifrst line (command)
            if (nread > 0)
            {
                // ReadLine splits at CR and skips a following LF; the first line is the request
                // line, kept in commandRaw.
                commandRaw = request.ReadLine();

                headers.Clear();
                string next = request.ReadLine();
                // Header lines are collected up to the blank line, which leaves Head at the first
                // body byte.
                while (!string.IsNullOrEmpty(next))
                {
                    headers.Add(next);
                    next = request.ReadLine();
                }
                Headers = headers.ToArray();
                Tools.log("Before interpret command");
                //Add header and variable
                interpretCommand();

                Tools.log("After interpret");

                // A client sending Expect: 100-continue waits for this interim reply before
                // sending its body, so it must go out before the body read below. It is sent as
                // VersionC plus "100 Continue", with Content-Length 0 and the RHeader lines, still
                // empty here.
                if (GetHeader("Expect") == "100-continue")
                {
                    Write("100 Continue", "");
                }
                string ContentLength = GetHeader("Content-Length");
                int cl = 0;
                // A missing or non-numeric Content-Length leaves cl at 0 and skips the body.
                int.TryParse(ContentLength, out cl);
                if (cl > 0)
                {
                    Tools.log("Getting Content");
                    nread = 0;

                    // Read then throws after 1000 ms of silence, which the catch below turns into
                    // the end of the loop.
                    stream.ReadTimeout = 1000;
                    // Remains is the count of buffered bytes after the headers: with
                    // Content-Length 1000 and 300 body bytes already read, the loop runs until
                    // 1000 or more are buffered.
                    while ((cl > request.Remains) && Client.Connected)
                    {
                        try
                        {
                            // Reads append at Length; when all 61,440 buffer bytes are used, the
                            // loop stops and the body stays short.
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
                        // Whatever is buffered past the headers becomes Contents as UTF-8, even if
                        // fewer than Content-Length bytes arrived.
                        Contents = request.ReadToEnd();
                    }

                    Tools.log("After Content");
                }
            }
            // Drops the buffer once the body has been copied into Contents.
            request.Buffer = null;
            headers = null;
            stream = null;

        }

        /// <summary>
        /// Write in client stream using Actual version of http protocol in version
        /// </summary>
        /// <param name="toSent">String content to sent</param>
        public void Write(string toSent)
        {
            // Exceptions while writing are caught and ignored, so the call returns normally even
            // when the reply could not be sent.
            try
            {
                NetworkStream stream = Client.GetStream();
                StringBuilder rHeader = new StringBuilder();
                // The status is always 200 OK, after VersionC.
                rHeader.Append(VersionC + " 200 OK\r\n");
                if (!string.IsNullOrEmpty(RContentType))
                {
                    rHeader.Append("Content-Type: " + RContentType + "\r\n");
                }
                // Content-Length counts UTF-8 bytes, not characters: "héllo" gives 6.
                rHeader.Append("Content-Length: " + ASCIIEncoding.UTF8.GetByteCount(toSent).ToString() + "\r\n");
                foreach (string l in RHeader)
                {
                    rHeader.Append(l + "\r\n");
                }
                rHeader.Append("\r\n");

                // The body is appended to the header text, so both are encoded and written in a
                // single call.
                rHeader.Append(toSent);

                byte[] reply = ASCIIEncoding.UTF8.GetBytes(rHeader.ToString());
                stream.Write(reply, 0, reply.Length);

                stream.Flush();

                rHeader = null;
                stream = null;
                reply = null;
            }
            catch { }
        }
        /// <summary>
        /// Write in client stream using Actual version of http protocol in version
        /// </summary>
        /// <param name="toSent">String content to sent</param>
        public void Write(byte[] toSent)
        {
            try
            {
                NetworkStream stream = Client.GetStream();
                StringBuilder rHeader = new StringBuilder();
                rHeader.Append(VersionC + " 200 OK\r\n");
                if (!string.IsNullOrEmpty(RContentType))
                {
                    rHeader.Append("Content-Type: " + RContentType + "\r\n");
                }
                // Binary bodies are measured in raw bytes and written after the header in a second
                // Write call, untouched by any text encoding.
                rHeader.Append("Content-Length: " + toSent.Length.ToString() + "\r\n");
                foreach (string l in RHeader)
                {
                    rHeader.Append(l + "\r\n");
                }
                rHeader.Append("\r\n");

                byte[] reply = ASCIIEncoding.UTF8.GetBytes(rHeader.ToString());
                stream.Write(reply, 0, reply.Length);
                stream.Write(toSent, 0, toSent.Length);

                stream.Flush();

                rHeader = null;
                stream = null;
                reply = null;
            }
            catch { }
        }

        /// <summary>
        /// Write in client stream with a specified status
        /// </summary>
        /// <param name="replyUri">Status sent after the http version</param>
        /// <param name="toSent">String content to sent</param>
        public void Write(string replyUri, string toSent)
        {
            try
            {
                NetworkStream stream = Client.GetStream();

                StringBuilder rHeader = new StringBuilder();
                // replyUri supplies the status code and text, for example "404 Not Found"; this
                // overload never sends Content-Type.
                rHeader.Append(VersionC + " " + replyUri + "\r\n");
                rHeader.Append("Content-Length: " + ASCIIEncoding.UTF8.GetByteCount(toSent).ToString() + "\r\n");
                foreach (string l in RHeader)
                {
                    rHeader.Append(l + "\r\n");
                }
                rHeader.Append("\r\n");

                rHeader.Append(toSent);

                byte[] reply = ASCIIEncoding.UTF8.GetBytes(rHeader.ToString());
                stream.Write(reply, 0, reply.Length);

                stream.Flush();

                rHeader = null;
                stream = null;
                reply = null;

            }
            catch { }
        }

        #region IDisposable Members

        /// <summary>
        /// Empty Dispose for compatibily
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
