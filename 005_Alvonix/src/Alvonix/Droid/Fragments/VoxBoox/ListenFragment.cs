using System.Linq;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;
using Alvonix.Droid.Activities.VoxBoox;
using Fragment = Android.Support.V4.App.Fragment;
using Orientation = Android.Widget.Orientation;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    /// <summary>
    /// The book's Listen tab: the play button and the sections in reading order. Tapping a section
    /// downloads its MP3 into the temp folder (Section.DownloadMp3) and plays it; the button pauses
    /// and resumes, and before anything has played it continues from the book's last position. The
    /// position is kept as the book's bookmark whenever playback pauses, moves on or the tab closes.
    /// The host must be BookActivity.
    /// </summary>
    public class ListenFragment : Fragment
    {
        BookActivity _activity;
        Book _book;
        MediaPlayer _player;
        /// <summary>
        /// The section being downloaded or played.
        /// </summary>
        Section _section;
        ImageView _ivPlay;
        TextView _txtStatus;
        ListView _lvSections;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _activity = (BookActivity)Activity;
            _book = _activity.ServiceBinder.Service.Book;

            var layout = new LinearLayout(Activity) { Orientation = Orientation.Vertical };

            var header = new LinearLayout(Activity) { Orientation = Orientation.Horizontal };
            header.SetGravity(GravityFlags.CenterVertical);
            _ivPlay = new ImageView(Activity);
            _ivPlay.Click += (s, e) => TogglePlay();
            header.AddView(_ivPlay);
            _txtStatus = new TextView(Activity);
            header.AddView(_txtStatus);
            layout.AddView(header, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            var adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1);
            if (_book.Sections != null)
                foreach (var section in _book.Sections)
                    adapter.Add(string.Format("{0}. {1}", section.Number, section.Title));
            _lvSections = new ListView(Activity) { Adapter = adapter };
            _lvSections.ItemClick += (s, e) => PlaySection(_book.Sections[e.Position], 0);
            layout.AddView(_lvSections, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            UpdateViews();
            return layout;
        }

        public override void OnDestroyView()
        {
            StopPlayer();
            _section = null;
            base.OnDestroyView();
        }

        void TogglePlay()
        {
            if (_player != null)
            {
                if (_player.IsPlaying)
                {
                    _player.Pause();
                    SavePosition();
                }
                else
                {
                    _player.Start();
                }
                UpdateViews();
                return;
            }

            if (_section != null || _book.Sections == null || _book.Sections.Count == 0)
                return;

            // The first play of a book is where the activity's waiting interstitial is shown.
            _activity.DisplayInterstitialIfAvailable();

            var last = _book.GetLastPosition();
            var lastSection = last == null ? null : _book.Sections.FirstOrDefault(t => t.Id == last.SectionId);
            if (lastSection != null)
                PlaySection(lastSection, last.Seconds);
            else
                PlaySection(_book.Sections[0], 0);
        }

        void PlaySection(Section section, int seconds)
        {
            StopPlayer();
            _section = section;
            UpdateViews();

            if (string.IsNullOrEmpty(section.Url))
            {
                ShowStatus(section.Title + ": no recording");
                _section = null;
                return;
            }

            ShowStatus(section.Title + ": downloading...");
            section.DownloadMp3(false,
                path => RunOnActivity(() => OnMp3Ready(section, path, seconds)),
                e => RunOnActivity(() => { if (_section == section && _player == null) ShowStatus(string.Format("{0}: {1}%", section.Title, e.ProgressPercentage)); }));
        }

        void OnMp3Ready(Section section, string path, int seconds)
        {
            // Another section was chosen, or the tab closed, while this one was downloading.
            if (_section != section || !Utils.IsObjectValid(_txtStatus))
                return;

            if (path == null)
            {
                ShowStatus(section.Title + ": download failed");
                _section = null;
                UpdateViews();
                return;
            }

            _player = new MediaPlayer();
            _player.SetDataSource(path);
            _player.Prepare();
            _player.SeekTo(seconds * 1000);
            _player.Completion += (s, e) => RunOnActivity(PlayNext);
            _player.Start();
            _book.SetLastPosition(section.Id, seconds);

            ShowStatus(section.Title);
            UpdateViews();
        }

        /// <summary>
        /// Goes on with the next section; after the last one the book's position stays at its end.
        /// </summary>
        void PlayNext()
        {
            if (_section == null)
                return;

            var next = _book.Sections.IndexOf(_section) + 1;
            if (next < _book.Sections.Count)
            {
                PlaySection(_book.Sections[next], 0);
            }
            else
            {
                StopPlayer();
                _section = null;
                ShowStatus(string.Empty);
                UpdateViews();
            }
        }

        void SavePosition()
        {
            if (_player != null && _section != null)
                _book.SetLastPosition(_section.Id, _player.CurrentPosition / 1000);
        }

        void StopPlayer()
        {
            if (_player == null)
                return;

            SavePosition();
            _player.Stop();
            _player.Release();
            _player.Dispose();
            _player = null;
        }

        void UpdateViews()
        {
            if (!Utils.IsObjectValid(_ivPlay))
                return;

            _ivPlay.SetImageResource(_player != null && _player.IsPlaying ? Resource.Drawable.control_blue30_pause : Resource.Drawable.control_blue30_play);
        }

        void ShowStatus(string text)
        {
            if (Utils.IsObjectValid(_txtStatus))
                _txtStatus.Text = text;
        }

        /// <summary>
        /// Downloads and the player report from other threads; nothing runs once the fragment has
        /// left its activity.
        /// </summary>
        void RunOnActivity(System.Action action)
        {
            var activity = Activity;
            if (activity != null)
                activity.RunOnUiThread(action);
        }
    }
}
