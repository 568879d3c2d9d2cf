// Stand-in for Google Play Services ads (com.google.android.gms.ads: AdView, InterstitialAd,
// AdRequest, AdSize, AdListener) as the app calls them. No ad network exists here: every load
// ends without an ad, reported through the ad's listener as a failed load (no fill), posted to the
// UI thread the way the real SDK calls back. Loads are recorded so a test can see them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Gms.Ads
{
    public partial class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;

        AdRequest()
        {
        }

        public partial class Builder : Java.Lang.Object
        {
            public Builder()
            {
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public partial class AdSize : Java.Lang.Object
    {
        /// <summary>
        /// Full width of the screen; the height follows the screen (-1 and -2 are the SDK's
        /// full-width and auto-height markers).
        /// </summary>
        public static readonly AdSize SmartBanner = new AdSize(-1, -2);
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }

    /// <summary>
    /// Callbacks of an ad's life; every one does nothing until overridden.
    /// </summary>
    public partial class AdListener : Java.Lang.Object
    {
        public AdListener()
        {
        }

        public AdListener(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdFailedToLoad(int errorCode)
        {
        }

        public virtual void OnAdOpened()
        {
        }

        public virtual void OnAdClosed()
        {
        }

        public virtual void OnAdLeftApplication()
        {
        }
    }

    /// <summary>
    /// What the stand-in ad network was asked for: the ad unit of every load, in order.
    /// </summary>
    public static partial class AdNetwork
    {
        static readonly List<string> requests = new List<string>();

        public static IList<string> Requests
        {
            get { lock (requests) return requests.ToArray(); }
        }

        /// <summary>
        /// Records the request and reports "no fill" to the listener on the UI thread.
        /// </summary>
        internal static void Load(string adUnitId, Func<AdListener> listener)
        {
            lock (requests)
                requests.Add(adUnitId);

            new Handler(Looper.MainLooper).Post(() =>
            {
                var l = listener();
                if (l != null)
                    l.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill);
            });
        }
    }

    public partial class AdView : ViewGroup
    {
        public AdView(Context context)
            : base(context)
        {
        }

        public AdView(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsDestroyed { get; private set; }

        /// <summary>
        /// The banner stays empty; its listener, if any, hears of the failed load.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            if (IsDestroyed)
                return;

            AdNetwork.Load(AdUnitId, () => IsDestroyed ? null : AdListener);
        }

        public void Destroy()
        {
            IsDestroyed = true;
        }
    }

    public partial class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        /// <summary>
        /// Never true: no ad is ever filled.
        /// </summary>
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            AdNetwork.Load(AdUnitId, () => AdListener);
        }

        /// <summary>
        /// Shows nothing: no ad is ever loaded, and the SDK ignores Show without one.
        /// </summary>
        public void Show()
        {
        }
    }
}
