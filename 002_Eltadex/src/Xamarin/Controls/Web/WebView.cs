/*
 * Extends Android's WebView into a two-way JSON event bridge between C# and page script. Every
 * constructor runs Init, which turns on script and storage, registers this object as
 * JsBridgeAndroid and installs a WebViewClient that serves a bundled script asset. Page script
 * calls FireNativeEvent to reach a C# action registered with Subscribe, and C# calls FireWebEvent
 * to call JsBridge.FireWebEvent in the page. The _events dictionary, keyed by event name, links
 * the page's calls to the subscribed actions.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json;

namespace Eltadex.Xamarin.Controls.Web
{
    public class WebView : Android.Webkit.WebView
    {
        /// <summary>
        /// Holds Action&lt;T&gt; delegates with differing T as plain objects, keyed by event name;
        /// FireNativeEvent recovers T by reflection.
        /// </summary>
        private readonly Dictionary<string, object> _events = new Dictionary<string, object>();

        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        public WebView(Context context) : base(context)
        {
            Init();
        }

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        public WebView(Context context, IAttributeSet attrs, int defStyle, bool privateBrowsing) : base(context, attrs, defStyle, privateBrowsing)
        {
            Init();
        }

        private void Init()
        {
            Settings.JavaScriptEnabled = true;

            Settings.DatabaseEnabled = true;
            Settings.DomStorageEnabled = true;

            Settings.JavaScriptCanOpenWindowsAutomatically = true;
            Settings.MediaPlaybackRequiresUserGesture = false;
            Settings.CacheMode = CacheModes.NoCache;

            // Exposes this object to page script under this name; only the members marked with
            // JavascriptInterface and Export, such as FireNativeEvent, can be called from the
            // page.
            AddJavascriptInterface(this, "JsBridgeAndroid");

            SetWebViewClient(new WebViewClient());
        }

        [JavascriptInterface]
        [Export("FireNativeEvent")]
        public void FireNativeEvent(string name, string data)
        {
            object actionObj;
            // Names with no subscriber are ignored.
            if (!_events.TryGetValue(name, out actionObj))
                return;

            // The delegate's Invoke parameter type decides what the JSON is deserialized into: for
            // an Action<int>, the data "5" becomes the int 5.
            var method = actionObj.GetType().GetMethod("Invoke");
            var dataType = method.GetParameters()[0].ParameterType;

            method.Invoke(actionObj, new[] { JsonConvert.DeserializeObject(data, dataType) });
        }

        public void FireWebEvent(string eventName, object data)
        {
            var paramaters = JsonConvert.SerializeObject(data);

            // For example, FireWebEvent("ready", new { id = 1 }) loads
            // javascript:JsBridge.FireWebEvent('ready',{"id":1});
            LoadUrl(string.Format("javascript:JsBridge.FireWebEvent('{0}',{1});", eventName, paramaters));
        }

        public void Unsubscribe(string eventName)
        {
            _events.Remove(eventName);
        }

        public void Subscribe<T>(string eventName, Action<T> action)
        {
            // Subscribing again under the same name replaces the earlier action.
            if (_events.ContainsKey(eventName))
                _events[eventName] = action;
            else
                _events.Add(eventName, action);
        }
    }

    public class WebViewClient : Android.Webkit.WebViewClient
    {
        public const string JS_COM_RESOURCE = "js_com_resource";

        public override WebResourceResponse ShouldInterceptRequest(Android.Webkit.WebView view, string url)
        {
            // Any request whose url contains js_com_resource, in any letter case, is answered with
            // the app asset com.js; other requests take the default path.
            if (url.ToLower().Contains(JS_COM_RESOURCE))
            {
                var js = Android.App.Application.Context.Assets.Open("com.js");
                return new WebResourceResponse("text/javascript", "UTF-8", js);
            }

            return base.ShouldInterceptRequest(view, url);
        }
    }
}
