/*
 * Binder typed to a BaseMediaPlayerService subtype. Both constructors only forward to the base;
 * the second is for construction from a Java handle.
 */
using Android.Runtime;

namespace Eltadex.Xamarin.Services.MediaPlayer
{
    public class MediaPlayerServiceBinder<T> : Binder<T> where T : BaseMediaPlayerService
    {
        public MediaPlayerServiceBinder()
        {
        }

        public MediaPlayerServiceBinder(System.IntPtr javaRef, JniHandleOwnership handle)
            : base(javaRef, handle)
        {
        }
    }
}
