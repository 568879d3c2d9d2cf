/*
 * A bound service that builds one MP3 audiobook from a project's ready files. CreateAudioBook
 * stores the project and output path on a long-running task. It then calls Create directly, or
 * first binds MediaPlayerService when offline-TTS text is present, in which case
 * OnServiceConnected calls Create. Pages are processed one at a time through _currentIdenx. MP3
 * pages are appended at once. Text pages go to the player's PlayToFile as a temp WAV, and the
 * player's End status drives CreateMp3FromWav, which encodes the WAV, appends the result and moves
 * to the next page. Progress and the final Done or Error go out through OnStatusUpdate and a
 * foreground notification.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Eltadex.Xamarin.Android.LameEncoder;
using Eltadex.Xamarin.Controls;
using Objects.Mobile;
using Alvonix.Droid.Activities;
using Alvonix.Droid.Services.Player;
using Eltadex.Xamarin.Services.MediaPlayer;
using Alvonix;
using Alvonix.Objects;

namespace Alvonix.Droid.Services.AudioBookCreator
{
    [Service]
    public class AudioBookCreatorService : Service, IServiceConnection
    {
        /// <summary>
        /// Raised on the thread running the current step: the task started by CreateAudioBook, or
        /// the one delivering player events. Subscribers that touch UI must marshal to the UI
        /// thread.
        /// </summary>
        public event EventHandler<AudioBookCreatorStatus> OnStatusUpdate;

        const string LOG_TAG = "ABC_Service";
        const int SERVICE_ID = 827302;
        /// <summary>
        /// One temp WAV is reused for every text page. It is deleted after each encode attempt and
        /// when the service is destroyed.
        /// </summary>
        readonly string _wavPath = Path.Combine(Utils.GetMp3Path(), "temp.wav");

        AudioBookCreatorServiceBinder _binder;
        MobileProject _project;
        List<PageData> _pagesToProcess;
        MediaPlayerServiceBinder _player;
        string _path;
        /// <summary>
        /// Index into _pagesToProcess of the page being worked on; it equals Count once every page
        /// has been appended.
        /// </summary>
        int _currentIdenx;

        public bool IsPerformingWork
        {
            get;
            private set;
        }

        public override IBinder OnBind(Intent intent)
        {
            // Reuses the binder unless it is missing or its Service was cleared.
            if (_binder == null || _binder.Service == null)
                _binder = new AudioBookCreatorServiceBinder { Service = this };

            return _binder;
        }

        public override void OnDestroy()
        {
            if (_player != null)
            {
                // Unhooking and unbinding errors are swallowed so that destroy still reaches the
                // temp-file cleanup.
                try
                {
                    _player.Service.OnPlayerDetailsUpdate -= Service_OnPlayerDetailsUpdate;
                    UnbindService(this);
                    _player = null;
                }
                catch { }
            }
            DeleteTempWaveFile();

            base.OnDestroy();
        }

        public void CreateAudioBook(MobileProject project, string path)
        {
            Task.Factory.StartNew(() =>
            {
                _project = project;
                _path = path;

                // Binding is asynchronous, so in this branch the work starts later from
                // OnServiceConnected. When a player is already bound, Create runs right away on
                // this task.
                if (ShouldBindPlayerService())
                {
                    using (var intent = new Intent(this, typeof(MediaPlayerService)))
                        BindService(intent, this, Bind.AutoCreate);
                }
                else
                    Create();
            }, TaskCreationOptions.LongRunning);
        }

        bool ShouldBindPlayerService()
        {
            bool hSoundoutFile = _project.IsOfflineTTS || _project.Files.Any(t => t.IsOfflineTTS);
            return hSoundoutFile && _player == null;
        }

        void UpdateStatus(AudioBookCreatorStatus.Status status)
        {
            Log.Debug(LOG_TAG, "STATUS: " + _currentIdenx.ToString() + " " + status);
            // This is a 1-based page number for display. For example, with 5 pages and
            // _currentIdenx 2 it reports 3, while at _currentIdenx 5 (finished) it stays 5 rather
            // than 6. With no page list it reports 0.
            int current = _pagesToProcess == null ? 0 : _currentIdenx == _pagesToProcess.Count ? _currentIdenx : _currentIdenx + 1;
            int count = _pagesToProcess == null ? 0 : _pagesToProcess.Count;

            if (OnStatusUpdate != null)
                OnStatusUpdate(this, new AudioBookCreatorStatus { CurrentFile = current, CurrentStatus = status, FilesCount = count });

            // Done or Error ends the foreground state and clears IsPerformingWork. InProgress only
            // refreshes the notification text, such as "3 / 5", and only when both numbers are
            // non-zero.
            if (status != AudioBookCreatorStatus.Status.InProgress)
            {
                StopForeground(true);
                IsPerformingWork = false;
            }
            else if (current != 0 && count != 0)
                UpdateNotification(current + " / " + count);
        }

        void Create()
        {
            IsPerformingWork = true;
            // The service goes foreground before any work, with empty notification text until the
            // first page update.
            StartForeground(SERVICE_ID, GetNotification(GetString(Resource.String.buildAudioBook), ""));

            try
            {
                _pagesToProcess = PageData.Create(_project);

                // A project with no ready files yields no pages and ends at once with Error.
                if (!_pagesToProcess.Any())
                    UpdateStatus(AudioBookCreatorStatus.Status.Error);
                else
                {
                    Log.Debug(LOG_TAG, "Create Pages: " + _pagesToProcess.Count);
                    _currentIdenx = 0;
                    // Starts the chain: consecutive MP3 pages run as nested calls through
                    // AppendMp3, and text pages resume from player events.
                    ProcessFile();
                }
            }
            catch (Exception e)
            {
                AlvonixApp.LogExceptionOnServer(e, "Create method on audiobook service");
                UpdateStatus(AudioBookCreatorStatus.Status.Error);
            }
        }

        void ProcessFile()
        {
            Log.Debug(LOG_TAG, "PROCESS: " + _currentIdenx.ToString());
            // An index past Count does nothing, while exactly Count means every page is written.
            if (_currentIdenx > _pagesToProcess.Count)
                return;
            if (_currentIdenx == _pagesToProcess.Count)
            {
                UpdateStatus(AudioBookCreatorStatus.Status.Done);
                return;
            }

            UpdateStatus(AudioBookCreatorStatus.Status.InProgress);
            PageData pageData = _pagesToProcess[_currentIdenx];

            if (pageData.IsOfflineTTS)
            {
                Log.Debug(LOG_TAG, "PROCESS TXT: " + _currentIdenx.ToString() + " Len: " + pageData.Data.Length + " Allowed: " + PageData.MAX_SPEECH_INPUT_LENGTH);
                // This call does not continue the chain. The next step comes from
                // Service_OnPlayerDetailsUpdate on End or Error.
                _player.Service.PlayToFile(pageData.Data, _wavPath);
            }
            else
                AppendMp3(File.ReadAllBytes(pageData.Data));
        }

        void AppendMp3(byte[] data)
        {
            Log.Debug(LOG_TAG, "APPEND: " + _currentIdenx.ToString());

            // The first page creates or overwrites the output file, and later pages append raw
            // bytes, so the audiobook is the MP3 pieces joined end to end.
            if (_currentIdenx == 0)
                File.WriteAllBytes(_path, data);
            else
            {
                using (var v = new FileStream(_path, FileMode.Append))
                    v.Write(data, 0, data.Length);
            }

            // Advancing before recursing makes the next ProcessFile pick the following page, or
            // report Done after the last.
            _currentIdenx++;
            ProcessFile();
        }

        void DeleteTempWaveFile()
        {
            Log.Debug(LOG_TAG, "DEL: " + _currentIdenx.ToString());
            if (File.Exists(_wavPath))
                File.Delete(_wavPath);
        }

        void CreateMp3FromWav()
        {
            Log.Debug(LOG_TAG, "MP3: " + _currentIdenx.ToString());
            var wave = new Wave();
            Lame lameEncoder = null;
            bool isError = false;

            byte[] mp3Bytes = null;

            try
            {
                // A missing or unparseable WAV ends the whole build with Error; the early return
                // still runs the finally block.
                if (!File.Exists(_wavPath) || !wave.Parse(_wavPath))
                {
                    Log.Debug(LOG_TAG, "MP3 ERROR: " + _currentIdenx.ToString());
                    UpdateStatus(AudioBookCreatorStatus.Status.Error);
                    return;
                }

                lameEncoder = Lame.InitLame();
                mp3Bytes = lameEncoder.EncodeBytes(wave, 32);
                // A null result from the encoder is treated as a failure.
                isError = mp3Bytes == null;
            }
            catch
            {
                Log.Debug(LOG_TAG, "MP3 EX: " + _currentIdenx.ToString());
                isError = true;
            }
            finally
            {
                // Runs on every path so that the next text page never finds a stale WAV, and the
                // native encoder is released.
                DeleteTempWaveFile();

                if (lameEncoder != null)
                    lameEncoder.Dispose();
            }

            if (!isError)
            {
                try
                {
                    // AppendMp3 continues into ProcessFile, so an exception from any later page
                    // also lands in this catch and ends the build with Error.
                    AppendMp3(mp3Bytes);
                }
                catch
                {
                    Log.Debug(LOG_TAG, "APPEND EX: " + _currentIdenx.ToString());
                    UpdateStatus(AudioBookCreatorStatus.Status.Error);
                }
            }
            else
                UpdateStatus(AudioBookCreatorStatus.Status.Error);
        }

        Notification GetNotification(string title, string text)
        {
            Intent intent;

            // Tapping the notification opens the project's details with the project attached and
            // extras set. When no project is known, it opens the projects list.
            if (_project != null)
            {
                intent = new Intent(this, typeof(ProjectDetailsActivity));
                intent.SetFlags(ActivityFlags.ExcludeFromRecents);
                intent = ActivityHelper.SetDataObject(_project, intent);
                intent.PutExtra("project_id_holder", _project.Id);
                intent.PutExtra("aMode", 1);
                intent.PutExtra("beingCOnverter", true);
            }
            else
                intent = new Intent(this, typeof(ProjectsActivity));

            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent);

            // Below API 11 the legacy constructor is used. From API 16 Build() is used with an
            // extra cancel action, and API 11 to 15 use builder.Notification.
            if ((int)Build.VERSION.SdkInt < 11)
            {
                var notification = new Notification(Resource.Drawable.icon_notificaion, text)
                {
                    Flags = NotificationFlags.OngoingEvent | NotificationFlags.NoClear
                };
                notification.SetLatestEventInfo(this, GetString(Resource.String.buildAudioBook), text, pendingIntent);
                return notification;
            }

            using (var builder = new Notification.Builder(this))
            {
                builder.SetContentTitle(title)
                    .SetContentText(text)
                    .SetSmallIcon(Resource.Drawable.ic_action_refresh)
                    .SetAutoCancel(false)
                    .SetOngoing(true)
                    .SetContentIntent(pendingIntent);

                if ((int)Build.VERSION.SdkInt >= 16)
                {
                    // The cancel action launches ProjectsActivity with action "quitAction" and
                    // task-clearing flags. CancelCurrent replaces any earlier pending intent of
                    // this kind.
                    var quitIntent = new Intent(this, typeof(ProjectsActivity));
                    quitIntent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTask | ActivityFlags.ClearTop);
                    quitIntent.SetAction("quitAction");
                    var pendingQuitIntent = PendingIntent.GetActivity(this, 0, quitIntent, PendingIntentFlags.CancelCurrent);
                    builder.AddAction(17301533, GetString(Resource.String.cancel), pendingQuitIntent);
                    return builder.Build();
                }
                else
                    return builder.Notification;
            }
        }

        void UpdateNotification(string text)
        {
            using (var manager = (NotificationManager)GetSystemService(NotificationService))
                manager.Notify(SERVICE_ID, GetNotification(GetString(2131034342), text));
        }

        #region IServiceConnection implementation
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Log.Debug(LOG_TAG, "Bind To Player");
            _player = (MediaPlayerServiceBinder)service;
            // Subscribing before Create ensures that the first text page's End or Error event is
            // not missed.
            _player.Service.OnPlayerDetailsUpdate += Service_OnPlayerDetailsUpdate;
            Create();
        }

        void Service_OnPlayerDetailsUpdate(object sender, PlayerDetails e)
        {
            // Statuses other than Error and End are ignored; End means the player has finished
            // writing the WAV for the current page.
            switch (e.Status)
            {
                case BasePlayerDetails.PlayerStatus.Error:
                    Log.Debug(LOG_TAG, "Player ERROR: " + _currentIdenx.ToString());
                    UpdateStatus(AudioBookCreatorStatus.Status.Error);
                    break;
                case BasePlayerDetails.PlayerStatus.End:
                    Log.Debug(LOG_TAG, "Player END: " + _currentIdenx.ToString());
                    CreateMp3FromWav();
                    break;
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            _player = null;
        }
        #endregion
    }
}
