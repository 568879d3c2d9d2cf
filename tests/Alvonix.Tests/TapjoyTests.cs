/*
 * Connects the Tapjoy binding and then calls it; the Java-side objects record each call, so the
 * tests assert on what reached them.
 */
using System;
using Eltadex.Xamarin.Android.Libs.Tapjoy;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>004's Tapjoy binding through the JNI stand-in to the plain ad service (no offers, no points).</summary>
    public class TapjoyTests
    {
        [Fact]
        public void OfferWallOpensThroughTheBindingAfterConnect()
        {
            Assert.True(Connect.RequestTapjoyConnect(new Android.App.Activity(), "test-app", "test-secret"));

            Connect.TapjoyConnectInstance.ShowOffersWithCurrencyID("pages", false);

            Assert.Contains("pages", JavaSide.TapjoyConnect.OfferWallsShown);
        }

        [Fact]
        public void AJavaMethodNoStandInHasThrows()
        {
            // Connect runs first because TapjoyConnectInstance is only used after it.
            Connect.RequestTapjoyConnect(new Android.App.Activity(), "test-app", "test-secret");

            Assert.Throws<Java.Lang.NoSuchMethodError>(() => Connect.TapjoyConnectInstance.AppPause());
        }
    }
}
