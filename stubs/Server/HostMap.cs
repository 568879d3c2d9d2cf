// Stand-in plumbing: routes the app's named hosts (stubs/hosts.json) to the server stand-in on
// 127.0.0.1, for every WebRequest made in this process (RestSharp 106 and WebClient use it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;

namespace Stubs.Server
{
    /// <summary>
    /// The host map: host name -> path prefix on the server. Apply registers WebRequest prefix
    /// creators for http and https of each host, so "https://librivox.org/api/feed/authors" is
    /// requested as "http://127.0.0.1:PORT/librivox/api/feed/authors". The app's URLs stay as
    /// they are. While the device's network is off, the app's requests fail to connect instead.
    /// </summary>
    public static class HostMap
    {
        private static readonly object _locker = new object();
        private static readonly HashSet<string> _registered = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static Dictionary<string, string> _map;
        private static string _baseUrl;

        public static string DefaultFile => Path.Combine(AppContext.BaseDirectory, "hosts.json");

        /// <summary>Host -> path prefix, read once from hosts.json (entries starting with "_" are comments).</summary>
        public static IReadOnlyDictionary<string, string> Map
        {
            get
            {
                lock (_locker)
                {
                    return _map ?? (_map = Load(DefaultFile));
                }
            }
        }

        public static Dictionary<string, string> Load(string file)
        {
            using (var doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                return doc.RootElement.EnumerateObject()
                    .Where(p => !p.Name.StartsWith("_") && p.Value.ValueKind == JsonValueKind.String)
                    .ToDictionary(p => p.Name, p => p.Value.GetString().TrimEnd('/'), StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>The path prefix of a host, or null when the map does not name it.</summary>
        public static string PrefixOf(string host)
        {
            return host != null && Map.TryGetValue(host, out var prefix) ? prefix : null;
        }

        /// <summary>
        /// Sends this process's requests for the mapped hosts to baseUrl (e.g. the one Server.Start
        /// returned). May be called again with another server; the latest base wins.
        /// </summary>
        public static void Apply(string baseUrl)
        {
            lock (_locker)
            {
                _baseUrl = baseUrl.TrimEnd('/');
                foreach (var host in Map.Keys)
                {
                    foreach (var scheme in new[] { "http", "https" })
                    {
                        var prefix = scheme + "://" + host + "/";
                        if (_registered.Add(prefix))
                        {
                            WebRequest.RegisterPrefix(prefix, new Creator());
                        }
                    }
                }
            }
        }

        /// <summary>Where a URL of a mapped host goes now; other URLs come back unchanged.</summary>
        public static Uri Resolve(Uri uri)
        {
            var prefix = PrefixOf(uri.Host);
            if (prefix == null || _baseUrl == null)
            {
                return uri;
            }
            return new Uri(_baseUrl + prefix + uri.PathAndQuery);
        }

        private class Creator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                // The device (Android.Headless) says whether this is the app's request while its network is off.
                if (AppContext.GetData("Android.Headless.Offline") is Func<bool> offline && offline())
                {
                    throw new WebException("Network is unreachable (" + uri.Host + ")", WebExceptionStatus.ConnectFailure);
                }
                // CreateHttp does not consult the prefix table, so this cannot loop.
                return WebRequest.CreateHttp(Resolve(uri));
            }
        }
    }
}
