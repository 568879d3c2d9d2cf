// The device's network switch: turning it on or off sends the sticky connectivity broadcast
// Android sends, with the extras receivers read. While it is off, the app's web requests fail to
// connect (the host map asks before each one); the server stand-in's own requests go on.
using System;
using System.Threading;
using Android.Content;
using Android.Net;

namespace Android.Headless
{
    public static partial class Device
    {
        /// <summary>
        /// Set on the UI thread, so it flows into the work the app starts from there (tasks,
        /// threads, await continuations); the server stand-in's work in this process lacks it.
        /// </summary>
        internal static readonly AsyncLocal<bool> AppWork = new AsyncLocal<bool>();

        public static void SetConnected(bool connected)
        {
            IsConnected = connected;
            // The host map (stubs/Server/HostMap.cs) asks this before each request it routes.
            AppContext.SetData("Android.Headless.Offline", (Func<bool>)(() => !IsConnected && AppWork.Value));
            var intent = new Intent(ConnectivityManager.ConnectivityAction);
            intent.PutExtra(ConnectivityManager.ExtraNetworkInfo, new NetworkInfo(connected));
            if (!connected)
                intent.PutExtra(ConnectivityManager.ExtraNoConnectivity, true);
            SendStickyBroadcast(intent);
        }
    }
}
