using System.IO;
using System.Linq;
using Android.App;
using Objects.Mobile;
using Xunit;
using Device = Android.Headless.Device;
using Features = Objects.Enums.UserSpecialFeatures;

namespace Alvonix.Tests
{
    /// <summary>Make audiobook (the Pages tab's menu): the project's pages joined into one MP3 file.</summary>
    [Collection("Device screens")]
    public class AudioBookTests : System.IDisposable
    {
        public void Dispose()
        {
            ListenTests.Leave();
            AppStart.NewInstall();
        }

        [Fact]
        public void OfflinePagesAreSpokenEncodedAndJoinedIntoOneMp3()
        {
            var project = ListenTests.NewProject("The first page of the book.", true);
            ListenTests.AddPage(project, "The second page of the book.", 2);
            // The feature comes with the subscription, which the store stand-in never sells.
            MobileUser.Get().EnabledFeatures |= Features.AllowEditing;
            Device.Tab(2);
            Device.Tab(0);
            var book = Path.Combine(Alvonix.Objects.Utils.GetDocsPath(), "My book_Created_With_Alvonix.mp3");
            File.Delete(book);

            Device.PickMenu("Audiobook");
            Device.Type("EditText", "My book");
            Device.PressDialog("positive");

            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "The audiobook was saved to " + Alvonix.Objects.Utils.GetDocsPath(), 60000));
            Assert.False(Device.OpenDialog is ProgressDialog);
            var bytes = File.ReadAllBytes(book);
            // Encoded by Lame: an MPEG audio frame from the first byte.
            Assert.True(bytes.Length > 2000);
            Assert.Equal(0xFF, bytes[0]);
            Assert.Equal(0xE0, bytes[1] & 0xE0);
            Assert.False(File.Exists(Path.Combine(Alvonix.Objects.Utils.GetMp3Path(), "temp.wav")));

            // When the phone's speech fails (here it cannot write the WAV), the job ends as failed.
            var wav = Directory.CreateDirectory(Path.Combine(Alvonix.Objects.Utils.GetMp3Path(), "temp.wav"));
            Device.PickMenu("Audiobook");
            Device.PressDialog("positive");
            Assert.True(Device.WaitFor(() => Device.LatestToast?.Text == "The audiobook could not be created.", 60000));
            wav.Delete();
            Assert.False(Device.OpenDialog is ProgressDialog);
            Assert.DoesNotContain("notification 827302", Device.Screen());
            MobileUser.Get().EnabledFeatures &= ~Features.AllowEditing;
        }

        [Fact]
        public void WithoutTheFeatureTheShopIsOffered()
        {
            ListenTests.NewProject("A page of the project to read.", false);
            MobileUser.Get().EnabledFeatures &= ~Features.AllowEditing;

            Device.PickMenu("Audiobook");

            Assert.Contains("Creating an audiobook is part of the subscription.", Device.Screen());
        }
    }
}
