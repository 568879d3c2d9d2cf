// Stand-in for android.net: Uri, and the connectivity manager reporting the device's network
// setting (Android.Headless.Device.IsConnected).
using System;
using Android.Runtime;

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public static readonly Uri Empty = new StringUri("");

        public abstract string Scheme { get; }
        public abstract string Path { get; }
        public abstract string Host { get; }
        public abstract string LastPathSegment { get; }

        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            // Android's fromFile percent-encodes the path, so a space becomes %20. This stub
            // appends the path as it stands.
            return new StringUri("file://" + file.AbsolutePath);
        }

        /// <summary>
        /// Android throws UnsupportedOperationException for an opaque URI such as mailto:a?b=c.
        /// This stub searches the text after the first '?' of any URI.
        /// </summary>
        public string GetQueryParameter(string key)
        {
            var query = ToString();
            var q = query.IndexOf('?');
            if (q < 0)
                return null;
            foreach (var part in query.Substring(q + 1).Split('#')[0].Split('&'))
            {
                var kv = part.Split(new[] { '=' }, 2);
                if (System.Uri.UnescapeDataString(kv[0]) == key)
                    return kv.Length > 1 ? System.Uri.UnescapeDataString(kv[1]) : "";
            }
            return null;
        }

        sealed class StringUri : Uri
        {
            readonly string text;
            readonly System.Uri parsed;

            public StringUri(string text)
            {
                this.text = text ?? "";
                System.Uri.TryCreate(this.text, UriKind.Absolute, out parsed);
            }

            public override string Scheme { get { return parsed?.Scheme; } }
            public override string Path { get { return parsed != null ? System.Uri.UnescapeDataString(parsed.AbsolutePath) : text; } }
            public override string Host { get { return parsed?.Host; } }
            public override string LastPathSegment { get { var p = Path.TrimEnd('/'); return p.Substring(p.LastIndexOf('/') + 1); } }
            public override string ToString() { return text; }
            public override bool Equals(object obj) { return obj is Uri other && other.ToString() == text; }
            public override int GetHashCode() { return text.GetHashCode(); }
        }
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        public const string ExtraNoConnectivity = "noConnectivity";
        public const string ExtraNetworkInfo = "networkInfo";

        /// <summary>The active network, or null when the device is offline.</summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Android.Headless.Device.IsConnected ? new NetworkInfo(true) : null; }
        }
    }

    public partial class NetworkInfo : Java.Lang.Object, Android.OS.IParcelable
    {
        public NetworkInfo(bool connected)
        {
            IsConnected = connected;
        }

        public bool IsConnected { get; }

        /// <summary>
        /// Android can report a network as available yet not connected. Here both come from the
        /// same flag.
        /// </summary>
        public bool IsAvailable
        {
            get { return IsConnected; }
        }

        public State GetState()
        {
            return IsConnected ? State.Connected : State.Disconnected;
        }

        public enum State
        {
            Connecting,
            Connected,
            Suspended,
            Disconnecting,
            Disconnected,
            Unknown,
        }
    }
}
