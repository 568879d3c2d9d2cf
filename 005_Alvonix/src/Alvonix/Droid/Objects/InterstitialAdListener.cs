/*
 * Turns the ad SDK's load, fail and close callbacks into C# events, calling the base method first
 * each time. OnAdLoadingFinished carries true for loaded and false for failed.
 */
using System;
using Android.Gms.Ads;

namespace Alvonix.Droid.Objects
{
    public class InterstitialAdListener : AdListener
    {
        public event EventHandler<bool> OnAdLoadingFinished;
        public event EventHandler OnAdDismissed;

        public override void OnAdFailedToLoad(int errorCode)
        {
            base.OnAdFailedToLoad(errorCode);

            if (OnAdLoadingFinished != null)
                OnAdLoadingFinished(this, false);
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();

            if (OnAdLoadingFinished != null)
                OnAdLoadingFinished(this, true);
        }

        public override void OnAdClosed()
        {
            base.OnAdClosed();

            if (OnAdDismissed != null)
                OnAdDismissed(this, new EventArgs());
        }
    }
}
