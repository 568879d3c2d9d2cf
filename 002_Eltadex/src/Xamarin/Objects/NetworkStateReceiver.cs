using Android.Content;
using Android.Net;
using System;

namespace Eltadex.Xamarin.Objects
{
    /// <summary>
    /// Reports only real transitions between connected and disconnected, so repeated broadcasts for
    /// the same state are ignored.
    /// </summary>
    public class NetworkStateReceiver : BroadcastReceiver
    {
        private bool _isConnected;

        /// <summary>
        /// Gets/Sets an action to trigger when there is a state change.
        /// </summary>
        public Action<Context, bool> OnNetworkStateChanged { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkStateReceiver"/> class.
        /// </summary>
        /// <param name="isCurrentlyConnected">Currently connection state, as this receiver is never used to be the first when registering to the event.</param>
        public NetworkStateReceiver(bool isCurrentlyConnected = true)
        {
            // Sets the starting state, so the first broadcast that matches it causes no callback.
            _isConnected = isCurrentlyConnected;
        }

        /// <summary>
        /// Initializes a new instance of the  <see cref="NetworkStateReceiver"/> class.
        /// </summary>
        /// <param name="ptr">The Mono.Android.dll/mobile pointer to this instance that Mono instantiated for us.</param>
        /// <param name="transter">Ownership option</param>
        public NetworkStateReceiver(IntPtr ptr, Android.Runtime.JniHandleOwnership transter)
            : base(ptr, transter)
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // With no handler set, the broadcast is ignored and the stored state is left
            // unchanged.
            if (OnNetworkStateChanged == null || intent.Extras == null)
                return;

            NetworkInfo netInfo = intent.Extras.Get("networkInfo") as NetworkInfo;
            
            // Connected is checked before the no-connectivity flag, so a broadcast that carries
            // both counts as connected.
            if (netInfo != null && netInfo.GetState() == NetworkInfo.State.Connected && !_isConnected)
            {
                OnNetworkStateChanged(context, true);
                // State is updated after the callback, so a handler that throws leaves the old
                // state in place.
                _isConnected = true;
            }
            else if (intent.Extras.GetBoolean(ConnectivityManager.ExtraNoConnectivity, false) && _isConnected)
            {
                OnNetworkStateChanged(context, false);
                _isConnected = false;
            }
        }
    }
}
