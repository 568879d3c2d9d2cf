// Stand-in for android.media.MediaPlayer: it plays by the clock. Prepare reads the duration from
// the MP3 or WAV file (or URL); Start runs the position on from where it stands; Completion is
// raised on the UI thread when the position reaches the end; SeekTo moves it and raises
// SeekComplete. No sound is made.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Android.Runtime;

namespace Android.Media
{
    public partial class MediaPlayer : Java.Lang.Object
    {
        enum PlayerState { Idle, Initialized, Preparing, Prepared, Started, Paused, Stopped, Completed, End }

        readonly object gate = new object();
        readonly Stopwatch clock = new Stopwatch();
        PlayerState state = PlayerState.Idle;
        string source;
        int duration;
        int basePosition;
        int generation;

        public MediaPlayer()
        {
        }

        protected MediaPlayer(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public event EventHandler Prepared;
        public event EventHandler Completion;
        public event EventHandler SeekComplete;
        public event EventHandler<BufferingUpdateEventArgs> BufferingUpdate;
        public event EventHandler<ErrorEventArgs> Error;

        public Stream AudioStreamType { get; private set; } = Stream.Music;

        public bool Looping { get; set; }

        public bool IsPlaying
        {
            get { lock (gate) return state == PlayerState.Started; }
        }

        public int Duration
        {
            get { lock (gate) return state >= PlayerState.Prepared && state != PlayerState.End ? duration : -1; }
        }

        public int CurrentPosition
        {
            get
            {
                lock (gate)
                    return Math.Min(duration, basePosition + (state == PlayerState.Started ? (int)clock.ElapsedMilliseconds : 0));
            }
        }

        void Require(string call, params PlayerState[] allowed)
        {
            if (Array.IndexOf(allowed, state) < 0)
                throw new Java.Lang.IllegalStateException(call + " called in state " + state);
        }

        public void SetAudioStreamType(Stream streamType)
        {
            AudioStreamType = streamType;
        }

        /// <summary>A local file that is not there fails at once (as Android opens it here); a URL is read when prepared.</summary>
        public void SetDataSource(string path)
        {
            var remote = path != null && (path.StartsWith("http://") || path.StartsWith("https://"));
            if (!remote && !File.Exists(path))
                throw new Java.IO.IOException("setDataSource failed: " + path);
            lock (gate)
            {
                Require("setDataSource", PlayerState.Idle);
                source = path;
                state = PlayerState.Initialized;
            }
        }

        public void SetDataSource(Android.Content.Context context, Android.Net.Uri uri)
        {
            SetDataSource(uri.Scheme == "file" ? uri.Path : uri.ToString());
        }

        /// <summary>Reads the duration; a source that is not a playable MP3 or WAV throws, as on Android.</summary>
        public void Prepare()
        {
            string path;
            lock (gate)
            {
                Require("prepare", PlayerState.Initialized, PlayerState.Stopped);
                path = source;
            }
            var length = AudioDuration.Read(path);
            lock (gate)
            {
                duration = length;
                basePosition = 0;
                state = PlayerState.Prepared;
            }
        }

        /// <summary>Prepares off the caller's thread and raises Prepared (or Error) on the UI thread.</summary>
        public void PrepareAsync()
        {
            string path;
            lock (gate)
            {
                Require("prepareAsync", PlayerState.Initialized, PlayerState.Stopped);
                state = PlayerState.Preparing;
                path = source;
            }
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    var length = AudioDuration.Read(path);
                    lock (gate)
                    {
                        if (state != PlayerState.Preparing)
                            return;
                        duration = length;
                        basePosition = 0;
                        state = PlayerState.Prepared;
                    }
                    // Raised once, at 100, and for a local file too. Android reports buffering
                    // only for network streams, and repeatedly as the stream loads.
                    Post(() => BufferingUpdate?.Invoke(this, new BufferingUpdateEventArgs(100)));
                    Post(() => Prepared?.Invoke(this, EventArgs.Empty));
                }
                catch (Exception)
                {
                    // A failed asynchronous prepare puts this stub back in Idle, so SetDataSource
                    // may follow at once. Android instead puts the player in its Error state, from
                    // which Reset recovers it.
                    lock (gate)
                        state = PlayerState.Idle;
                    // Handled is never read here. Android calls the completion listener after an
                    // error that its error listener does not handle; this stub never raises
                    // Completion after an error.
                    Post(() => Error?.Invoke(this, new ErrorEventArgs(MediaError.Unknown, -1004)));
                }
            });
        }

        static void Post(Action action)
        {
            Android.OS.Looper.MainLooper.Enqueue(action, 0);
        }

        public void Start()
        {
            lock (gate)
            {
                Require("start", PlayerState.Prepared, PlayerState.Started, PlayerState.Paused, PlayerState.Completed);
                if (state == PlayerState.Started)
                    return;
                if (state == PlayerState.Completed)
                    basePosition = 0;
                state = PlayerState.Started;
                clock.Restart();
                ScheduleCompletion();
            }
        }

        void ScheduleCompletion()
        {
            var mine = ++generation;
            var left = Math.Max(0, duration - basePosition);
            Android.OS.Looper.MainLooper.Enqueue(() =>
            {
                lock (gate)
                {
                    if (mine != generation || state != PlayerState.Started)
                        return;
                    if (Looping)
                    {
                        basePosition = 0;
                        clock.Restart();
                        ScheduleCompletion();
                        return;
                    }
                    basePosition = duration;
                    clock.Reset();
                    state = PlayerState.Completed;
                }
                Completion?.Invoke(this, EventArgs.Empty);
            }, left);
        }

        public void Pause()
        {
            lock (gate)
            {
                Require("pause", PlayerState.Started, PlayerState.Paused, PlayerState.Completed);
                if (state != PlayerState.Started)
                    return;
                basePosition = Math.Min(duration, basePosition + (int)clock.ElapsedMilliseconds);
                clock.Reset();
                generation++;
                state = PlayerState.Paused;
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                Require("stop", PlayerState.Prepared, PlayerState.Started, PlayerState.Paused, PlayerState.Stopped, PlayerState.Completed);
                generation++;
                clock.Reset();
                basePosition = 0;
                state = PlayerState.Stopped;
            }
        }

        public void SeekTo(int msec)
        {
            lock (gate)
            {
                Require("seekTo", PlayerState.Prepared, PlayerState.Started, PlayerState.Paused, PlayerState.Completed);
                basePosition = Math.Max(0, Math.Min(msec, duration));
                // Seeking after completion moves this stub to Paused. On Android, seekTo keeps the
                // player in its PlaybackCompleted state.
                if (state == PlayerState.Started)
                {
                    clock.Restart();
                    ScheduleCompletion();
                }
                else if (state == PlayerState.Completed)
                    state = PlayerState.Paused;
            }
            Post(() => SeekComplete?.Invoke(this, EventArgs.Empty));
        }

        public void Reset()
        {
            lock (gate)
            {
                generation++;
                clock.Reset();
                basePosition = 0;
                duration = 0;
                source = null;
                state = PlayerState.Idle;
            }
        }

        public void Release()
        {
            lock (gate)
            {
                generation++;
                clock.Reset();
                state = PlayerState.End;
            }
        }

        public partial class BufferingUpdateEventArgs : EventArgs
        {
            public BufferingUpdateEventArgs(int percent) { Percent = percent; }
            public int Percent { get; }
        }

        public partial class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(MediaError what, int extra) { What = what; Extra = extra; }
            public MediaError What { get; }
            public int Extra { get; }
            public bool Handled { get; set; }
        }
    }

    public enum MediaError
    {
        Unknown = 1,
        ServerDied = 100,
    }

    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    /// <summary>The playing time of an MP3 (counted frame by frame) or a WAV file, in milliseconds.</summary>
    public static partial class AudioDuration
    {
        static readonly int[] Mpeg1Layer3Kbps = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 };
        static readonly int[] Mpeg2Layer3Kbps = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 };
        static readonly int[][] Rates = { new[] { 11025, 12000, 8000 }, null, new[] { 22050, 24000, 16000 }, new[] { 44100, 48000, 32000 } };

        public static int Read(string source)
        {
            byte[] bytes;
            if (source != null && (source.StartsWith("http://") || source.StartsWith("https://")))
            {
                using (var response = WebRequest.Create(source).GetResponse())
                using (var body = response.GetResponseStream())
                using (var copy = new MemoryStream())
                {
                    body.CopyTo(copy);
                    bytes = copy.ToArray();
                }
            }
            else
            {
                if (source == null || !File.Exists(source))
                    throw new Java.IO.IOException("Cannot open " + source);
                bytes = File.ReadAllBytes(source);
            }
            var ms = bytes.Length > 12 && bytes[0] == 'R' && bytes[1] == 'I' && bytes[2] == 'F' && bytes[3] == 'F' ? Wav(bytes) : Mp3(bytes);
            if (ms < 0)
                throw new Java.IO.IOException("Not a playable audio file: " + source);
            return ms;
        }

        static int Wav(byte[] b)
        {
            int byteRate = 0;
            for (int i = 12; i + 8 <= b.Length;)
            {
                var id = System.Text.Encoding.ASCII.GetString(b, i, 4);
                var size = BitConverter.ToInt32(b, i + 4);
                if (id == "fmt " && i + 20 <= b.Length)
                    byteRate = BitConverter.ToInt32(b, i + 16);
                if (id == "data" && byteRate > 0)
                    return (int)(Math.Min(size, b.Length - i - 8) * 1000L / byteRate);
                i += 8 + size + (size & 1);
            }
            return -1;
        }

        static int Mp3(byte[] b)
        {
            int i = 0;
            if (b.Length > 10 && b[0] == 'I' && b[1] == 'D' && b[2] == '3')
                i = 10 + ((b[6] & 0x7F) << 21 | (b[7] & 0x7F) << 14 | (b[8] & 0x7F) << 7 | (b[9] & 0x7F));
            double seconds = 0;
            int frames = 0;
            while (i + 4 <= b.Length)
            {
                if (b[i] != 0xFF || (b[i + 1] & 0xE0) != 0xE0)
                {
                    i++;
                    continue;
                }
                int version = (b[i + 1] >> 3) & 3;
                int layer = (b[i + 1] >> 1) & 3;
                int bitrateIndex = b[i + 2] >> 4;
                int rateIndex = (b[i + 2] >> 2) & 3;
                int padding = (b[i + 2] >> 1) & 1;
                if (version == 1 || layer != 1 || rateIndex == 3 || bitrateIndex == 0 || bitrateIndex == 15)
                {
                    i++;
                    continue;
                }
                int rate = Rates[version][rateIndex];
                int kbps = version == 3 ? Mpeg1Layer3Kbps[bitrateIndex] : Mpeg2Layer3Kbps[bitrateIndex];
                int samples = version == 3 ? 1152 : 576;
                int length = samples / 8 * kbps * 1000 / rate + padding;
                seconds += (double)samples / rate;
                frames++;
                i += Math.Max(4, length);
            }
            return frames == 0 ? -1 : (int)Math.Round(seconds * 1000);
        }
    }

    /// <summary>Reads a JPEG's EXIF orientation.</summary>
    public partial class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";

        readonly int orientation;

        public ExifInterface(string filename)
        {
            orientation = ReadOrientation(File.ReadAllBytes(filename));
        }

        public int GetAttributeInt(string tag, int defaultValue)
        {
            // Only the orientation tag is read in this stub, and any other tag gives defaultValue.
            // Android's ExifInterface reads many more tags.
            return tag == TagOrientation && orientation > 0 ? orientation : defaultValue;
        }

        static int ReadOrientation(byte[] b)
        {
            // APP1 "Exif\0\0" segment, then a TIFF header whose first directory may hold tag 0x0112.
            for (int i = 2; i + 4 < b.Length && b[i] == 0xFF;)
            {
                int marker = b[i + 1];
                int len = (b[i + 2] << 8) | b[i + 3];
                if (marker == 0xE1 && i + 10 < b.Length && b[i + 4] == 'E' && b[i + 5] == 'x' && b[i + 6] == 'i' && b[i + 7] == 'f')
                {
                    int t = i + 10;
                    bool le = b[t] == 'I';
                    Func<int, int> u16 = p => le ? b[p] | (b[p + 1] << 8) : (b[p] << 8) | b[p + 1];
                    Func<int, int> u32 = p => le ? u16(p) | (u16(p + 2) << 16) : (u16(p) << 16) | u16(p + 2);
                    int dir = t + u32(t + 4);
                    int count = u16(dir);
                    for (int e = 0; e < count; e++)
                    {
                        int entry = dir + 2 + e * 12;
                        if (entry + 12 > b.Length)
                            break;
                        if (u16(entry) == 0x0112)
                            return u16(entry + 8);
                    }
                    return 0;
                }
                i += 2 + len;
            }
            return 0;
        }
    }

    public enum Orientation
    {
        Undefined = 0,
        Normal = 1,
        FlipHorizontal = 2,
        Rotate180 = 3,
        FlipVertical = 4,
        Transpose = 5,
        Rotate90 = 6,
        Transverse = 7,
        Rotate270 = 8,
    }
}
