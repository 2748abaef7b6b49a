/*
 * Starts an AdminServer on a local port with an Echo handler and calls it through a WebApi
 * subclass and through MyHttpClient. The tests compare the exact reply text for GET, POST and an
 * unhandled path. Each test uses its own port and disposes the server when it is done.
 */
using System;
using System.Threading;
using GALRIVIO.JsonWebService;
using Xunit;

namespace TALRANIA.Tests
{
    public class WebServiceTests
    {
        /// <summary>
        /// Handles only requests whose UriC is "echo" and replies with the method, the name
        /// parameter and the body, separated by spaces. Returning false leaves the request to the
        /// server's default reply.
        /// </summary>
        class Echo : IProcessRequest
        {
            public bool Process(MyHttpRequest request)
            {
                if (request.UriC != "echo") return false;
                request.Write(request.Command + " " + request.GetParam("name") + " " + request.Contents);
                return true;
            }
        }

        /// <summary>
        /// Exposes ExecHttpGet and ExecHttpPost so the test can call them directly.
        /// </summary>
        class Api : WebApi
        {
            public string Get(string uri) { return ExecHttpGet(uri); }
            public string Post(string uri, string data) { return ExecHttpPost(uri, data); }
        }

        [Fact]
        public void AdminServerAnswersWebApiAndMyHttpClient()
        {
            const int port = 18431;
            using (new AdminServer(port, new Echo()))
            {
                var api = new Api { ServerAddress = "http://127.0.0.1:" + port + "/" };
                string get = null;
                // The server starts listening on its own thread.
                for (int i = 0; get == null; i++)
                {
                    try { get = api.Get("echo?id=7&name=Budi%20S"); }
                    catch (System.Net.WebException) when (i < 50) { Thread.Sleep(100); }
                }
                // The %20 is decoded to a space, and the empty body leaves a trailing space.
                Assert.Equal("GET Budi S ", get);
                // With no name parameter the reply has two spaces between POST and the body.
                Assert.Equal("POST  stock=BBCA&lot=10", api.Post("echo", "stock=BBCA&lot=10"));
                // Not handled and no static folder: the server's own reply.
                Assert.Equal("Sorry resource is not exists", api.Get("nothing"));

                var client = new MyHttpClient("127.0.0.1", port);
                Assert.Equal("GET Rina ", client.GetResponse("/echo?name=Rina"));
                // Switching the same client to POST with a body must produce the POST reply, not
                // the earlier GET's.
                client.Methode = "POST";
                client.Content = "lot=5";
                Assert.Equal("POST  lot=5", client.GetResponse("/echo"));
            }
        }

        [Fact]
        public void ThreeWebApiGetsInARowAllAnswer()
        {
            const int port = 18432;
            using (new AdminServer(port, new Echo()))
            {
                var api = new Api { ServerAddress = "http://127.0.0.1:" + port + "/" };
                // The gets run in a task so that a request that never answers is bounded by the
                // ten-second wait instead of blocking the test.
                var gets = System.Threading.Tasks.Task.Run(() =>
                {
                    string first = null;
                    // Retries every 100 ms while the server starts; after 50 retries the filter no
                    // longer matches, and the next WebException fails the test.
                    for (int i = 0; first == null; i++)
                    {
                        try { first = api.Get("echo?name=1"); }
                        catch (System.Net.WebException) when (i < 50) { Thread.Sleep(100); }
                    }
                    return first + api.Get("echo?name=2") + api.Get("echo?name=3");
                });
                Assert.True(gets.Wait(TimeSpan.FromSeconds(10)), "a get did not answer");
                // The three replies, concatenated in order, show that each back-to-back request
                // was answered.
                Assert.Equal("GET 1 GET 2 GET 3 ", gets.Result);
            }
        }
    }
}
