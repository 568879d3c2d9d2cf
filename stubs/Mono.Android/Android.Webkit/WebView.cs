// Stand-in for android.webkit: a WebView that keeps its settings and the JavaScript objects added
// to it; LoadUrl moves it to the page (fetching it when the server stand-in serves it, to keep its
// title) and reports the page to its clients on the UI thread (OnPageStarted, OnProgressChanged
// 100, OnPageFinished). It draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
    public partial class WebView : AbsoluteLayout
    {
        readonly Dictionary<string, Java.Lang.Object> javascriptObjects = new Dictionary<string, Java.Lang.Object>();
        readonly WebSettings settings = new WebSettings();
        WebViewClient client;
        WebChromeClient chromeClient;

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public WebView(Context context, IAttributeSet attrs, int defStyle, bool privateBrowsing) : base(context, attrs, defStyle) { }
        protected WebView(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public WebSettings Settings
        {
            get { return settings; }
        }

        /// <summary>The page the view is on.</summary>
        public string Url { get; private set; }

        public IDictionary<string, Java.Lang.Object> JavascriptObjects
        {
            get { return javascriptObjects; }
        }

        /// <summary>
        /// The object is only kept in JavascriptObjects; this stub runs no page script, so nothing
        /// can call it, unlike Android.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
            javascriptObjects[interfaceName] = obj;
        }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            chromeClient = client;
        }

        /// <summary>The title of the page on show (its &lt;title&gt;), once it has loaded.</summary>
        public string Title { get; private set; }

        /// <summary>
        /// Goes to the page; a client may take over the navigation (ShouldOverrideUrlLoading). A
        /// page the device can reach (its only network is the server stand-in on 127.0.0.1) is
        /// fetched off the UI thread and finishes once it is in; any other finishes at once.
        /// </summary>
        public void LoadUrl(string url)
        {
            var looper = Android.OS.Looper.MainLooper;
            looper.Enqueue(() =>
            {
                // A javascript: URL is dropped here, where Android runs the script in the current
                // page.
                if (url.StartsWith("javascript:"))
                    return;
                if (client != null && client.ShouldOverrideUrlLoading(this, url))
                    return;
                Url = url;
                Title = null;
                client?.OnPageStarted(this, url, null);
                Action finish = () =>
                {
                    // Only 100 is reported, where Android may also report intermediate progress
                    // while a page loads.
                    chromeClient?.OnProgressChanged(this, 100);
                    client?.OnPageFinished(this, url);
                };
                System.Net.WebRequest request = null;
                try
                {
                    request = url.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? System.Net.WebRequest.Create(url) : null;
                }
                catch (System.Net.WebException)
                {
                    // The device's network is off: the page finishes with no title.
                }
                if (request == null || !request.RequestUri.IsLoopback)
                {
                    finish();
                    return;
                }
                System.Threading.Tasks.Task.Run(() =>
                {
                    string title = null;
                    try
                    {
                        using (var response = request.GetResponse())
                        using (var reader = new StreamReader(response.GetResponseStream()))
                        {
                            var page = System.Text.RegularExpressions.Regex.Match(reader.ReadToEnd(), "<title>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
                            title = page.Success ? page.Groups[1].Value.Trim() : "";
                        }
                    }
                    catch (System.Net.WebException)
                    {
                    }
                    looper.Enqueue(() =>
                    {
                        if (Url == url)
                            Title = title;
                        finish();
                    }, 0);
                });
            }, 0);
        }

        /// <summary>
        /// An empty body in this stub: a load already queued still finishes, unlike Android, where
        /// StopLoading stops the current load.
        /// </summary>
        public void StopLoading()
        {
        }
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DatabaseEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; } = true;
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public bool BuiltInZoomControls { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool SupportZoom { get; private set; } = true;

        public void SetSupportZoom(bool support)
        {
            SupportZoom = support;
        }
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        /// <summary>
        /// LoadUrl in this stub never asks this, unlike Android, which calls it for each resource
        /// the page requests.
        /// </summary>
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url) { return null; }
    }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }

    public partial class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            Data = data;
        }

        public string MimeType { get; set; }
        public string Encoding { get; set; }
        public Stream Data { get; set; }
    }

    /// <summary>Marks a method JavaScript may call.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class JavascriptInterfaceAttribute : Attribute
    {
    }
}

namespace Android.Widget
{
    public partial class AbsoluteLayout : Android.Views.ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected AbsoluteLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
