using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Threading;

namespace GALRIVIO.JsonWebService
{
    /// <summary>
    /// Class to build an Admin server
    /// </summary>
    public class AdminServer : IDisposable
    {
        /// <summary>
        /// Thread of main loop of the server
        /// </summary>
        private Thread runner;
        /// <summary>
        /// Run flag
        /// </summary>
        private bool run;
        /// <summary>
        /// Listner state
        /// </summary>
        private TcpListener listen;
        /// <summary>
        /// Debug flag
        /// </summary>
        private bool debug;
        /// <summary>
        /// List of Path to try to send file locales
        /// </summary>
        private List<string> allPath = new List<string>();

        /// <summary>
        /// Interface to implement to serve the request
        /// </summary>
        private IProcessRequest theProcessor;
        /// <summary>
        /// flag to keep all processor tread active
        /// </summary>
        private static bool serverRunning = true;
        /// <summary>
        /// Disc file cached
        /// </summary>
        private static Hashtable FileBuffer = new Hashtable();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="port">Listen port</param>
        /// <param name="processor">Implementation of processor</param>
        public AdminServer(int port, IProcessRequest processor)
        {
            // A processor is required because every connection thread offers each request to it
            // before looking for a file.
            if (processor == null)
            {
                throw (new Exception("Processor class must be provided."));
            }
            // run is per instance and stops only this server's accept loop; serverRunning below
            // stops the connection threads.
            run = true;
            // the flag is shared by every server of the process: a new server keeps its connections open again
            serverRunning = true;
            theProcessor = processor;
            // The listener is created on the runner thread, so a failed bind, such as a port in
            // use, is only printed there and is never thrown from this constructor.
            runner = new Thread(new ParameterizedThreadStart(ThreadRunner));
            runner.Start(port);
            if (debug) Console.WriteLine("Server Started");
        }

        /// <summary>
        /// Add Path where to search Resource served by the server
        /// </summary>
        /// <param name="path"></param>
        public void AddPath(string path)
        {
            // A folder that does not exist at call time is ignored. The order of calls sets the
            // search order, and the first folder holding the file wins.
            if (Directory.Exists(path))
            {
                // The trailing separator lets ResolveInside join by plain concatenation and test
                // the prefix: "site" becomes "site/", so "index.html" resolves to
                // "site/index.html".
                if (!path.EndsWith("" + Path.DirectorySeparatorChar))
                {
                    path += Path.DirectorySeparatorChar;
                }
                allPath.Add(path);
            }
        }

        /// <summary>
        /// Main Server Loop listener
        /// </summary>
        /// <param name="par">Server port</param>
        private void ThreadRunner(object par)
        {
            try
            {
                // IPAddress.Any listens on every local interface.
                listen = new TcpListener(IPAddress.Any, (int)par);
                // A restarted server takes its port back while its closed connections still wait.
                listen.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listen.Start(0);

                // Pending is polled with a 1 ms sleep rather than blocking in AcceptTcpClient, so
                // clearing run ends the loop within about a millisecond with no accept call left
                // to interrupt.
                while (run)
                {
                    if (listen.Pending())
                    {
                        TcpClient client = listen.AcceptTcpClient();
                        // There is one thread per connection. It receives this server's list
                        // instance itself, so folders added later are also searched by connections
                        // already open.
                        Thread Tprocess = new Thread(new ParameterizedThreadStart(Process));
                        Tprocess.IsBackground = true; // a keep-alive connection nothing closes must not keep the process alive after Dispose
                        Tprocess.Start(new object[] { client, theProcessor, allPath });
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the accept loop and only its message is printed. This includes
                // a failed bind and the listener being stopped by Dispose.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        ///  method to be started in a thread. Search and send file presented to the resource name (degenerated sexy url)
        /// </summary>
        /// <param name="par"></param>
        private static void Process(object par)
        {
            // The layout is [0] TcpClient, [1] IProcessRequest, [2] List<string>, as built in
            // ThreadRunner.
            Object[] temp = (Object[])par;
            TcpClient client = (TcpClient)temp[0];
            IProcessRequest processor = (IProcessRequest)temp[1];
            List<string> Allpath = (List<string>)temp[2];

            // loop starts true, so a request without a Connection header keeps the connection
            // open. Any other header value leaves the previous setting.
            bool loop = true;

            do
            {
                Tools.log("Start MyHttpRequest");
                MyHttpRequest request = new MyHttpRequest(client);
                Tools.log("After create");


                // An empty Command means no request line was read, so nothing is answered.
                if (!string.IsNullOrEmpty(request.Command))
                {
                    // Upper-casing makes the value compare without regard to case: "keep-alive"
                    // and "Keep-Alive" both match.
                    if (request.GetHeader("Connection").ToUpper() == "KEEP-ALIVE")
                    {
                        loop = true;
                    }
                    else if (request.GetHeader("Connection").ToUpper() == "CLOSE")
                    {
                        loop = false;
                    }

                    // true means the processor has written the response itself; false falls
                    // through to the file folders.
                    if (!processor.Process(request))
                    {
                        bool mustsay = false;
                        //filename to be search
                        if (string.IsNullOrEmpty(request.UriC)) request.UriC = "index.html";

                        foreach (string pathsite in Allpath)
                        {
                            // null means the path leaves the folder, for example "../x", and that
                            // folder is skipped.
                            string filename = ResolveInside(pathsite, request.UriC);

                            if (filename != null && File.Exists(filename))
                            {
                                byte[] buffer = null;
                                // FileBuffer is static and shared by every server and connection
                                // thread, so the lookup and the add happen under one lock. Entries
                                // are keyed by full path and never refreshed, so a file changed on
                                // disk keeps serving the bytes first read.
                                lock (FileBuffer)
                                {
                                    if (FileBuffer.ContainsKey(filename))
                                    {
                                        buffer = (byte[])FileBuffer[filename];
                                    }
                                    else
                                    {
                                        using (FileStream ff = new FileStream(filename, FileMode.Open))
                                        {
                                            long totalCount = ff.Length;
                                            buffer = new byte[totalCount];
                                            ff.Read(buffer, 0, (int)totalCount);
                                            FileBuffer.Add(filename, buffer);
                                        }
                                    }
                                }
                                // The extension match is case-sensitive: ".HTML" falls through to
                                // application/octet-stream.
                                string fileType = Path.GetExtension(filename);
                                if (fileType == ".html")
                                    request.RContentType = "text/html; charset=utf-8";
                                else if (fileType == ".js")
                                    request.RContentType = "";
                                else if (fileType == ".css")
                                    request.RContentType = "text/css; charset=utf-8";
                                else if (fileType == ".xml")
                                    request.RContentType = "text/xml; charset=utf-8";
                                else if (fileType == ".jpg")
                                    request.RContentType = "image/jpg";
                                else if (fileType == ".jpeg")
                                    request.RContentType = "image/jpeg";
                                else if (fileType == ".gif")
                                    request.RContentType = "image/gif";
                                else if (fileType == ".png")
                                    request.RContentType = "image/png";
                                else if (fileType == ".avi")
                                    request.RContentType = "movie/avi";
                                else
                                    request.RContentType = "application/octet-stream";

                                //start is the starting position
                                //end is the last position 
                                //count is the number of byte to be send
                                string byteRange = request.GetHeader("Range");
                                // With no Range header, start 0 and end -1 select the whole file.
                                long indexStart = 0;
                                long indexEnd = -1;

                                if (!string.IsNullOrEmpty(byteRange))
                                {
                                    // The prefix is stripped in any case: "bytes=100-199" becomes
                                    // "100-199".
                                    if (byteRange.StartsWith("BYTES=", StringComparison.OrdinalIgnoreCase))
                                    {
                                        byteRange = byteRange.Substring(6);
                                    }
                                    // "-500" sets only the end, so start stays 0 and bytes 0 to
                                    // 500 are sent, 501 in all.
                                    if (byteRange.StartsWith("-"))
                                    {
                                        string[] indexes = byteRange.Split('-');
                                        long.TryParse(indexes[1], out indexEnd);
                                    }
                                    else if (byteRange.EndsWith("-"))
                                    {
                                        // "100-" sends from byte 100 to the last byte.
                                        string[] indexes = byteRange.Split('-');
                                        long.TryParse(indexes[0], out indexStart);
                                    }
                                    else if (byteRange.Contains("-"))
                                    {
                                        // "100-199" sends 100 bytes. A number TryParse cannot read
                                        // becomes 0.
                                        string[] indexes = byteRange.Split('-');
                                        long.TryParse(indexes[0], out indexStart);
                                        long.TryParse(indexes[1], out indexEnd);
                                    }
                                }
                                using (MemoryStream phistory = new MemoryStream(buffer))
                                {
                                    long totalCount = phistory.Length;

                                    long count = 0;
                                    // A start past the last byte gives count 0, so an empty body
                                    // goes out with the normal 200 status.
                                    if (indexStart >= totalCount) indexStart = -1;
                                    // For a 1000-byte file, "900-2000" clamps the end to 999 and
                                    // sends 100 bytes.
                                    if ((indexEnd == -1) || (indexEnd >= totalCount)) indexEnd = totalCount - 1;
                                    if (indexEnd != -1 && indexStart != -1 && indexEnd >= indexStart) count = indexEnd - indexStart + 1; // the end is inclusive


                                    byte[] Buffer = new byte[count + 0];
                                    if (indexStart >= 0) phistory.Seek(indexStart, SeekOrigin.Begin);
                                    if (count > 0)
                                        phistory.Read(Buffer, 0, (int)count);

                                    //if binary or text
                                    if (request.RContentType.StartsWith("text"))
                                    {
                                        // Text types go through Write(string), which takes
                                        // Content-Length from the UTF-8 byte count of the decoded
                                        // string.
                                        request.Write(ASCIIEncoding.UTF8.GetString(Buffer));
                                    }
                                    else
                                    {
                                        request.Write(Buffer);
                                    }

                                    mustsay = true;
                                    // The search stops at the first folder that served the file.
                                    break;
                                }
                            }
                        }
                        if (!mustsay)
                        {
                            // This goes out through Write(string), so it carries a 200 status and
                            // the current RContentType.
                            request.Write("Sorry resource is not exists");
                        }
                    }
                }
                else loop = false; // nothing came: the client has closed the connection

                Tools.log("After serve");
                request.Dispose();
                request.Client = null;
                request.Elements = null;
                request.Headers = null;
                request.Params = null;
                request.resourceReq = null;
                request.RHeader = null;
                request = null;

                // Connected reflects the last socket operation, so a closed client is usually seen
                // here only after a read or write on it.
                if (!client.Connected)
                {
                    loop = false;
                    Console.WriteLine("AdminServer: Socket is disconnected.");
                }
            } while (loop && serverRunning);

            // The loop also ends when Dispose clears serverRunning, but only after the current
            // MyHttpRequest returns, since it can wait for data.
            Console.WriteLine("    Client Socket Destroyed.");
            client.Close();
            client = null;
            processor = null;
            Allpath = null;
        }

        /// <summary>
        /// Combine a served folder with a requested resource and return the full path,
        /// or null when the result does not lie within that folder.
        /// </summary>
        /// <param name="basePath">Served folder, ending with a directory separator</param>
        /// <param name="relative">Requested resource</param>
        /// <returns>Full path of the resource or null</returns>
        private static string ResolveInside(string basePath, string relative)
        {
            try
            {
                // GetFullPath resolves "." and "..": "site/../secret" maps outside root and fails
                // the prefix test. root keeps its trailing separator, so a sibling folder "site2"
                // does not match "site/".
                string root = Path.GetFullPath(basePath);
                string full = Path.GetFullPath(basePath + relative);
                if (full.StartsWith(root, StringComparison.Ordinal)) return full;
            }
            catch (Exception) { }
            // Invalid path characters or any other exception from GetFullPath give null, which is
            // treated as not found.
            return null;
        }

        #region IDisposable Members

        /// <summary>
        /// Method to close server with the proper method.
        /// </summary>
        public void Dispose()
        {
            //stop all threads
            serverRunning = false;
            // serverRunning is static, so Dispose on one server ends the keep-alive loops of every
            // server in the process. Stopping the listener makes Pending throw, which also ends
            // the accept loop, and Join then waits for it.
            run = false;
            //stop listen
            if (listen != null) listen.Stop();
            //Join runner thread
            runner.Join();
        }
        #endregion
    }
}
