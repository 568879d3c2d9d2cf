/*
 * Wraps one Android MediaPlayer in a background Service and reports player changes to listeners as
 * BasePlayerDetails through OnMediaEvent. SetDataSource releases any previous player, creates a
 * new one and prepares it asynchronously. The player's own callbacks then report Prepared,
 * Buffering, SeekComplete and Finished, while Play starts a progress loop that reposts
 * UpdateProgress on a main-looper Handler. Locker is taken whenever the Handler is swapped or
 * reposted and while the player is released. A call-state listener registered in OnCreate pauses
 * playback when a call starts, and OnDestroy unregisters it and releases the player.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Telephony;
using Android.Util;
using Eltadex.Xamarin.Infrastructure;
using Java.Lang;
using Exception = System.Exception;
using PhoneStateListener = Eltadex.Xamarin.Objects.PhoneStateListener;

namespace Eltadex.Xamarin.Services.MediaPlayer
{
    public abstract class BaseMediaPlayerService : Service
    {
        protected const string LOG_TAG = "Belrevo.MediaService";
        /// <summary>
        /// Shared by ResetProgressHandler, UpdateProgress and ResetMediaPlayerObject, so the
        /// Handler is not disposed or replaced during a repost, and the player is released under
        /// the same lock.
        /// </summary>
        protected object Locker = new object();

        /// <summary>
        /// Null until SetDataSource runs, and null again after ResetMediaPlayerObject. Play, Pause,
        /// SeekTo and CurrentPosition check IsMediaPlayerValid before they use it.
        /// </summary>
        protected Android.Media.MediaPlayer MediaPlayer;

        PhoneStateListener _phoneStateListener;
        /// <summary>
        /// Set by SeekTo when it pauses a playing player, so MediaPlayerSeekComplete knows to
        /// resume playback once the seek lands.
        /// </summary>
        bool _isContinuePlaying;
        /// <summary>
        /// Main-looper Handler that UpdateProgress reposts itself on. ResetProgressHandler(false)
        /// leaves it null, which ends the loop.
        /// </summary>
        protected Handler ProgressUpdateDelayer;

        public abstract override IBinder OnBind(Intent intent);

        public abstract BasePlayerDetails BaseDetails { get; }

        /// <summary>
        /// Milliseconds between Playing events while playback runs. Subclasses can override the
        /// one-second default.
        /// </summary>
        protected virtual int ProgressUpdateDelay
        {
            get { return 1000; }
        }

        /// <summary>
        /// Returns -1 rather than touching a missing player, so callers can tell "no player" from
        /// position 0.
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                if (!IsMediaPlayerValid) return -1;
                return MediaPlayer.CurrentPosition;
            }
        }

        /// <summary>
        /// Returns early without a player or while already playing, so a repeated call does not
        /// start another progress loop from here.
        /// </summary>
        public virtual void Play()
        {
            if (!IsMediaPlayerValid || IsPlaying)
                return;

            // A new Handler is created before Start so that UpdateProgress, called right after,
            // reposts on it. UpdateProgress emits nothing unless IsPlaying is already true.
            ResetProgressHandler();
            MediaPlayer.Start();
            UpdateProgress();
        }

        /// <summary>
        /// Emits Idle with the paused position. The progress loop is not cancelled here; it ends
        /// because UpdateProgress returns without reposting once IsPlaying is false.
        /// </summary>
        public virtual void Pause()
        {
            if (IsPlaying)
            {
                MediaPlayer.Pause();
                FireMediaEvent(new BasePlayerDetails
                {
                    Status = BasePlayerDetails.PlayerStatus.Idle,
                    Duration = MediaPlayer.Duration,
                    CurrentPosition = MediaPlayer.CurrentPosition
                });
            }
        }

        /// <summary>
        /// Pauses a playing player first and marks it for resuming in MediaPlayerSeekComplete, then
        /// clamps the target. With Duration 5000, a target of 7000 becomes 4999 and -20 becomes 0.
        /// </summary>
        public virtual void SeekTo(int position)
        {
            if (!IsMediaPlayerValid)
                return;

            if (IsPlaying)
            {
                _isContinuePlaying = true;
                MediaPlayer.Pause();
            }

            if (position > MediaPlayer.Duration)
                position = MediaPlayer.Duration - 1;

            else if (position < 0)
                position = 0;

            // The seek completes asynchronously, and MediaPlayerSeekComplete reports the new
            // position.
            MediaPlayer.SeekTo(position);
        }

        public virtual bool IsPlaying
        {
            get { return IsMediaPlayerValid && MediaPlayer.IsPlaying; }
        }

        public bool IsMediaPlayerValid
        {
            get { return Utils.IsObjectValid(MediaPlayer); }
        }

        /// <summary>
        /// Raised synchronously on the thread that calls FireMediaEvent; nothing here marshals it
        /// to the UI thread.
        /// </summary>
        public event System.EventHandler<BasePlayerDetails> OnMediaEvent;

        /// <summary>
        /// Registers a call-state listener that pauses playback when a call begins. The end of a
        /// call does not resume playback.
        /// </summary>
        protected virtual void DetectPhoneCalls()
        {
            // Without a TelephonyManager, the service plays on with no call detection.
            TelephonyManager tm = Application.GetSystemService(TelephonyService) as TelephonyManager;
            if (!Utils.IsObjectValid(tm))
                return;

            _phoneStateListener = new PhoneStateListener();

            if (Utils.IsObjectValid(_phoneStateListener))
                _phoneStateListener.OnPhoneStateChanged = delegate(bool isOnCall)
                {
                    if (!isOnCall)
                        return;

                    Pause();
                };

            // OnDestroy fetches a manager again and passes None for this listener to stop the
            // callbacks.
            tm.Listen(_phoneStateListener, PhoneStateListenerFlags.CallState);
            tm.Dispose();
        }

        /// <summary>
        /// Any previous player is released first, and the new one starts a Preparing cycle with
        /// position 0 and duration 0.
        /// </summary>
        public virtual void SetDataSource(string source)
        {
            ResetMediaPlayerObject();
            MediaPlayer = new Android.Media.MediaPlayer();
            FireMediaEvent(new BasePlayerDetails
            {
                CurrentPosition = 0,
                Duration = 0,
                Status = BasePlayerDetails.PlayerStatus.Preparing
            });

            try
            {
                // The stream type and the source must be set before PrepareAsync. Any exception
                // from these calls is reported as ErrorPreparing and logged, not thrown to the
                // caller.
                MediaPlayer.SetAudioStreamType(Stream.Music);
                MediaPlayer.SetDataSource(source);
                MediaPlayer.BufferingUpdate += MediaPlayerBufferingUpdate;
                MediaPlayer.Completion += MediaPlayerCompletion;
                MediaPlayer.Prepared += MediaPlayer_Prepared;
                MediaPlayer.SeekComplete += MediaPlayerSeekComplete;
                // Returns immediately; MediaPlayer_Prepared later reports Prepared with the real
                // Duration.
                MediaPlayer.PrepareAsync();
            }
            catch (Exception e)
            {
                FireMediaEvent(new BasePlayerDetails
                {
                    CurrentPosition = 0,
                    Duration = 0,
                    Status = BasePlayerDetails.PlayerStatus.ErrorPreparing
                });

                Log.Error(LOG_TAG, e.Message);
            }
        }

        /// <summary>
        /// Reports the position where the seek landed, then restarts playback only if SeekTo paused
        /// it, rebuilding the Handler so the progress loop runs again.
        /// </summary>
        private void MediaPlayerSeekComplete(object sender, System.EventArgs e)
        {
            FireMediaEvent(new BasePlayerDetails
            {
                CurrentPosition = MediaPlayer.CurrentPosition,
                Duration = MediaPlayer.Duration,
                Status = BasePlayerDetails.PlayerStatus.SeekComplete
            });

            if (_isContinuePlaying)
            {
                _isContinuePlaying = false;
                if (IsMediaPlayerValid)
                {
                    ResetProgressHandler();
                    MediaPlayer.Start();
                    UpdateProgress();
                }
            }
        }

        private void MediaPlayer_Prepared(object sender, System.EventArgs e)
        {
            FireMediaEvent(new BasePlayerDetails
            {
                CurrentPosition = MediaPlayer.CurrentPosition,
                Duration = MediaPlayer.Duration,
                Status = BasePlayerDetails.PlayerStatus.Prepared
            });
        }

        /// <summary>
        /// CurrentIndex carries the buffered percentage from the event, e.g. 40 when 40% of the
        /// stream is buffered, along with the current playback position.
        /// </summary>
        private void MediaPlayerBufferingUpdate(object sender, Android.Media.MediaPlayer.BufferingUpdateEventArgs e)
        {
            FireMediaEvent(new BasePlayerDetails
            {
                CurrentIndex = e.Percent,
                CurrentPosition = MediaPlayer.CurrentPosition,
                Duration = MediaPlayer.Duration,
                Status = BasePlayerDetails.PlayerStatus.Buffering
            });
        }

        /// <summary>
        /// Disposes any existing Handler and, unless isCreateNew is false, replaces it with a new
        /// one bound to the main looper. Passing false leaves the field null, so UpdateProgress
        /// stops reposting.
        /// </summary>
        protected virtual void ResetProgressHandler(bool isCreateNew = true)
        {
            lock (Locker)
            {
                if (Utils.IsObjectValid(ProgressUpdateDelayer))
                {
                    ProgressUpdateDelayer.Dispose();
                    ProgressUpdateDelayer = null;
                }

                if (isCreateNew)
                    ProgressUpdateDelayer = new Handler(Looper.MainLooper);
            }
        }

        /// <summary>
        /// Emits one Playing snapshot and schedules itself again after ProgressUpdateDelay. With
        /// the default of 1000, ten seconds of playback produce about ten Playing events.
        /// </summary>
        protected virtual void UpdateProgress()
        {
            if (!IsPlaying)
                return;

            FireMediaEvent(new BasePlayerDetails
            {
                CurrentPosition = MediaPlayer.CurrentPosition,
                Duration = MediaPlayer.Duration,
                Status = BasePlayerDetails.PlayerStatus.Playing
            });

            // The lock keeps ResetProgressHandler from disposing the Handler between the validity
            // check and PostDelayed.
            lock (Locker)
            {
                if (Utils.IsObjectValid(ProgressUpdateDelayer))
                    ProgressUpdateDelayer.PostDelayed(UpdateProgress, ProgressUpdateDelay);
            }
        }

        /// <summary>
        /// Detaches the player's handlers, then stops, resets and releases the player under Locker.
        /// Any failure still leaves MediaPlayer null, so the next SetDataSource builds a new
        /// player.
        /// </summary>
        protected virtual void ResetMediaPlayerObject()
        {
            try
            {
                lock (Locker)
                {
                    if (IsMediaPlayerValid)
                    {
                        MediaPlayer.BufferingUpdate -= MediaPlayerBufferingUpdate;
                        MediaPlayer.Completion -= MediaPlayerCompletion;
                        MediaPlayer.Prepared -= MediaPlayer_Prepared;

                        try
                        {
                            MediaPlayer.Stop();
                        }
                        catch (IllegalStateException)
                        {
                            // Stop is not allowed before the player is prepared; release still proceeds.
                        }
                        MediaPlayer.Reset();
                        MediaPlayer.Release();
                        MediaPlayer.Dispose();
                    }
                    MediaPlayer = null;
                }
            }
            catch
            {
                MediaPlayer = null;
            }
        }

        protected virtual void FireMediaEvent(BasePlayerDetails details)
        {
            if (OnMediaEvent != null)
                OnMediaEvent(this, details);
        }

        /// <summary>
        /// Reports Finished with the final position. The progress loop ends by itself because the
        /// player is no longer playing.
        /// </summary>
        protected virtual void MediaPlayerCompletion(object sender, System.EventArgs e)
        {
            FireMediaEvent(new BasePlayerDetails
            {
                CurrentPosition = MediaPlayer.CurrentPosition,
                Duration = MediaPlayer.Duration,
                Status = BasePlayerDetails.PlayerStatus.Finished
            });
        }

        /// <summary>
        /// Call detection is set up once per service instance, before any client binds.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            DetectPhoneCalls();
        }

        /// <summary>
        /// Ends the progress loop for good by creating no new Handler, releases the player, then
        /// unregisters and disposes the call listener, in that order.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            ResetProgressHandler(false);
            ResetMediaPlayerObject();

            TelephonyManager tm = Application.GetSystemService(TelephonyService) as TelephonyManager;
            if (Utils.IsObjectValid(tm))
            {
                if (Utils.IsObjectValid(_phoneStateListener))
                    tm.Listen(_phoneStateListener, PhoneStateListenerFlags.None);

                tm.Dispose();
            }

            if (Utils.IsObjectValid(_phoneStateListener))
                _phoneStateListener.Dispose();
        }

        /// <summary>
        /// Sticky asks Android to recreate the service after the system kills it, calling this
        /// method again with a null intent.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Let it continue running until it is stopped.
            Log.Debug(LOG_TAG, "OnStartCommand");

            return StartCommandResult.Sticky;
        }
    }
}
