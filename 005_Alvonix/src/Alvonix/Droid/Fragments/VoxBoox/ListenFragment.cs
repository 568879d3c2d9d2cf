using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin.Services.MediaPlayer;
using Objects.LibriVox;
using Alvonix.Droid.Activities.VoxBoox;
using Alvonix.Droid.Services.Player;
using Fragment = Android.Support.V4.App.Fragment;
using Orientation = Android.Widget.Orientation;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    /// <summary>
    /// The book's Listen tab: the play button and the sections in reading order. Tapping a section
    /// downloads its MP3 into the temp folder (Section.DownloadMp3) and plays it through the app's
    /// player service (MediaPlayerService, bound while the tab shows); the button pauses and
    /// resumes, and before anything has played it continues from the book's last position. The
    /// position is kept as the book's bookmark whenever playback pauses, moves on or the tab closes.
    /// The host must be BookActivity.
    /// </summary>
    public class ListenFragment : Fragment, IServiceConnection
    {
        BookActivity _activity;
        Book _book;
        MediaPlayerServiceBinder _binder;
        /// <summary>
        /// The section being downloaded or played.
        /// </summary>
        Section _section;
        /// <summary>
        /// Where the section starts once the service has prepared it, in seconds.
        /// </summary>
        int _startSeconds;
        /// <summary>
        /// Set once the service has prepared the section; see IsLoaded.
        /// </summary>
        bool _isLoaded;
        ImageView _ivPlay;
        TextView _txtStatus;
        ListView _lvSections;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _activity = (BookActivity)Activity;
            _book = _activity.ServiceBinder.Service.Book;

            // The sections play through the player service; the tab plays once it is bound.
            using (var intent = new Intent(Activity, typeof(MediaPlayerService)))
                Activity.BindService(intent, this, Bind.AutoCreate);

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

            // UnbindService throws if the tab is not bound, so errors are ignored.
            try
            {
                if (Player != null)
                    Player.OnMediaEvent -= Player_OnMediaEvent;
                Activity.UnbindService(this);
            }
            catch { }
            _binder = null;

            base.OnDestroyView();
        }

        MediaPlayerService Player
        {
            get { return _binder == null ? null : _binder.Service; }
        }

        /// <summary>
        /// True while the service holds the prepared section. A project page loaded since
        /// (MediaPlayerService.Load) takes the player over; the book then starts again from its
        /// kept position.
        /// </summary>
        bool IsLoaded
        {
            get { return _isLoaded && Player != null && Player.Details == null; }
        }

        void TogglePlay()
        {
            if (Player == null)
                return;

            if (IsLoaded)
            {
                if (Player.IsPlaying)
                {
                    Player.Pause();
                    SavePosition();
                }
                else
                {
                    Player.Play();
                }
                UpdateViews();
                return;
            }

            // A section is still downloading or preparing.
            if ((_section != null && !_isLoaded) || _book.Sections == null || _book.Sections.Count == 0)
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
            if (Player == null)
                return;

            StopPlayer();
            _section = section;
            _isLoaded = false;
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
                e => RunOnActivity(() => { if (_section == section && !_isLoaded) ShowStatus(string.Format("{0}: {1}%", section.Title, e.ProgressPercentage)); }));
        }

        void OnMp3Ready(Section section, string path, int seconds)
        {
            // Another section was chosen, or the tab closed, while this one was downloading.
            if (_section != section || !Utils.IsObjectValid(_txtStatus) || Player == null)
                return;

            if (path == null)
            {
                ShowStatus(section.Title + ": download failed");
                _section = null;
                UpdateViews();
                return;
            }

            // The service prepares it asynchronously; Player_OnMediaEvent goes on from Prepared.
            _startSeconds = seconds;
            Player.SetDataSource(path);
        }

        /// <summary>
        /// The service's reports for the source this tab set: Prepared seeks to the kept position
        /// and plays, Finished moves on. A project page's playback does not report here.
        /// </summary>
        void Player_OnMediaEvent(object sender, BasePlayerDetails e)
        {
            RunOnActivity(() =>
            {
                var section = _section;
                if (section == null || Player == null)
                    return;

                switch (e.Status)
                {
                    case BasePlayerDetails.PlayerStatus.Prepared:
                        if (_isLoaded)
                            return;
                        _isLoaded = true;
                        Player.SeekTo(_startSeconds * 1000);
                        Player.Play();
                        _book.SetLastPosition(section.Id, _startSeconds);
                        ShowStatus(section.Title);
                        break;
                    case BasePlayerDetails.PlayerStatus.Finished:
                        if (IsLoaded)
                            PlayNext();
                        return;
                    case BasePlayerDetails.PlayerStatus.ErrorPreparing:
                        if (_isLoaded)
                            return;
                        ShowStatus(section.Title + ": cannot be played");
                        _section = null;
                        break;
                }
                UpdateViews();
            });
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
            if (IsLoaded && _section != null)
                _book.SetLastPosition(_section.Id, Player.CurrentPosition / 1000);
        }

        /// <summary>
        /// Keeps the position and pauses the service's player; the paused section stays there
        /// until the next source or project page replaces it.
        /// </summary>
        void StopPlayer()
        {
            if (!IsLoaded)
                return;

            SavePosition();
            _isLoaded = false;
            Player.Pause();
        }

        void UpdateViews()
        {
            if (!Utils.IsObjectValid(_ivPlay))
                return;

            _ivPlay.SetImageResource(IsLoaded && Player.IsPlaying ? Resource.Drawable.control_blue30_pause : Resource.Drawable.control_blue30_play);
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

        #region IServiceConnection implementation

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The binder comes from the same process, so it can be cast to the service binder type
            // directly.
            _binder = (MediaPlayerServiceBinder)service;
            _binder.Service.OnMediaEvent += Player_OnMediaEvent;
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            _binder = null;
        }

        #endregion
    }
}
