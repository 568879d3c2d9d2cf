// Stand-in for the servers the app talks to, on 127.0.0.1: the app's own backend
// (app.docreader.example / app.backend.example: users/, project/, projectfile/, store/), the
// LibriVox feed (librivox.org/api/feed/), the archive.org pages, covers and MP3s it scrapes, and
// the app's help page. Start it in-process with Server.Start(), or run it:
//     dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080 [--data <folder>]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Stubs.Server
{
    public sealed class Server : IDisposable
    {
        /// <summary>Answers keep the app's property names (PascalCase) and send enums as numbers.</summary>
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNamingPolicy = null };

        private readonly WebApplication _app;
        private readonly Backend _backend;
        private readonly string _tempDir;

        /// <summary>e.g. "http://127.0.0.1:41234" (no trailing slash).</summary>
        public string BaseUrl { get; }

        public int Port { get; }

        public Backend Backend => _backend;

        /// <summary>The SignalR 2 hub stand-in (SignalR.cs), at BaseUrl + "/signalr".</summary>
        public SignalR SignalR => _app.Services.GetRequiredService<SignalR>();

        private Server(WebApplication app, Backend backend, string tempDir)
        {
            _app = app;
            _backend = backend;
            _tempDir = tempDir;
            BaseUrl = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses
                .Select(a => a.Replace("://localhost", "://127.0.0.1")).First().TrimEnd('/');
            Port = new Uri(BaseUrl).Port;
        }

        private static readonly Lazy<Server> _shared = new Lazy<Server>(() =>
        {
            var server = Start();
            HostMap.Apply(server.BaseUrl);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => server.DeleteTempDir();
            return server;
        });

        /// <summary>
        /// One server for the whole process, started on first use, with the host map pointing at
        /// it (the map is process-wide, so tests running side by side should share this one
        /// rather than each apply their own). It runs until the process ends; do not Stop it.
        /// </summary>
        public static Server Shared => _shared.Value;

        /// <summary>
        /// Starts the server on 127.0.0.1 (port 0: any free port). Without a data folder the state
        /// lives in memory and files go to a temporary folder removed by Stop; with one, state.json,
        /// uploads, MP3s and the LibriVox cache are kept there, and a settings.json there replaces the shipped one.
        /// </summary>
        public static Server Start(int port = 0, string dataDir = null)
        {
            return Build(new string[0], "http://127.0.0.1:" + port, dataDir, false);
        }

        private static Server Build(string[] args, string urls, string dataDir, bool isUrlsFromConfig)
        {
            var tempDir = dataDir == null ? Path.Combine(Path.GetTempPath(), "alvonix-server-" + Guid.NewGuid().ToString("N")) : null;
            var folder = Directory.CreateDirectory(dataDir ?? tempDir).FullName;
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.Services.AddSingleton(new SignalR(builder.Configuration["hubAuthorization"]));
            // In-process the asked port wins over any ASPNETCORE_URLS; the command line may name its own.
            if (!isUrlsFromConfig || builder.Configuration["urls"] == null)
            {
                builder.WebHost.UseUrls(urls);
            }
            var app = builder.Build();

            var data = Path.Combine(AppContext.BaseDirectory, "Data");
            // A settings.json in the data folder takes the place of the shipped one.
            var settingsFile = File.Exists(Path.Combine(folder, "settings.json")) ? Path.Combine(folder, "settings.json") : Path.Combine(data, "settings.json");
            var settings = JsonNode.Parse(File.ReadAllText(settingsFile)).AsObject();
            var backend = new Backend(settings, folder, dataDir != null);
            var librivox = new LibriVox(Path.Combine(data, "catalogue.json"), Path.Combine(folder, "archive"));

            // A request that reaches this server under a mapped host name (through a proxy or a
            // hosts file) is served under that host's path prefix.
            app.Use((context, next) =>
            {
                var prefix = HostMap.PrefixOf(context.Request.Host.Host);
                if (!string.IsNullOrEmpty(prefix) && !context.Request.Path.StartsWithSegments(prefix))
                {
                    context.Request.Path = prefix + context.Request.Path;
                }
                return next(context);
            });
            // Routing runs after the rewrite above.
            app.UseRouting();
            backend.Map(app);
            librivox.Map(app);
            app.Services.GetRequiredService<SignalR>().Map(app);
            MapSites(app);

            app.StartAsync().GetAwaiter().GetResult();
            return new Server(app, backend, tempDir);
        }

        /// <summary>The app's help page (the Instructions tab's WebView), the page its Facebook posts link to, and the Facebook account's picture.</summary>
        private static void MapSites(WebApplication app)
        {
            app.MapGet("/help/instructions.html", () => Results.Content(
                "<html><head><title>Alvonix - Instructions</title></head><body>" +
                "<h1>How to use Alvonix</h1>" +
                "<ol><li>Tap + on the projects screen and choose a source: a file (.txt, .html, .pdf), a web address, free text or Google Drive.</li>" +
                "<li>Name the project and pick a voice: an Alvonix voice (read on the server, one page of credit a page) or your phone's own voice (offline).</li>" +
                "<li>Each page is converted on its own; when it is ready, open the Listen tab and press play.</li>" +
                "<li>Pages left are shown in Settings; more pages come from the Shop.</li>" +
                "<li>VoxBoox, in the menu, plays free LibriVox audiobooks.</li></ol></body></html>", "text/html"));
            app.MapGet("/site/getapp", () => Results.Content(
                "<html><head><title>Get Alvonix</title></head><body><h1>Alvonix</h1>" +
                "<p>Documents read aloud. <a href=\"market://details?id=org.apache.cordova.Alvonix\">Get the app</a>.</p></body></html>", "text/html"));
            // The Facebook sign-in reads the account's picture from the Graph; the test account's is one white pixel (GIF).
            app.MapGet("/facebook/{id}/picture", (string id) => Results.Bytes(new byte[]
            {
                0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 1, 0, 1, 0, 0x80, 0, 0, 0xFF, 0xFF, 0xFF, 0, 0, 0,
                0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 0x02, 0x02, 0x44, 0x01, 0, 0x3B
            }, "image/gif"));
        }

        #region Test hooks (in-process only; the app has no way to these)

        /// <summary>A coupon code store/RedeemCupon then accepts, once per account, for that many pages.</summary>
        public void AddCoupon(string code, int pages) => _backend.AddCoupon(code, pages);

        /// <summary>Credits (or, negative, takes) pages of the account with that e-mail.</summary>
        public void AddPages(string email, int pages) => _backend.AddPages(email, pages);

        /// <summary>Changes one value users/GetAppSettings answers (e.g. "Message", "LatestAppVersion").</summary>
        public void SetAppSetting(string name, object value) => _backend.SetAppSetting(name, value);

        /// <summary>What the app reported through users/LogExceptionDebug.</summary>
        public List<LoggedException> LoggedExceptions => _backend.Exceptions;

        /// <summary>The tickets users/SubmitTicket took.</summary>
        public List<Ticket> Tickets => _backend.Tickets;

        #endregion

        public void Stop()
        {
            _backend.Stop();
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
            DeleteTempDir();
        }

        private void DeleteTempDir()
        {
            if (_tempDir != null)
            {
                try
                {
                    Directory.Delete(_tempDir, true);
                }
                catch (IOException)
                {
                }
            }
        }

        public void Dispose() => Stop();

        /// <summary>dotnet run --project stubs/Server -- [--urls http://127.0.0.1:5080] [--data folder]</summary>
        public static void Main(string[] args)
        {
            var config = new ConfigurationBuilder().AddCommandLine(args).Build();
            var server = Build(args, "http://127.0.0.1:5080", config["data"], true);
            // A page's URL that names one of the app's hosts is read from this server too.
            HostMap.Apply(server.BaseUrl);
            Console.WriteLine("Server stand-in listening on " + server.BaseUrl + " (Ctrl+C stops it)");
            Console.WriteLine("SignalR hub " + SignalR.HUB + " at " + server.BaseUrl + "/signalr, Authorization: " + server.SignalR.Authorization);
            // Ctrl+C or SIGTERM stop the host; then the server is stopped.
            server._app.WaitForShutdownAsync().GetAwaiter().GetResult();
            server.Stop();
        }
    }
}
