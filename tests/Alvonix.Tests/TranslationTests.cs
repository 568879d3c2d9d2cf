using Alvonix.Droid.Activities;
using Android.Views;
using Android.Widget;
using Xunit;
using Device = Android.Headless.Device;
using R = Alvonix.Droid.Resource;

namespace Alvonix.Tests
{
    /// <summary>A translated project: the server translates its pages; the listen screen shows the translation or the original.</summary>
    [Collection("Device screens")]
    public class TranslationTests : System.IDisposable
    {
        public void Dispose()
        {
            ListenTests.Leave();
            AppStart.NewInstall();
        }

        static string PageText(ProjectDetailsActivity project)
        {
            return ((TextView)((ViewGroup)project.FindViewById<ViewGroup>(R.Id.listenFragment_viewpager).GetChildAt(0)).GetChildAt(0)).Text;
        }

        [Fact]
        public void TheListenMenuSwitchesBetweenTheTranslationAndTheOriginal()
        {
            // Spoken by the project's English voice, translated from Spanish.
            var project = ListenTests.NewProject("El gato duerme en el jardín.", false, "Spanish");
            Assert.True(project.Project.IsTranslated());
            Device.Tab(1);
            Assert.True(Device.WaitFor(() => project.MediaService.IsPlaying));

            // The translation is shown first.
            Assert.True(Device.WaitFor(() => PageText(project).Contains("garden")), Device.Screen());
            Device.Tap("settings48");
            Device.PickMenu("Translation");
            Assert.Equal("El gato duerme en el jardín.", PageText(project));
            Device.PickMenu("Translation");
            Assert.Contains("garden", PageText(project));
            Device.Back();
        }
    }
}
