// Stand-in for java.net.URL and URLConnection: fetched through .NET's WebRequest, so the
// device's host map (WebRequest.RegisterPrefix) routes it like every other request of the app.
using System;
using System.IO;
using System.Net;

namespace Java.Net
{
    public partial class URL : Java.Lang.Object
    {
        readonly Uri uri;

        public URL(string spec)
        {
            if (!Uri.TryCreate(spec, UriKind.Absolute, out uri))
                throw new MalformedURLException(spec);
        }

        public string Host { get { return uri.Host; } }
        /// <summary>
        /// For a URL with no path this gives "/", where Java's getPath gives an empty string.
        /// </summary>
        public string Path { get { return uri.AbsolutePath; } }
        public string Protocol { get { return uri.Scheme; } }

        public URLConnection OpenConnection()
        {
            return new URLConnection(uri);
        }

        public Stream OpenStream()
        {
            return OpenConnection().InputStream;
        }

        public override string ToString()
        {
            return uri.AbsoluteUri;
        }
    }

    public partial class URLConnection : Java.Lang.Object
    {
        readonly Uri uri;
        Stream input;

        internal URLConnection(Uri uri)
        {
            this.uri = uri;
        }

        /// <summary>The response body, read whole when first asked for.</summary>
        public Stream InputStream
        {
            get
            {
                // An HTTP error status makes GetResponse throw WebException here rather than
                // Java's IOException.
                if (input == null)
                {
                    var request = WebRequest.Create(uri);
                    using (var response = request.GetResponse())
                    using (var body = response.GetResponseStream())
                    {
                        var copy = new MemoryStream();
                        body.CopyTo(copy);
                        copy.Position = 0;
                        input = copy;
                    }
                }
                return input;
            }
        }
    }

    public partial class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }
}
