using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;

namespace Alvonix.Droid.Services.AudioBookCreator
{
    /// <summary>
    /// Returned from OnBind so that bound clients reach the service instance directly, call
    /// CreateAudioBook and subscribe to OnStatusUpdate. The IntPtr constructor lets Xamarin wrap an
    /// existing Java object.
    /// </summary>
    public class AudioBookCreatorServiceBinder : Binder
    {
        public AudioBookCreatorService Service
        {
            get;
            set;
        }

        public AudioBookCreatorServiceBinder()
        {
        }

        public AudioBookCreatorServiceBinder(IntPtr javaRef, JniHandleOwnership handle)
            : base(javaRef, handle)
        {
        }
    }
}
