using System;
using Android.Runtime;
using Eltadex.Xamarin.Services.MediaPlayer;

namespace Alvonix.Droid.Services.Player
{
    /// <summary>
    /// The binder MediaPlayerService hands to its clients; Service is the running service.
    /// </summary>
    public class MediaPlayerServiceBinder : MediaPlayerServiceBinder<MediaPlayerService>
    {
        public MediaPlayerServiceBinder()
        {
        }

        /// <summary>
        /// Needed by Xamarin to build the managed wrapper when Java hands back an existing binder.
        /// </summary>
        public MediaPlayerServiceBinder(IntPtr javaRef, JniHandleOwnership handle)
            : base(javaRef, handle)
        {
        }
    }
}
