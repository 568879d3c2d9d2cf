/*
 * Exercises the Eltadex.Xamarin control helpers on the headless device: intent data objects, the
 * disk cache, alert dialogs, the ActivityUI loading dialog, the FileListFragment picker and the
 * WebView's JavaScript bridge. Each test builds its own activity or view. Where work is posted to
 * the main looper, such as fragment transactions, the test calls WaitIdle before asserting. Source
 * and UrlSource form a base and derived pair, so round trips can show that the concrete type
 * survives. PageProgress is the shape the web view's JSON events are read into.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Fragments;
using Eltadex.Xamarin.Objects;
using Xunit;

namespace Alvonix.Tests
{
    [Collection("Device screens")]
    public class EltadexControlsTests
    {
        public abstract class Source
        {
            public abstract int Id { get; }
        }

        public class UrlSource : Source
        {
            public override int Id { get { return 1; } }
            public string Url { get; set; }
        }

        public class PageProgress
        {
            public string Page { get; set; }
            public int Percent { get; set; }
        }

        [Fact]
        public void AnIntentCarriesAnObjectBackAsItsConcreteType()
        {
            // The object goes in as a UrlSource and is read back through the abstract Source, so
            // the type assertion shows the stored concrete type is rebuilt rather than the
            // requested one.
            var intent = new Intent().SetDataObject(new UrlSource { Url = "http://127.0.0.1/a" });

            var back = intent.GetDataObject<Source>();

            Assert.Equal("http://127.0.0.1/a", Assert.IsType<UrlSource>(back).Url);
            // An intent with no data object, and a request for an unrelated type, both give null
            // instead of throwing.
            Assert.Null(new Intent().GetDataObject<Source>());
            Assert.Null(intent.GetDataObject<List<string>>());
        }

        [Fact]
        public void DiskCacheGivesBackWhatWasStored()
        {
            DiskCache.Add("settings-test", new UrlSource { Url = "u" });

            Assert.Equal("u", DiskCache.Get<UrlSource>("settings-test").Url);
            Assert.Null(DiskCache.Get<UrlSource>("never-stored"));
        }

        [Fact]
        public void DialogButtonsRunTheirHandlersAndASelectionReportsThePosition()
        {
            var act = new Activity();
            var pressed = new List<string>();
            // An empty title gives a null Title, and with only two button pairs the neutral button
            // has no text. Clicking Negative runs the second pair's handler, as the assertion on
            // pressed shows.
            var dialog = Alert.Dialog(act, "", "Delete?", null,
                new KeyValuePair<string, EventHandler<DialogClickEventArgs>>("Yes", (s, e) => pressed.Add("yes")),
                new KeyValuePair<string, EventHandler<DialogClickEventArgs>>("No", (s, e) => pressed.Add("no")));

            Assert.True(dialog.IsShowing);
            Assert.Null(dialog.Title);
            Assert.Null(dialog.GetButtonText(DialogButtonType.Neutral));
            dialog.Click(DialogButtonType.Negative);
            Assert.Equal(new[] { "no" }, pressed);

            int picked = -1;
            var list = Alert.Selection(act, "Speed", new[] { "slow", "fast" }, p => picked = p, 0);
            // Picking item 1 calls the callback with position 1, and the selection dialog is still
            // showing afterwards.
            list.ClickItem(1);
            Assert.Equal(1, picked);
            Assert.True(list.IsShowing);
        }
    
        [Fact]
        public void ActivityUIShowsAndHidesTheLoadingDialog()
        {
            var act = new Activity();
            var ui = new ActivityUI(act);

            ui.ShowLoading("Loading", "Please wait...");
            // The loading dialog is shown through a fragment transaction on the main looper, so
            // WaitIdle lets it finish before the fragment is looked up by its tag.
            Looper.MainLooper.WaitIdle();
            var dialog = ((DialogFragment)act.FragmentManager.FindFragmentByTag("progresDialogFragment")).Dialog;
            Assert.True(dialog.IsShowing);
            Assert.Equal("Loading", dialog.Title);
            Assert.Equal("Please wait...", ((ProgressDialog)dialog).Message);

            ui.HideLoading();
            Looper.MainLooper.WaitIdle();
            Assert.False(dialog.IsShowing);
            // Hiding both dismisses the dialog and removes the fragment under the same tag.
            Assert.Null(act.FragmentManager.FindFragmentByTag("progresDialogFragment"));
        }

        [Fact]
        public void FileListShowsFoldersAndWantedFilesAndHandsOnTheTappedFile()
        {
            // The unique temp folder holds a subfolder, an upper-case .PDF file, a .txt file and a
            // dot-prefixed .pdf file. Between them they show the extension filter ignoring case
            // and the list leaving out hidden and non-matching files.
            var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "picker-" + Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(Path.Combine(root.FullName, "books"));
            File.WriteAllText(Path.Combine(root.FullName, "books", "inner.pdf"), "x");
            File.WriteAllText(Path.Combine(root.FullName, "a.PDF"), "x");
            File.WriteAllText(Path.Combine(root.FullName, "b.txt"), "x");
            File.WriteAllText(Path.Combine(root.FullName, ".hidden.pdf"), "x");
            // Gives the inflater a row layout that carries the image and text ids the fragment
            // looks up in each row.
            LayoutInflater.Layouts[Eltadex.Xamarin.Resource.Layout.file_picker_list_item] = (ctx, parent) =>
            {
                var row = new LinearLayout(ctx);
                row.AddView(new ImageView(ctx) { Id = Eltadex.Xamarin.Resource.Id.file_picker_image });
                row.AddView(new TextView(ctx) { Id = Eltadex.Xamarin.Resource.Id.file_picker_text });
                return row;
            };
            FileSystemInfo picked = null;
            var fragment = new FileListFragment
            {
                FilesExtensionsToDisplay = new List<string> { ".pdf" },
                InitialDirectory = root.FullName,
                OnItemClick = f => picked = f,
            };
            var act = new Android.Support.V4.App.FragmentActivity();
            act.SupportFragmentManager.BeginTransaction().Add(fragment, "files").Commit();
            Looper.MainLooper.WaitIdle();

            Func<string[]> rows = () => fragment.ListView.Rows.Select(r => r.FindViewById<TextView>(Eltadex.Xamarin.Resource.Id.file_picker_text).Text).ToArray();
            // ".." comes first, then the folder, then a.PDF as the only file; b.txt and
            // .hidden.pdf are left out.
            Assert.Equal(new[] { "..", "books", "a.PDF" }, rows());

            // Row 1 is "books": tapping a folder opens it. Row 0 (".") then goes back up to the
            // root, where row 2 is a.PDF, and its FileSystemInfo is handed to OnItemClick.
            fragment.ListView.PerformItemClick(1);
            Assert.Equal(new[] { "..", "inner.pdf" }, rows());
            fragment.ListView.PerformItemClick(0);
            fragment.ListView.PerformItemClick(2);
            Assert.Equal(Path.Combine(root.FullName, "a.PDF"), picked.FullName);
            root.Delete(true);
        }

        [Fact]
        public void APageScriptsNativeEventReachesItsSubscriberUntilUnsubscribed()
        {
            var view = new Eltadex.Xamarin.Controls.Web.WebView(new Activity());
            var received = new List<PageProgress>();
            view.Subscribe<PageProgress>("progress", p => received.Add(p));
            // The page's script: JsBridgeAndroid.FireNativeEvent(name, JSON.stringify(data)), by the exported name.
            var bridge = view.JavascriptObjects["JsBridgeAndroid"];
            // The method is found by its export name and the JavascriptInterface attribute, the
            // two marks a page's script depends on, and is then invoked by reflection with a name
            // and a JSON string.
            var fire = bridge.GetType().GetMethods().Single(m => m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == "FireNativeEvent"
                && m.IsDefined(typeof(Android.Webkit.JavascriptInterfaceAttribute)));
            Action<string, string> script = (name, json) => fire.Invoke(bridge, new object[] { name, json });

            // Only this event reaches the subscriber: "closed" has no subscriber, and the 80
            // percent event comes after Unsubscribe.
            script("progress", "{\"Page\":\"intro\",\"Percent\":40}");
            script("closed", "{}");
            view.Unsubscribe("progress");
            script("progress", "{\"Page\":\"intro\",\"Percent\":80}");

            var progress = Assert.Single(received);
            Assert.Equal("intro", progress.Page);
            Assert.Equal(40, progress.Percent);
        }
    }
}
