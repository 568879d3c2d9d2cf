/*
 * Checks three things about AndroidApplication.OnCreate: it records the device's version code, it
 * gives the device an Udid, and it reports IsAppUpdated only on the first launch after the version
 * code changes.
 */
using System;
using Android.Headless;
using Android.Runtime;
using Eltadex.Xamarin.Objects;
using Xunit;

namespace Alvonix.Tests
{
    public class EltadexApplicationTests
    {
        class App : AndroidApplication
        {
            /// <summary>
            /// Passes a zero handle to the JNI-handle constructor that the base class takes.
            /// </summary>
            public App() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        }

        /// <summary>
        /// Sets the device's version code before the app is built, so that OnCreate sees the new
        /// code.
        /// </summary>
        static App Launch(int versionCode)
        {
            Device.VersionCode = versionCode;
            var app = new App();
            app.OnCreate();
            return app;
        }

        [Fact]
        public void OnlyTheFirstLaunchAfterAVersionChangeCountsAsUpdated()
        {
            Launch(41);
            Assert.Equal(41, AndroidApplication.AppVersionCode);
            Assert.NotNull(Eltadex.Xamarin.Instances.DeviceInfo.Udid);

            Assert.True(Launch(42).IsAppUpdated);
            Assert.False(Launch(42).IsAppUpdated);
            // Puts the device version code back to 1 for tests that run afterwards.
            Device.VersionCode = 1;
        }
    }
}
