// Part of the server stand-in (stubs/Server): stands in for an ASP.NET SignalR 2 hub server, the
// kind 002's SimpleHubConnection (Microsoft.AspNet.SignalR.Client 2.4.2) connects to; no SignalR
// 2 server package is served here. It speaks the SignalR 2 protocol under /signalr - negotiate,
// connect over server-sent events (negotiate says TryWebSockets false, so the client falls back to
// them), start, send with its result, the hub's calls to client methods and abort - for one hub,
// ChatHub, and refuses (401) a negotiate without the Authorization header it was started with.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;

namespace Stubs.Server
{
    public class SignalR
    {
        public const string HUB = "ChatHub";

        /// <summary>Within the client's KeepAliveTimeout (20 s), a stream with nothing to send sends "{}".</summary>
        private static readonly TimeSpan KeepAlive = TimeSpan.FromSeconds(10);

        /// <summary>Negotiated connections by their connection token.</summary>
        private readonly ConcurrentDictionary<string, Connection> _connections = new ConcurrentDictionary<string, Connection>();
        private int _messages;

        /// <summary>
        /// The Authorization header a negotiate must carry: the one given (--hubAuthorization on
        /// the command line), or one made at start.
        /// </summary>
        public string Authorization { get; }

        public SignalR(string authorization)
        {
            Authorization = authorization ?? "Bearer " + Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        }

        private class Connection
        {
            public string Id;
            public string[] Hubs;
            public long MessageId;
            public readonly Channel<JsonNode> Outbox = Channel.CreateUnbounded<JsonNode>();
        }

        public void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("/signalr/negotiate", Negotiate);
            app.MapGet("/signalr/connect", Connect);
            app.MapGet("/signalr/start", (HttpRequest r) => Find(r) == null ? Results.BadRequest() : Results.Json(new JsonObject { ["Response"] = "started" }));
            app.MapPost("/signalr/send", Invocation);
            app.MapPost("/signalr/abort", (HttpRequest r) =>
            {
                if (_connections.TryRemove((string)r.Query["connectionToken"] ?? "", out var connection))
                {
                    connection.Outbox.Writer.TryComplete();
                }
                return Results.Ok();
            });
        }

        private Connection Find(HttpRequest request)
        {
            return _connections.TryGetValue((string)request.Query["connectionToken"] ?? "", out var connection) ? connection : null;
        }

        private IResult Negotiate(HttpRequest request)
        {
            if (request.Headers.Authorization != Authorization)
            {
                return Results.Unauthorized();
            }
            // connectionData: the hubs the client made proxies for, [{"Name":"chathub"}].
            var hubs = JsonNode.Parse((string)request.Query["connectionData"] ?? "[]").AsArray().Select(h => (string)h["Name"]).ToArray();
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            var connection = new Connection { Id = Guid.NewGuid().ToString(), Hubs = hubs };
            _connections[token] = connection;
            return Results.Json(new JsonObject
            {
                ["Url"] = "/signalr", ["ConnectionToken"] = token, ["ConnectionId"] = connection.Id,
                ["KeepAliveTimeout"] = KeepAlive.TotalSeconds * 2, ["DisconnectTimeout"] = 30.0, ["ConnectionTimeout"] = 110.0,
                ["TryWebSockets"] = false, ["ProtocolVersion"] = "2.1", ["TransportConnectTimeout"] = 5.0, ["LongPollDelay"] = 0.0
            });
        }

        /// <summary>
        /// The connection's server-sent events: "initialized", the init message (S 1), then its
        /// messages as they come, until the client aborts or goes away.
        /// </summary>
        private async Task Connect(HttpContext context)
        {
            var connection = Find(context.Request);
            if (connection == null || context.Request.Query["transport"] != "serverSentEvents")
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            context.Response.ContentType = "text/event-stream";
            var reader = connection.Outbox.Reader;
            try
            {
                await Event(context, "initialized");
                await Event(context, Messages(connection, new JsonArray(), true).ToJsonString());
                while (true)
                {
                    var next = reader.WaitToReadAsync(context.RequestAborted).AsTask();
                    if (await Task.WhenAny(next, Task.Delay(KeepAlive, context.RequestAborted)) != next)
                    {
                        await Event(context, "{}");
                        continue;
                    }
                    if (!await next)
                    {
                        return;
                    }
                    var messages = new JsonArray();
                    while (reader.TryRead(out var message))
                    {
                        messages.Add(message);
                    }
                    await Event(context, Messages(connection, messages, false).ToJsonString());
                }
            }
            catch (OperationCanceledException)
            {
                _connections.TryRemove(new KeyValuePair<string, Connection>(context.Request.Query["connectionToken"], connection));
            }
        }

        private static JsonObject Messages(Connection connection, JsonArray messages, bool isInit)
        {
            var answer = new JsonObject { ["C"] = Interlocked.Increment(ref connection.MessageId).ToString(), ["M"] = messages };
            if (isInit)
            {
                answer["S"] = 1;
            }
            return answer;
        }

        private static async Task Event(HttpContext context, string data)
        {
            await context.Response.WriteAsync("data: " + data + "\n\n", context.RequestAborted);
            await context.Response.Body.FlushAsync(context.RequestAborted);
        }

        /// <summary>
        /// A hub invocation, {"H":hub,"M":method,"A":[arguments],"I":id}; its result (R) or error
        /// (E) is the answer, under the same I.
        /// </summary>
        private async Task<IResult> Invocation(HttpRequest request)
        {
            var connection = Find(request);
            if (connection == null)
            {
                return Results.BadRequest();
            }
            // The body is a form, data=..., sent without a content type.
            var form = QueryHelpers.ParseQuery(await new StreamReader(request.Body).ReadToEndAsync());
            var invocation = JsonNode.Parse((string)form["data"]).AsObject();
            var answer = new JsonObject { ["I"] = invocation["I"]?.DeepClone() };
            try
            {
                answer["R"] = Invoke((string)invocation["H"], (string)invocation["M"], invocation["A"]?.AsArray() ?? new JsonArray());
            }
            catch (ArgumentException e)
            {
                answer["E"] = e.Message;
            }
            return Results.Json(answer);
        }

        private JsonNode Invoke(string hub, string method, JsonArray args)
        {
            if (!string.Equals(hub, HUB, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("'" + hub + "' Hub could not be resolved.");
            }
            if (string.Equals(method, "Send", StringComparison.OrdinalIgnoreCase) && args.Count == 2)
            {
                return Send((string)args[0], (string)args[1]);
            }
            throw new ArgumentException("'" + method + "' method could not be resolved (" + args.Count + " arguments).");
        }

        #region ChatHub

        /// <summary>
        /// ChatHub.Send(name, text): numbers the message and calls Send(message) on every client
        /// connected to the hub; the caller gets the message back.
        /// </summary>
        private JsonObject Send(string name, string text)
        {
            var message = new JsonObject { ["Number"] = Interlocked.Increment(ref _messages), ["Name"] = name, ["Text"] = text };
            Clients("Send", message);
            return message;
        }

        private void Clients(string method, params JsonNode[] args)
        {
            foreach (var connection in _connections.Values.Where(c => c.Hubs.Contains(HUB, StringComparer.OrdinalIgnoreCase)))
            {
                connection.Outbox.Writer.TryWrite(new JsonObject { ["H"] = HUB, ["M"] = method, ["A"] = new JsonArray(args.Select(a => a.DeepClone()).ToArray()) });
            }
        }

        #endregion
    }
}
