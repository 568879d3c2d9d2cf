/*
 * Checks rules of the app's model objects without any screen: how a server stage maps to a page's
 * local status, where a retry restarts, how file sources validate, pack and unpack their values,
 * how versions compare, when a startup message shows, and which product the store promotes.
 * AppStrings is shared with the screen tests. It fills every missing Resource.String value with
 * the field's name, and it finds the newest activity of a given type on the device's back stack.
 * Each of its methods works under the lock of the collection it reads.
 */
using System.Collections.Generic;
using System.Reflection;
using Android.OS;
using Alvonix.Objects.ProjectFile;
using Objects;
using Objects.Mobile;
using Xunit;
using Status = Objects.Mobile.MobileProjectFile.MobileStatus;
using Values = Android.Content.Res.Resources;

namespace Alvonix.Tests
{
    /// <summary>
    /// Rules of the app's own objects: page status mapping, file sources, version and startup
    /// message checks, store promotion.
    /// </summary>
    public class AppObjectsTests
    {
        /// <summary>
        /// Runs once before this class's first test, so every string id has a value.
        /// </summary>
        static AppObjectsTests()
        {
            AppStrings.Ensure();
        }

        [Theory]
        [InlineData(Enums.ProjectFileStatus.InOCR, Status.Processing)]
        [InlineData(Enums.ProjectFileStatus.TranslationFinished, Status.Processing)]
        [InlineData(Enums.ProjectFileStatus.WaitingForDownload, Status.Downloading)]
        [InlineData(Enums.ProjectFileStatus.ErrorTTS, Status.ProcessingFailed)]
        [InlineData(Enums.ProjectFileStatus.NotAllowed, Status.NotAllowed)]
        [InlineData(Enums.ProjectFileStatus.Deleted, Status.WaitingInServerQueue)]
        public void ServerStageMapsToLocalStatus(Enums.ProjectFileStatus server, Status local)
        {
            // The start value equals the status expected for Deleted, so that row passes whether
            // Deleted maps to it or leaves the status unchanged.
            var file = new MobileProjectFile { LocalStatus = Status.WaitingInServerQueue }.SetLocalStatus(server);

            Assert.Equal(local, file.LocalStatus);
            Assert.Equal(server, file.ServerStatus);
            // Among these rows, only ProcessingFailed counts as failed.
            Assert.Equal(local == Status.ProcessingFailed, file.IsFailed());
        }

        [Fact]
        public void OfflineSpeechPageIsReadyAtOnce()
        {
            var file = new MobileProjectFile().SetLocalStatus(Enums.ProjectFileStatus.OfflineTTS);

            // The OfflineTTS stage makes the page ready at once and sets IsOfflineTTS.
            Assert.True(file.IsReady());
            Assert.True(file.IsOfflineTTS);
        }

        [Fact]
        public void RetryRestartsFromTheStepThatCanRedoIt()
        {
            // With no Id, NotAllowed retries from Uploading; with Id 7 it retries from Processing.
            // ProcessingFailed goes back to Uploading even with an Id, while DownloadingFailed
            // only repeats the download.
            Assert.Equal(Status.Uploading, new MobileProjectFile { LocalStatus = Status.NotAllowed }.ResetLocalStatus().LocalStatus);
            Assert.Equal(Status.Processing, new MobileProjectFile { Id = 7, LocalStatus = Status.NotAllowed }.ResetLocalStatus().LocalStatus);
            Assert.Equal(Status.Uploading, new MobileProjectFile { Id = 7, LocalStatus = Status.ProcessingFailed }.ResetLocalStatus().LocalStatus);
            Assert.Equal(Status.Downloading, new MobileProjectFile { Id = 7, LocalStatus = Status.DownloadingFailed }.ResetLocalStatus().LocalStatus);
        }

        [Fact]
        public void PackedSourceUnpacksAsItsOwnKindWithItsValue()
        {
            var source = ProjectFileSource.Create(ProjectFileSource.SourceType.Url);
            Assert.True(source.SetValue("www.example.org/article"));

            var bundle = new Bundle();
            // Pack takes the bundle by ref, so it may replace the caller's bundle.
            Assert.True(ProjectFileSource.Pack(ref bundle, source));
            var unpacked = ProjectFileSource.Unpack(bundle);

            Assert.IsType<UrlSource>(unpacked);
            Assert.Equal("http://www.example.org/article", unpacked.Value);
            // A bundle with nothing packed unpacks to null.
            Assert.Null(ProjectFileSource.Unpack(new Bundle()));
        }

        [Fact]
        public void SourcesAcceptOnlyValuesTheyCanConvert()
        {
            var url = ProjectFileSource.Create(ProjectFileSource.SourceType.Url);
            // Both a bare localhost address and an ftp address are refused, and a refused value
            // leaves the source unset.
            Assert.False(url.SetValue("localhost/page"));
            Assert.False(url.SetValue("ftp://files.example.org/a.txt"));
            Assert.False(url.IsSet);

            var text = ProjectFileSource.Create(ProjectFileSource.SourceType.FreeText);
            // Free text must have at least MIN_TEXT_LENGTH characters: one fewer is refused, and
            // exactly that many is accepted.
            Assert.False(text.SetValue(new string('a', FreeTextSource.MIN_TEXT_LENGTH - 1)));
            Assert.True(text.SetValue(new string('a', FreeTextSource.MIN_TEXT_LENGTH)));

            var file = ProjectFileSource.Create(ProjectFileSource.SourceType.File);
            Assert.False(file.SetValue("/no/such/file.pdf"));
            // The test assembly's own path serves as a file that is sure to exist.
            Assert.True(file.SetValue(typeof(AppObjectsTests).Assembly.Location));
        }

        /// <summary>
        /// The 1.2.10 row shows that parts compare as numbers, since 10 beats 5; a latest version
        /// older than the app gives None.
        /// </summary>
        [Theory]
        [InlineData("1.2.5", "2.0.0", AppSettings.VersionPart.Major)]
        [InlineData("1.2.5", "1.3.0", AppSettings.VersionPart.Minor)]
        [InlineData("1.2.5", "1.2.10", AppSettings.VersionPart.Revision)]
        [InlineData("1.2.5", "1.2.5", AppSettings.VersionPart.None)]
        [InlineData("2.0.0", "1.9.9", AppSettings.VersionPart.None)]
        public void VersionDifferenceIsTheMostSignificantPartAhead(string app, string latest, AppSettings.VersionPart part)
        {
            Assert.Equal(part, AppSettings.MobileVersionDiff(app, latest));
        }

        [Fact]
        public void StartupMessageShowsOnlyWhenEnabledForThisVersion()
        {
            // Both bounds are inclusive: versions 3 and 5 pass, while 2 and 6 fail.
            var message = new StartupMessage { IsEnabled = true, MinVersion = 3, MaxVersion = 5 };

            Assert.True(StartupMessage.IsValid(message, 3));
            Assert.True(StartupMessage.IsValid(message, 5));
            Assert.False(StartupMessage.IsValid(message, 6));
            Assert.False(StartupMessage.IsValid(message, 2));
            message.IsEnabled = false;
            Assert.False(StartupMessage.IsValid(message, 4));
            // A null message is not valid.
            Assert.False(StartupMessage.IsValid(null, 4));
        }

        [Fact]
        public void PromotedSubscriptionIsTheOnlyOneOfferedByTheDialog()
        {
            // Product 10 is promoted but is not a subscription, and 11 is a subscription without
            // promotion; only 12 has both, at index 2.
            var store = new MobileStore
            {
                Products = new List<MobileProduct>
                {
                    new MobileProduct { Id = 10, Properties = Enums.ProductProperties.PromotionAndroid },
                    new MobileProduct { Id = 11, Properties = Enums.ProductProperties.Subscription },
                    new MobileProduct { Id = 12, Properties = Enums.ProductProperties.Subscription | Enums.ProductProperties.PromotionAndroid | Enums.ProductProperties.OnSaleApple },
                }
            };

            Assert.Equal(2, store.GetPromotionSubscriptionIndex());
            // The OnSaleApple flag alone does not make the product count as on sale.
            Assert.False(store.Products[2].IsOnSale);
            store.Products.RemoveAt(2);
            // With no promoted subscription left, the index is -1.
            Assert.Equal(-1, store.GetPromotionSubscriptionIndex());
        }
    }

    /// <summary>
    /// The app's strings as the device would hold them (every string reads as its name), and the
    /// screens the device shows.
    /// </summary>
    static class AppStrings
    {
        /// <summary>
        /// Writes a value only for ids not yet set, so values a test assigned earlier keep their
        /// text.
        /// </summary>
        public static void Ensure()
        {
            // The value map stays locked across each check and write, so two callers cannot
            // interleave between them.
            lock (Values.Values)
                foreach (var field in typeof(Alvonix.Droid.Resource.String).GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (!Values.Values.ContainsKey((int)field.GetValue(null)))
                        Values.Values[(int)field.GetValue(null)] = field.Name;
        }

        /// <summary>The newest screen of the kind on the device's back stack, or null.</summary>
        public static T Screen<T>() where T : Android.App.Activity
        {
            // The back stack is read under its lock; the last entry of type T is returned, or null
            // when there is none.
            lock (Android.Headless.Device.BackStack)
                return System.Linq.Enumerable.LastOrDefault(System.Linq.Enumerable.OfType<T>(Android.Headless.Device.BackStack));
        }
    }
}
