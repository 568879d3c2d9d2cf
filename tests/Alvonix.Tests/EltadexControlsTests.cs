using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Objects;
using Xunit;

namespace Alvonix.Tests
{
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

        [Fact]
        public void AnIntentCarriesAnObjectBackAsItsConcreteType()
        {
            var intent = new Intent().SetDataObject(new UrlSource { Url = "http://127.0.0.1/a" });

            var back = intent.GetDataObject<Source>();

            Assert.Equal("http://127.0.0.1/a", Assert.IsType<UrlSource>(back).Url);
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
            list.ClickItem(1);
            Assert.Equal(1, picked);
            Assert.True(list.IsShowing);
        }
    }
}
