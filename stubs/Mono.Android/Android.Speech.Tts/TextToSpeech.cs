// Stand-in for android.speech.tts: one engine, Debian's espeak-ng. Each utterance is spoken to a
// WAV by espeak-ng and then "plays" for that WAV's length by the clock, with OnStart and OnDone
// (or the completed listener) called from the engine's own thread, as Android does.
// SynthesizeToFile writes the WAV itself. Stop drops the queue and ends the utterance playing,
// which still reports OnDone (as Android's engines of the API levels this app targets did).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Runtime;
using Java.Util;

namespace Android.Speech.Tts
{
    public partial class TextToSpeech : Java.Lang.Object
    {
        /// <summary>The package name of the device's one engine.</summary>
        public const string EspeakEngine = "espeak-ng";

        static string[] voices;

        readonly BlockingCollection<Utterance> queue = new BlockingCollection<Utterance>();
        readonly Thread worker;
        readonly object gate = new object();
        Utterance current;
        bool shutdown;
        float pitch = 1f;
        float rate = 1f;
        UtteranceProgressListener progressListener;
        IOnUtteranceCompletedListener completedListener;

        public TextToSpeech(Context context, IOnInitListener listener)
            : this(context, listener, EspeakEngine)
        {
        }

        /// <summary>
        /// Binds to the engine; the listener's OnInit follows on the UI thread once the engine's
        /// service is bound, which on a phone takes some milliseconds, so a caller has its new
        /// instance in hand before OnInit comes.
        /// </summary>
        public TextToSpeech(Context context, IOnInitListener listener, string engine)
        {
            // Any engine name other than espeak-ng leads to Error in OnInit here, whereas Android
            // falls back to the default engine when the named one is not installed.
            var ok = engine == EspeakEngine && Voices.Length > 0;
            worker = new Thread(Work) { IsBackground = true, Name = "tts" };
            worker.Start();
            Android.OS.Looper.MainLooper.Enqueue(() => listener?.OnInit(ok ? OperationResult.Success : OperationResult.Error), BindMillis);
        }

        /// <summary>How long binding to the engine's service takes.</summary>
        const int BindMillis = 50;

        /// <summary>espeak-ng's voice codes ("en-us", "de", ...), empty when espeak-ng is not installed.</summary>
        public static string[] Voices
        {
            get
            {
                if (voices == null)
                {
                    try
                    {
                        var info = new ProcessStartInfo("espeak-ng", "--voices") { RedirectStandardOutput = true, UseShellExecute = false };
                        using (var p = Process.Start(info))
                        {
                            var lines = p.StandardOutput.ReadToEnd().Split('\n').Skip(1);
                            p.WaitForExit();
                            voices = lines.Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                                .Where(c => c.Length > 1).Select(c => c[1].ToLowerInvariant()).Distinct().ToArray();
                        }
                    }
                    catch (Exception)
                    {
                        voices = new string[0];
                    }
                }
                return voices;
            }
        }

        public IList<EngineInfo> Engines
        {
            // The list here is fixed rather than read from the installed engines, and Icon stays
            // 0.
            get { return new List<EngineInfo> { new EngineInfo { Name = EspeakEngine, Label = "eSpeak NG" } }; }
        }

        public string DefaultEngine
        {
            get { return EspeakEngine; }
        }

        /// <summary>The language set with SetLanguage, or null before one is set.</summary>
        public Locale Language { get; private set; }

        public bool IsSpeaking
        {
            get { lock (gate) return current != null || queue.Count > 0; }
        }

        /// <summary>
        /// This stub only ever returns NotSupported, Available or CountryAvailable, never looks at
        /// the variant, and checks against espeak-ng's voice codes, whereas Android can also return
        /// CountryVarAvailable and MissingData.
        /// </summary>
        public LanguageAvailableResult IsLanguageAvailable(Locale loc)
        {
            if (loc == null || string.IsNullOrEmpty(loc.Language))
                return LanguageAvailableResult.NotSupported;
            if (!string.IsNullOrEmpty(loc.Country) && Voices.Contains(loc.Language + "-" + loc.Country.ToLowerInvariant()))
                return LanguageAvailableResult.CountryAvailable;
            return Voices.Contains(loc.Language) ? LanguageAvailableResult.Available : LanguageAvailableResult.NotSupported;
        }

        public LanguageAvailableResult SetLanguage(Locale loc)
        {
            var result = IsLanguageAvailable(loc);
            if (result >= LanguageAvailableResult.Available)
                Language = loc;
            return result;
        }

        public OperationResult SetEngineByPackageName(string enginePackageName)
        {
            return enginePackageName == EspeakEngine ? OperationResult.Success : OperationResult.Error;
        }

        /// <summary>
        /// Any pitch is kept and gives Success in this stub, whereas Android returns Error for a
        /// pitch that is not above zero.
        /// </summary>
        public OperationResult SetPitch(float pitch)
        {
            this.pitch = pitch;
            return OperationResult.Success;
        }

        /// <summary>
        /// As with the pitch, a rate that is not above zero still gives Success here, whereas
        /// Android returns Error.
        /// </summary>
        public OperationResult SetSpeechRate(float speechRate)
        {
            rate = speechRate;
            return OperationResult.Success;
        }

        public OperationResult SetOnUtteranceProgressListener(UtteranceProgressListener listener)
        {
            progressListener = listener;
            return OperationResult.Success;
        }

        public OperationResult SetOnUtteranceCompletedListener(IOnUtteranceCompletedListener listener)
        {
            completedListener = listener;
            return OperationResult.Success;
        }

        public OperationResult Speak(string text, QueueMode queueMode, IDictionary<string, string> @params)
        {
            if (shutdown)
                return OperationResult.Error;
            if (queueMode == QueueMode.Flush)
                Stop();
            queue.Add(new Utterance(text, UtteranceId(@params), null));
            return OperationResult.Success;
        }

        public OperationResult SynthesizeToFile(string text, IDictionary<string, string> @params, string filename)
        {
            if (shutdown)
                return OperationResult.Error;
            queue.Add(new Utterance(text, UtteranceId(@params), filename));
            return OperationResult.Success;
        }

        static string UtteranceId(IDictionary<string, string> @params)
        {
            return @params != null && @params.TryGetValue("utteranceId", out var id) ? id : null;
        }

        /// <summary>Drops what is queued and ends the utterance playing now.</summary>
        public OperationResult Stop()
        {
            while (queue.TryTake(out _))
            {
            }
            lock (gate)
                current?.Stopped.Set();
            return OperationResult.Success;
        }

        public void Shutdown()
        {
            shutdown = true;
            Stop();
            queue.CompleteAdding();
        }

        void Work()
        {
            foreach (var u in queue.GetConsumingEnumerable())
            {
                lock (gate)
                    current = u;
                progressListener?.OnStart(u.Id);
                var ok = true;
                var wav = u.File ?? Path.Combine(Path.GetTempPath(), "tts-" + Guid.NewGuid().ToString("N") + ".wav");
                try
                {
                    ok = Synthesize(u.Text, wav);
                    if (ok && u.File == null)
                        u.Stopped.Wait(Android.Media.AudioDuration.Read(wav));
                }
                catch (Exception)
                {
                    ok = false;
                }
                finally
                {
                    if (u.File == null)
                        File.Delete(wav);
                }
                lock (gate)
                    current = null;
                if (ok)
                    progressListener?.OnDone(u.Id);
                else
                    progressListener?.OnError(u.Id);
                completedListener?.OnUtteranceCompleted(u.Id);
            }
        }

        bool Synthesize(string text, string wavPath)
        {
            var voice = "en";
            var lang = Language;
            if (lang != null)
                voice = IsLanguageAvailable(lang) == LanguageAvailableResult.CountryAvailable ? lang.Language + "-" + lang.Country.ToLowerInvariant() : lang.Language;
            var info = new ProcessStartInfo("espeak-ng") { RedirectStandardInput = true, RedirectStandardError = true, UseShellExecute = false };
            foreach (var a in new[] { "-v", voice, "-s", ((int)Math.Round(175 * rate)).ToString(), "-p", ((int)Math.Round(Math.Min(99, 50 * pitch))).ToString(), "-w", wavPath, "--stdin" })
                info.ArgumentList.Add(a);
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(text ?? "");
                p.StandardInput.Close();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 && File.Exists(wavPath);
            }
        }

        sealed class Utterance
        {
            public Utterance(string text, string id, string file)
            {
                Text = text;
                Id = id;
                File = file;
            }

            public string Text { get; }
            public string Id { get; }
            public string File { get; }
            public ManualResetEventSlim Stopped { get; } = new ManualResetEventSlim();
        }

        public partial class EngineInfo : Java.Lang.Object
        {
            public string Name { get; set; }
            public string Label { get; set; }
            public int Icon { get; set; }
        }

        public partial interface IOnInitListener : IJavaObject
        {
            void OnInit(OperationResult status);
        }

        public partial interface IOnUtteranceCompletedListener : IJavaObject
        {
            void OnUtteranceCompleted(string utteranceId);
        }
    }

    public abstract partial class UtteranceProgressListener : Java.Lang.Object
    {
        protected UtteranceProgressListener() { }
        protected UtteranceProgressListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public abstract void OnStart(string utteranceId);
        public abstract void OnDone(string utteranceId);
        public abstract void OnError(string utteranceId);
    }

    public enum OperationResult
    {
        Success = 0,
        Error = -1,
        Stopped = -2,
    }

    public enum QueueMode
    {
        Flush = 0,
        Add = 1,
    }

    public enum LanguageAvailableResult
    {
        CountryVarAvailable = 2,
        CountryAvailable = 1,
        Available = 0,
        MissingData = -1,
        NotSupported = -2,
    }
}
