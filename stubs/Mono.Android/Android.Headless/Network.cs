// The device's network switch: turning it on or off sends the sticky connectivity broadcast
// Android sends, with the extras receivers read.
using Android.Content;
using Android.Net;

namespace Android.Headless
{
    public static partial class Device
    {
        public static void SetConnected(bool connected)
        {
            IsConnected = connected;
            var intent = new Intent(ConnectivityManager.ConnectivityAction);
            intent.PutExtra(ConnectivityManager.ExtraNetworkInfo, new NetworkInfo(connected));
            if (!connected)
                intent.PutExtra(ConnectivityManager.ExtraNoConnectivity, true);
            SendStickyBroadcast(intent);
        }
    }
}
