/*
 * Plays a project's pages one at a time, either as a local MP3 through MediaPlayer or as offline
 * text-to-speech split into chunks, inside a bound Android service. Load and PlayFile pick the
 * page and keep Project.CurrentListenPage in step with it, Prepare sets up the chosen backend, and
 * the end of either backend leads back to PlayFile with the next index. Each change to Details
 * reaches listeners through OnPlayerDetailsUpdate, and UpdateProgress repeats it once a second
 * while playing. Once SetDataSource has cleared Details, playback, pause, seek, progress and
 * completion go to the base service instead. TTS is built on a background task in OnCreate, and a
 * ready listener registered before that task ends is called when it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Objects.TTS;
using Eltadex.Xamarin.Services.MediaPlayer;
using Objects.Mobile;
using Alvonix.Droid.Activities;
using TextToSpeech = Eltadex.Xamarin.Objects.TTS.TextToSpeech;

namespace Alvonix.Droid.Services.Player
{
    [Service]
    public class MediaPlayerService : BaseMediaPlayerService
    {
        /// <summary>
        /// Used both for StartForeground and for NotificationManager.Notify, so UpdateNotification
        /// replaces the foreground notification instead of adding a second one.
        /// </summary>
        private const int SERVICE_ID = 827301;
        /// <summary>
        /// Key in the default shared preferences that SetRunning writes and the static IsRunning
        /// reads, so other code can check the service without binding to it.
        /// </summary>
        public const string PREF_IS_RUNNING = "isServiceRunning";

        /// <summary>
        /// Guards the re-posting of UpdateProgress onto ProgressUpdateDelayer.
        /// </summary>
        private readonly object _locker = new object();
        private MediaPlayerServiceBinder _binder;
        /// <summary>
        /// Chunks returned by TTS.SetTextAsync for the current page; their count becomes
        /// Details.Duration, so on TTS pages positions are chunk indexes, e.g. 12 chunks give
        /// Duration 12.
        /// </summary>
        private List<string> _chunks;
        /// <summary>
        /// Set at the end of OnCreate's TTS setup, whether construction succeeded or threw, and
        /// read by SetOnMediaPlayerReadyListener.
        /// </summary>
        private bool _isReady;
        /// <summary>
        /// Listener waiting for readiness; only the last one set before TTS setup ends is kept, and
        /// it is cleared after it is called.
        /// </summary>
        private IOnMediaServiceReadyListener _onReadyListener;

        public MobileProject Project { get; private set; }

        public PlayerDetails Details { get; private set; }

        public override BasePlayerDetails BaseDetails
        {
            get { return Details; }
        }

        public TextToSpeech TTS { get; private set; }

        public bool IsLocalTTSAvailable
        {
            get { return TTS != null && TTS.IsAvailable; }
        }

        /// <summary>
        /// Receives either the live Details object or a separate one (a clone in Load, a fresh
        /// object when synthesizing to a file).
        /// </summary>
        public event EventHandler<PlayerDetails> OnPlayerDetailsUpdate;

        public override IBinder OnBind(Intent intent)
        {
            // A new binder is made on first bind, and again if the old one was dropped in
            // OnDestroy or has no service.
            if (_binder == null || _binder.Service == null)
            {
                _binder = new MediaPlayerServiceBinder
                {
                    Service = this
                };
            }

            return _binder;
        }

        public override void OnCreate()
        {
            Log.Debug("Belrevo.MediaService", "OnCreate");

            if (TTS == null)
            {
                // The TTS object is built on a long-running task so OnCreate returns without
                // waiting; its ready callback applies the engine from the user settings.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        TTS = new TextToSpeech(this, (e) =>
                        {
                            var settings = MobileUserSettings.Get(true);
                            // Falls back to null when settings are missing or name no engine, and
                            // that null is passed to SetCurrentEngine.
                            var engineName = settings != null && !string.IsNullOrEmpty(settings.DefaultOfflineTTSEngine)
                                ? settings.DefaultOfflineTTSEngine
                                : null;
                            e.SetCurrentEngine(engineName);

                            Log.Debug("Belrevo.MediaService", "TTS Ready");
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        AlvonixApp.LogExceptionOnServer(ex, "");
                    }
                    finally
                    {
                        // Runs in finally, so a waiting listener is still called when TTS
                        // construction throws; TTS then stays null and IsLocalTTSAvailable reports
                        // false.
                        _isReady = true;
                        SetOnMediaPlayerReadyListener(_onReadyListener);
                    }
                }, TaskCreationOptions.LongRunning);
            }
            else
            {
                _isReady = true;
                SetOnMediaPlayerReadyListener(_onReadyListener);
            }

            // Recorded in preferences at once, even while the TTS task is still running.
            SetRunning(true);
            base.OnCreate();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Log.Debug("Belrevo.MediaService", "Destroying");
            SetRunning(false);

            // The binder is disposed only while its Java handle is still live, and TTS is nulled
            // so IsPlaying and IsLocalTTSAvailable report no speech afterwards.
            if (_binder != null && _binder.Handle != IntPtr.Zero)
            {
                _binder.Dispose();
                _binder = null;
            }

            if (TTS != null)
            {
                TTS.Dispose();
                TTS = null;
            }
        }

        /// <summary>
        /// Speech is written to a file through TTS, so TTS must already exist. Pausing and
        /// resetting first detaches any earlier speech handlers, and the result arrives through
        /// OnPlayerDetailsUpdate as a fresh details object.
        /// </summary>
        public bool PlayToFile(string text, string absolutePath)
        {
            Pause();
            ResetMediaPlayerObject();

            TTS.OnSpeechEvent += OnSynthesizeToFileEvent;
            return TTS.PlayToFile(text, absolutePath);
        }

        public void GoForeground()
        {
            // Foreground is entered only while nothing plays, with the app name as title and empty
            // text.
            if (!IsPlaying)
            {
                Log.Debug("Belrevo.MediaService", "Going Foreground");
                Notification notification = GetNotification(GetString(Resource.String.app_name), "");
                StartForeground(SERVICE_ID, notification);
            }
        }

        private void SetRunning(bool isRunning)
        {
            ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);
            ISharedPreferencesEditor prefEditor = pref.Edit();
            prefEditor.PutBoolean(PREF_IS_RUNNING, isRunning);
            // Apply writes the preference in the background, so the call does not wait for
            // storage.
            prefEditor.Apply();
            prefEditor.Dispose();
            pref.Dispose();
        }

        /// <summary>
        /// Tapping the notification opens ProjectDetailsActivity for the loaded project, with its
        /// id and extras that ask it to listen, or ProjectsActivity when no project is loaded.
        /// Below API 11 the legacy constructor is used, from API 16 a quit action is added, and
        /// between those the builder's Notification property is returned.
        /// </summary>
        private Notification GetNotification(string title, string text)
        {
            Intent targetIntent;
            if (Project != null)
            {
                targetIntent = new Intent(this, typeof (ProjectDetailsActivity));
                targetIntent.SetFlags(ActivityFlags.ExcludeFromRecents);
                targetIntent = ActivityHelper.SetDataObject(Project, targetIntent);
                targetIntent.PutExtra("project_id_holder", Project.Id);
                targetIntent.PutExtra("aMode", 1);
                targetIntent.PutExtra("startListening", true);
            }
            else
                targetIntent = new Intent(this, typeof (ProjectsActivity));

            // Request code 0 with UpdateCurrent means each new notification rewrites the extras of
            // the same pending intent rather than creating another one.
            PendingIntent
                contentIntent = PendingIntent.GetActivity(this, 0, targetIntent, PendingIntentFlags.UpdateCurrent);
            if ((int) Build.VERSION.SdkInt < 11)
            {
                var n = new Notification(Resource.Drawable.logo48, text);
                n.Flags = NotificationFlags.NoClear | NotificationFlags.OngoingEvent;
                n.SetLatestEventInfo(this, GetString(Resource.String.app_name), text, contentIntent);
                return n;
            }

            using (var build = new Notification.Builder(this))
            {
                build.SetContentTitle(title)
                    .SetContentText(text)
                    .SetSmallIcon(Resource.Drawable.small_logo)
                    .SetAutoCancel(false)
                    .SetOngoing(true)
                    .SetContentIntent(contentIntent);
                if ((int) Build.VERSION.SdkInt >= 16)
                {
                    var actionIntent = new Intent(this, typeof (ProjectsActivity));
                    // The quit action reopens ProjectsActivity with the "quitAction" action,
                    // clearing the task above it.
                    actionIntent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                    actionIntent.SetAction("quitAction");
                    PendingIntent action = PendingIntent.GetActivity(this, 0, actionIntent,
                        PendingIntentFlags.CancelCurrent);

                    build.AddAction(global::Android.Resource.Drawable.IcDelete, GetString(Resource.String.notification_quit),
                        action);

                    return build.Build();
                }

                return build.Notification;
            }
        }

        /// <summary>
        /// Calls the listener at once when ready and forgets it; otherwise stores it, replacing any
        /// earlier stored listener. A null listener is ignored.
        /// </summary>
        public void SetOnMediaPlayerReadyListener(IOnMediaServiceReadyListener listener)
        {
            if (listener == null)
            {
                return;
            }

            if (_isReady)
            {
                listener.OnMediaPlayerReady();
                _onReadyListener = null;
            }
            else
            {
                _onReadyListener = listener;
            }
        }

        /// <summary>
        /// A new or different project starts at its saved page. For the same project the page is
        /// reloaded only if nothing is playing; during playback the stream is left alone and a
        /// clone of Details marked Prepared is sent, so listeners catch up without changing the
        /// live state.
        /// </summary>
        public void Load(MobileProject project, bool isPlay)
        {
            if (Project == null || Project.Id != project.Id)
            {
                Project = project;
                PlayFile(project.CurrentListenPage, isPlay);
            }
            else
            {
                Project = project;
                if (!IsPlaying)
                {
                    PlayFile(Project.CurrentListenPage, isPlay);
                }
                else
                {
                    PlayerDetails details = (PlayerDetails)Details.Clone();
                    details.Status = BasePlayerDetails.PlayerStatus.Prepared;
                    FireUpdateEvent(details);
                }
            }
        }

        /// <summary>
        /// Index handling, e.g. with 5 files: index 5 becomes 4 with status Finished and no
        /// auto-play, index 7 or -1 becomes 0. The resolved index is saved to the project before
        /// loading.
        /// </summary>
        public void PlayFile(int fileIndex, bool isPlay)
        {
            //make sure progress handler is stopped
            ResetProgressHandler(true);
            ResetMediaPlayerObject();
            // Details is replaced rather than changed in place, so references that listeners kept
            // from earlier updates stop changing.
            Details = new PlayerDetails {CurrentIndex = fileIndex};
            // With no files the page index is not saved and the player reports Stopped.
            if (Project.Files == null || !Project.Files.Any())
            {
                Details.Status = BasePlayerDetails.PlayerStatus.Stopped;
                FireUpdateEvent();
                return;
            }

            if (Details.CurrentIndex == Project.Files.Count)
            {
                Details.CurrentIndex -= 1;
                Details.CurrentFile = Project.Files.Last();
                Details.Status = BasePlayerDetails.PlayerStatus.Finished;
                isPlay = false;
            }
            else if ((Details.CurrentIndex > Project.Files.Count || Details.CurrentIndex < 0))
            {
                Details.CurrentIndex = 0;
            }

            Project.CurrentListenPage = Details.CurrentIndex;
            Project.Save(false);

            Details.CurrentFile = Project.Files[Details.CurrentIndex];
            Details.CurrentFile.Project = Project;
            if (!Details.CurrentFile.IsReady())
            {
                // Blocks the calling thread until the page reload finishes.
                Details.CurrentFile = Project.ReloadPage(Details.CurrentFile).Result;
            }

            //load file
            if (Details.CurrentFile.IsReady())
            {
                // A Finished status is kept even after a successful Prepare, and in that case the
                // notification is not refreshed.
                if (Prepare() && Details.Status != BasePlayerDetails.PlayerStatus.Finished)
                {
                    Details.Status = BasePlayerDetails.PlayerStatus.Prepared;
                    UpdateNotification();
                }
            }
            else
            {
                Details.Status = BasePlayerDetails.PlayerStatus.FileDoesNotExists;
                // A page that is still not ready cancels auto-play.
                isPlay = false;
            }

            FireUpdateEvent();
            if (isPlay)
                Play();
        }

        private void UpdateNotification()
        {
            // The notification text shows the page one-based, e.g. index 2 gives page 3; "..." is
            // removed from the project name used as the title.
            using (var nm = (NotificationManager) GetSystemService(Context.NotificationService))
            {
                nm.Notify(SERVICE_ID,
                    GetNotification(Project.Name.Replace("...", ""),
                        GetString(Resource.String.listen_page) + " " + (Details.CurrentIndex + 1)));
            }
        }

        /// <summary>
        /// On a TTS page the rate comes from the project's reading speed and the text is split into
        /// chunks while the thread waits. On an MP3 page a new MediaPlayer is prepared
        /// synchronously and Duration is in milliseconds. Any exception marks ErrorOccurred, resets
        /// the player and returns false.
        /// </summary>
        private bool Prepare()
        {
            try
            {
                if (Details.CurrentFile.IsOfflineTTS)
                {
                    Details.CurrentPosition = 0;
                    TTS.SetPitchAndRate(
                        (float) MobileProject.CalculateReadingSpeed(Project.ReadingSpeed, 6), 1.0f);

                    // No handler piles up across pages, because PlayFile's ResetMediaPlayerObject
                    // unsubscribes it before Prepare subscribes it again.
                    TTS.OnSpeechEvent += OnSpeechEvent;

                    string text = Details.CurrentFile.Project.IsTranslated()
                        ? Details.CurrentFile.TextTranslated
                        : Details.CurrentFile.TextOriginal;
                    // The translated text is read when the project is translated, otherwise the
                    // original text.
                    _chunks = TTS.SetTextAsync(text).Result;

                    Details.Duration = _chunks.Count;
                }
                else
                {
                    MediaPlayer = new MediaPlayer();
                    MediaPlayer.SetDataSource(Details.CurrentFile.Mp3PathLocal);
                    MediaPlayer.Completion += MediaPlayerCompletion;

                    MediaPlayer.Prepare();
                    Details.Duration = MediaPlayer.Duration;
                }
            }
            catch
            {
                Details.Status = BasePlayerDetails.PlayerStatus.ErrorOccurred;
                ResetMediaPlayerObject();
                return false;
            }

            return true;
        }

        private void OnSynthesizeToFileEvent(object sender, SpeechEventArgs args)
        {
            var details = new PlayerDetails();
            // Error and Stopped map to ErrorOccurred, Completed maps to Finished, and any other
            // event is sent with the default status.
            switch (args.Type)
            {
                case TextToSpeech.SpeechEvent.Error:
                case TextToSpeech.SpeechEvent.Stopped:
                    details.Status = BasePlayerDetails.PlayerStatus.ErrorOccurred;
                    break;
                case TextToSpeech.SpeechEvent.Completed:
                    details.Status = BasePlayerDetails.PlayerStatus.Finished;
                    break;
            }

            FireUpdateEvent(details);
        }

        private void OnSpeechEvent(object sender, SpeechEventArgs args)
        {
            switch (args.Type)
            {
                case TextToSpeech.SpeechEvent.Started:
                    UpdateProgress();
                    break;
                case TextToSpeech.SpeechEvent.Stopped:
                    ResetProgressHandler(true);
                    break;
                case TextToSpeech.SpeechEvent.Completed:
                    // Moves one past the last chunk, e.g. 11 to 12 of 12, so progress can show the
                    // page as done. The position then goes back to 0 and the page advances as MP3
                    // completion does.
                    Details.CurrentPosition += 1;
                    UpdateProgress();
                    Details.CurrentPosition = 0;
                    MediaPlayerCompletion(null, null);
                    break;

                case TextToSpeech.SpeechEvent.BackPressed:
                    // On back-press the position comes from the speech engine.
                    Details.CurrentPosition = args.Position;
                    UpdateProgress();
                    break;

                case TextToSpeech.SpeechEvent.Error:
                    // The engine's position is taken on an error only when Utils.IsNewTTSVersion
                    // is false.
                    if (!Utils.IsNewTTSVersion())
                    {
                        Details.CurrentPosition = args.Position;
                        UpdateProgress();
                    }

                    break;
            }
        }

        /// <summary>
        /// A source set here (a VoxBoox section) is no project page: the project and its page
        /// details are let go, so playback, progress and completion take the base player's way
        /// until Load or PlayFile loads a page again.
        /// </summary>
        public override void SetDataSource(string source)
        {
            Project = null;
            Details = null;
            base.SetDataSource(source);
        }

        protected override void MediaPlayerCompletion(object sender, EventArgs e)
        {
            if (Details == null)
            {
                base.MediaPlayerCompletion(sender, e);
                return;
            }

            // Moves to the next page, and auto-plays it if the user setting asks for that. Past
            // the last page, PlayFile's end case marks Finished.
            PlayFile(Details.CurrentIndex + 1, MobileUserSettings.Get(true).IsAutoPlayNextPage);
        }

        public override bool IsPlaying
        {
            get
            {
                // On a TTS page, playing means TTS is speaking; MediaPlayer state is not
                // consulted.
                if (Details != null && Details.CurrentFile != null && Details.CurrentFile.IsOfflineTTS)
                {
                    return TTS != null && TTS.IsSpeaking;
                }

                return base.IsPlaying;
            }
        }

        public override void Play()
        {
            // On a TTS page, speech resumes from the stored chunk index. Nothing happens when TTS
            // is missing or unavailable.
            if (Details != null && Details.CurrentFile.IsOfflineTTS)
            {
                if (TTS != null && TTS.IsAvailable)
                {
                    TTS.PlayAsync(Details.CurrentPosition);
                    UpdateProgress();
                }
            }
            else
            {
                base.Play();
            }
            
        }

        public override void Pause()
        {
            if (Details == null)
            {
                base.Pause();
                return;
            }

            // Paused is set only if playback was running. On MP3 pages the position in
            // milliseconds is saved here, while on TTS pages it is kept by the speech events.
            if (IsPlaying)
            {
                if (Details.CurrentFile.IsOfflineTTS)
                {
                    TTS.Pause();
                }
                else
                {
                    MediaPlayer.Pause();
                    Details.CurrentPosition = MediaPlayer.CurrentPosition;
                }

                Details.Status = BasePlayerDetails.PlayerStatus.Paused;
            }
        }

        public override void SeekTo(int position)
        {
            if (Details == null)
            {
                base.SeekTo(position);
                return;
            }

            // On a TTS page only the stored chunk index changes, and the next Play uses it. On an
            // MP3 page the position is in milliseconds, and it is ignored while no MediaPlayer
            // exists.
            if (Details.CurrentFile.IsOfflineTTS)
            {
                if (TTS == null || !TTS.IsAvailable)
                    return;

                Details.CurrentPosition = position;
            }
            else
            {
                if (MediaPlayer != null)
                {
                    MediaPlayer.SeekTo(position);
                    Details.CurrentPosition = position;
                }
            }
        }

        protected override void ResetMediaPlayerObject()
        {
            // Both speech handlers are detached and TTS is paused before the base reset, so events
            // from the old page cannot act on the new one.
            if (TTS != null)
            {
                TTS.OnSpeechEvent -= OnSpeechEvent;
                TTS.OnSpeechEvent -= OnSynthesizeToFileEvent;
                TTS.Pause();
            }

            base.ResetMediaPlayerObject();
        }

        protected override void UpdateProgress()
        {
            if (Details == null)
            {
                base.UpdateProgress();
                return;
            }

            // The loop stops itself once playback stops, because nothing is re-posted after this
            // return.
            if (!IsPlaying || Details == null || Details.CurrentFile == null)
                return;

            try
            {
                // On TTS pages the position from the speech events is kept; a failure reading
                // MediaPlayer resets it to 0.
                Details.CurrentPosition = Details.CurrentFile.IsOfflineTTS
                    ? Details.CurrentPosition
                    : MediaPlayer.CurrentPosition;
            }
            catch
            {
                Details.CurrentPosition = 0;
            }
            Details.Status = BasePlayerDetails.PlayerStatus.Started;
            FireUpdateEvent();

            lock (_locker)
            {
                // Re-runs this method 1000 ms later while the delayer is valid, which produces the
                // one-second progress updates.
                if (Eltadex.Xamarin.Infrastructure.Utils.IsObjectValid(ProgressUpdateDelayer))
                {
                    ProgressUpdateDelayer.PostDelayed(UpdateProgress, 1000);
                }
            }
        }

        private void FireUpdateEvent(PlayerDetails details = null)
        {
            // Without an argument, the current Details is sent.
            details = details ?? Details;
            if (OnPlayerDetailsUpdate != null)
            {
                OnPlayerDetailsUpdate(this, details);
            }
        }

        public static bool IsRunning(Context ctx)
        {
            using (var pref = PreferenceManager.GetDefaultSharedPreferences(ctx.ApplicationContext))
            {
                // Reads false when the flag was never written.
                return pref.GetBoolean(PREF_IS_RUNNING, false);
            }
        }
    }
}
