/*
 * Runs a background thread that keeps one TCP connection to the host of a given URI, repeatedly
 * sends a GET for the pool resource with a cookie, and queues each response body for the UI to
 * collect. start hands the URI and cookie to the thread, and the loop runs while the run flag is
 * set. The result queue is shared with callers and is locked on every access. Each request gets a
 * fresh HttpHeaders and BufferHttp, while the connection is reused until it drops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;

namespace TALRANIA.Net.CustomizedControl {
    class HttpPooler {
        private class poolParam {
            public string Cookie { get; set; }
            public string Uri { get; set; }
            public poolParam(string uri, string cookie) {
                Uri = uri;
                Cookie = cookie;
            }
        }

        private System.Threading.Thread procThread;
        private bool run;
        private Queue<string> poolResult = new Queue<string>();

        public void EnqueueResult(string res) {
            lock (poolResult) {
                poolResult.Enqueue(res);
            }
        }
        /// <summary>
        /// Returns an empty string when nothing is queued; the consumer treats that as no result.
        /// </summary>
        public string DequeueResult() {
            string res = "";
            lock (poolResult) {
                if (poolResult.Count > 0) {
                    res = poolResult.Dequeue();
                }
            }
            return res;
        }
        public int countResult() {
            int result = 0;
            lock (poolResult) {
                result = poolResult.Count;
            }
            return result;
        }
        public void start(string uri, string cookie) {
            procThread = new System.Threading.Thread(new ParameterizedThreadStart(execute));
            run = true;
            procThread.Start(new poolParam(uri, cookie));
        }
        public void stop() {
            if (procThread != null) {
                run = false;
                procThread.Abort();
                procThread.Join();
                procThread = null;
            }
        }
        /// <summary>
        /// Only clears the flag and the reference. The thread ends when it next checks run at the
        /// top of its loop, which can be after the current response has finished.
        /// </summary>
        public void stopAsync() {
            if (procThread != null) {
                run = false;
                procThread = null;
            }
        }
        private void execute(object param) {
            poolParam p = (poolParam)param;
            Uri uri;
            IPAddress ip;
            // The host must be a literal IP address; a host name or an invalid URI ends the thread
            // without sending any request.
            if(!Uri.TryCreate(p.Uri, UriKind.Absolute, out uri)) {
                return;
            }
            if(!IPAddress.TryParse(uri.Host,out ip)) {
                return;
            }
            IPEndPoint remoteEP = new IPEndPoint(ip, uri.Port);
            TcpClient client = null;
            while (run) {
                if(client == null) {
                    client = new TcpClient();
                    try {
                        client.Connect(remoteEP.Address.ToString(), remoteEP.Port);
                    } catch {
                    }
                }
                // A failed connect leaves the client unconnected; it is closed and rebuilt after a
                // one-second pause.
                if (!client.Connected) {
                    client.Close();
                    client = null;
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }

                var sb = new StringBuilder();
                sb.AppendLine("GET asu_asuForm_Form_pool HTTP/1.1");
                sb.AppendLine("Connection: KEEP-ALIVE");
                sb.AppendLine("Cookie: " + p.Cookie);
                sb.AppendLine("");

                byte[] msg = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                NetworkStream stream = client.GetStream();

                HttpHeaders headers = new HttpHeaders();
                BufferHttp buffer = new BufferHttp();

                try {
                    stream.Write(msg, 0, msg.Length);
                } catch {
                }

                // Takes whatever has already been received, which may be nothing yet; the loop
                // below waits for the rest.
                int read = 0;
                try {
                    if (client.Connected) {
                        if (client.Available > 0) {
                            read = readInto(stream, buffer, client.Available);
                        }
                    }
                } catch {
                }
                buffer.Length += read;

                while (!headers.HasHeaders && buffer.HasLine()) {
                    headers.Add(buffer.ReadLine());
                }

                bool readend = true;
                while (readend && client.Connected) {
                    while (!headers.HasHeaders && buffer.HasLine()) {
                        headers.Add(buffer.ReadLine());
                    }
                    // Once the headers are done, the body is complete when the unread bytes reach
                    // Content-Length. A message with Content-Length 0 ends as soon as the blank
                    // line is seen.
                    if (headers.HasHeaders && buffer.Length >= headers.ContentLength) {
                        headers.Add(buffer.ReadToEnd());
                        readend = false;
                    }
                    // Stops once the window reaches the end of the 1 MiB buffer, since readInto
                    // has no room left to write.
                    if (readend && buffer.Head + buffer.Length >= buffer.Buffer.Length) {
                        readend = false;
                        continue;
                    }

                    if (client.Connected && stream.DataAvailable) {
                        read = 0;
                        try {
                            read = readInto(stream, buffer, client.Available);
                        } catch {
                        }
                        buffer.Length += read;
                    } else {
                        System.Threading.Thread.Sleep(1);
                        try {
                            if (client.Connected) {
                                stream.Write(buffer.Buffer, 0, 0);
                            }
                        } catch (System.IO.IOException) {
                        } catch {
                        }
                    }
                }

                // Only messages that declared a positive Content-Length are queued. If the
                // connection drops first, Content can still be empty, and it is queued as an empty
                // string.
                if (headers.ContentLength > 0) {
                    EnqueueResult(headers.Content);
                }
                System.Threading.Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Appends at Head + Length, capped by the free tail of the buffer. For example, Head 100,
        /// Length 50 and 2000 available bytes reads up to 2000 bytes at offset 150. A full buffer
        /// returns 0 without reading.
        /// </summary>
        private static int readInto(NetworkStream stream, BufferHttp buffer, int available) {
            int offset = buffer.Head + buffer.Length;
            int count = Math.Min(available, buffer.Buffer.Length - offset);
            if (count <= 0) return 0;
            return stream.Read(buffer.Buffer, offset, count);
        }
    }
}
