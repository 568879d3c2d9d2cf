/*
 * Exercises WebOperations against an HttpListener running in the test process. The constructor
 * finds a free loopback port, registers it as the listener prefix and starts Serve without
 * awaiting it. Serve records each request's method, path with query, content type, body bytes and
 * headers into the shared requests list, then answers with whatever the status and answer fields
 * hold at that moment. Each test sets those two fields first, makes its calls, then inspects
 * requests by index in call order. xUnit builds a new instance per test, so every test gets its
 * own port and an empty list, and Dispose closes the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Eltadex.Infrastructure;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>WebOperations against a server on 127.0.0.1 that records each request and answers as told.</summary>
    public class EltadexWebOperationsTests : IDisposable
    {
        /// <summary>
        /// The shape the default JSON answer is read into: Name "pages", Count 3.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        readonly HttpListener listener = new HttpListener();
        readonly string baseUrl;
        /// <summary>
        /// Filled only by Serve on the listener's thread and read by the test thread, so every add
        /// is made under a lock on the list.
        /// </summary>
        readonly List<(string Method, string Url, string ContentType, byte[] Body, Dictionary<string, string> Headers)> requests =
            new List<(string, string, string, byte[], Dictionary<string, string>)>();

        /// <summary>
        /// Read by Serve for every response. A test changes status or answer before the call it is
        /// meant to affect.
        /// </summary>
        int status = 200;
        string answer = "{\"Name\":\"pages\",\"Count\":3}";

        public EltadexWebOperationsTests()
        {
            // Port 0 lets the system choose a free port. The probe stops at once so that
            // HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            // Serving runs in the background for the instance's lifetime, and the loop exits once
            // the listener stops listening.
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // Closing the listener in Dispose makes the pending GetContextAsync throw, and
                // Serve ends quietly instead of crashing.
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                using (var body = new MemoryStream())
                {
                    // The body is read in full before answering, so by the time the client's call
                    // returns its request is already recorded.
                    ctx.Request.InputStream.CopyTo(body);
                    var headers = new Dictionary<string, string>();
                    foreach (string key in ctx.Request.Headers)
                        headers[key] = ctx.Request.Headers[key];
                    lock (requests)
                        requests.Add((ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery, ctx.Request.ContentType, body.ToArray(), headers));
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                // Closing the response ends the exchange, which lets the synchronous client call
                // return.
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public void RestGetSendsDataAsQueryWithHeadersAndReadsTheJsonAnswer()
        {
            var web = new WebOperations(baseUrl);
            // A header added to the instance's Headers must reach the server, as checked below.
            web.Headers.Add("v_id", "7");

            // The anonymous object's properties become the query string, so { id = 5 } arrives as
            // "/items?id=5".
            var response = web.RestGet<Item>("items", new { id = 5 });

            Assert.True(WebOperations.IsValidResponse(response));
            Assert.Equal("pages", response.Data.Name);
            Assert.Equal(3, response.Data.Count);
            Assert.Equal("GET", requests[0].Method);
            Assert.Equal("/items?id=5", requests[0].Url);
            Assert.Equal("7", requests[0].Headers["v_id"]);
        }

        [Fact]
        public void RestPostInNormalFormatSendsAForm()
        {
            var web = new WebOperations(baseUrl);

            // With no format given, RestPost sends a form. '@' is percent-encoded as %40, and the
            // space becomes %20 rather than '+'.
            web.RestPost<Item>("users/login", new { Email = "a@b.c", Password = "x y" });

            Assert.Equal("POST", requests[0].Method);
            Assert.StartsWith("application/x-www-form-urlencoded", requests[0].ContentType);
            Assert.Equal("Email=a%40b.c&Password=x%20y", Encoding.UTF8.GetString(requests[0].Body));
        }

        [Fact]
        public void RestPostInJsonFormatSendsJson()
        {
            var web = new WebOperations(baseUrl, WebOperations.RestPostRequestFormat.JSON);

            // The JSON body is parsed back and checked field by field, so property order and
            // spacing do not matter.
            web.RestPost<Item>("project/save", new { Name = "doc", Pages = 2 });

            Assert.StartsWith("application/json", requests[0].ContentType);
            var sent = JObject.Parse(Encoding.UTF8.GetString(requests[0].Body));
            Assert.Equal("doc", (string)sent["Name"]);
            Assert.Equal(2, (int)sent["Pages"]);
        }

        [Fact]
        public void RestPostInBsonFormatSendsBson()
        {
            var web = new WebOperations(baseUrl, WebOperations.RestPostRequestFormat.Bson);

            web.RestPost<Item>("users/register", new { Name = "doc" });

            Assert.StartsWith("application/bson", requests[0].ContentType);
            // Decodes the recorded BSON bytes back into a JObject to read the sent Name.
            using (var reader = new Newtonsoft.Json.Bson.BsonDataReader(new MemoryStream(requests[0].Body)))
                Assert.Equal("doc", (string)JObject.Load(reader)["Name"]);
        }

        [Fact]
        public void FormUrlEncodedFormatPostsAForm()
        {
            var web = new WebOperations(baseUrl, WebOperations.RestPostRequestFormat.FormUrlEncoded);

            web.RestPost<Item>("search", new { q = "twain" });

            Assert.StartsWith("application/x-www-form-urlencoded", requests[0].ContentType);
            Assert.Equal("q=twain", Encoding.UTF8.GetString(requests[0].Body));
        }

        [Fact]
        public void ResponseIsInvalidOnAnErrorStatusOrWithoutData()
        {
            var web = new WebOperations(baseUrl);

            // A 404 makes the response invalid even though the body is still the default JSON.
            status = 404;
            Assert.False(WebOperations.IsValidResponse(web.RestGet<Item>("missing")));

            status = 200;
            // A 200 whose body is the JSON literal null carries no data, and that alone also makes
            // the response invalid.
            answer = "null";
            Assert.False(WebOperations.IsValidResponse(web.RestGet<Item>("empty")));
        }

        [Fact]
        public void StaticPostMarksJsonTextAsJson()
        {
            answer = "ok";

            // The static Post and Get return the raw answer text. requests[0] is the Post and
            // requests[1] the Get, in call order.
            Assert.Equal("ok", WebOperations.Post(baseUrl + "echo", "{\"a\":1}"));
            Assert.Equal("ok", WebOperations.Get(baseUrl + "page"));

            Assert.StartsWith("application/json", requests[0].ContentType);
            Assert.Equal("{\"a\":1}", Encoding.UTF8.GetString(requests[0].Body));
            Assert.Equal("GET", requests[1].Method);
        }
    }
}
