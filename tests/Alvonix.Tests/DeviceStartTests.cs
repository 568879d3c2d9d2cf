using Android.Headless;
using Alvonix.Droid.Activities;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>
    /// Tests that boot the app on the device: the device is one per process, so they run alone,
    /// and each starts with the screens the one before left closed and their work finished.
    /// </summary>
    [CollectionDefinition("Device screens", DisableParallelization = true)]
    [DeviceLeft]
    public class DeviceCollection
    {
    }

    /// <summary>Before each test of the collection, whatever the last one left open on the device is closed.</summary>
    public class DeviceLeftAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(System.Reflection.MethodInfo methodUnderTest)
        {
            AppStart.CloseAll();
        }
    }

    [Collection("Device screens")]
    public class DeviceStartTests
    {
        [Fact]
        public void TheLauncherShowsTheLoginScreenAndBackLeavesIt()
        {
            var server = Stubs.Server.Server.Shared;
            Device.Boot(typeof(Alvonix.Droid.AlvonixApp).Assembly);

            Assert.IsType<Alvonix.Droid.AlvonixApp>(Android.App.Application.Context);
            Assert.True(Device.WaitFor(() => Device.CurrentActivity is LaunchActivity shown && shown.FindViewById(Alvonix.Droid.Resource.Id.bLogin) != null));
            var launch = Device.CurrentActivity;
            var screen = Device.Screen();
            foreach (var id in new[] { "etLoginEmail", "etLoginPassword", "bLogin", "bLoginFacebook", "bLoginGuest", "bGotoRegister" })
                Assert.Contains("#" + id, screen);

            // Back closes what is open over the screen first (a user stored by an earlier run
            // is signed in again, and its answer may be showing), then leaves the screen.
            for (int i = 0; i < 5 && !launch.IsDestroyed; i++)
                Device.Back();
            Assert.True(Device.WaitFor(() => launch.IsDestroyed));
            Assert.DoesNotContain(launch, Device.BackStack);
        }
    }
}
