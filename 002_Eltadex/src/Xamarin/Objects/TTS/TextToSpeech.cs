/*
 * Wraps Android text-to-speech. The constructor creates a platform engine whose init callback,
 * OnInit, builds the list of usable engines on a background task, picks the current one and posts
 * Initialized to the main thread. Callers then split text with SetText or SetTextAsync, which
 * creates the SyncronizedSpeechHelper shared with the event handlers, and PlayAsync queues those
 * chunks. Utterance callbacks arrive through the listener that InitSpeechEventListeners installs
 * and are translated by ProcessSpeechEvent into Start, SentenceStarted, SentenceCompleted, Done
 * and Pause events; Pause sets a flag that is reported on the next Done callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Speech.Tts;
using Android.Util;
using Java.Util;

namespace Eltadex.Xamarin.Objects.TTS
{
        public class TextToSpeech : IDisposable
        {
                /// <summary>
                /// Initialized through Pause take the values 0 to 6 and the aliases below reuse
                /// those values, so Completed equals Done, Stopped equals Pause and so on; equality
                /// checks and switch cases cannot tell an alias from its original.
                /// </summary>
                public enum SpeechEvent
                {
                        Initialized,
                        Start,
                        Error,
                        Done,
                        SentenceStarted,
                        SentenceCompleted,
                        Pause,

                        // The names the app's player service reads for the events above.
                        Started = Start,
                        Completed = Done,
                        Stopped = Pause,
                        BackPressed = SentenceStarted
                }

                /// <summary>
                /// Used as the chunk size when sentence mode is off, and by Utils to split any
                /// single sentence longer than this.
                /// </summary>
                public const int MAX_CHARS_FOR_SPEECH_REQUEST = 3999;

                /// <summary>
                /// When set, this callback receives Initialized and OnSpeechEvent does not.
                /// </summary>
                private readonly Action<TextToSpeech> _onInitialized;
                private readonly string _packageName;
                /// <summary>
                /// Captured in the constructor so the background init task can post back to the UI
                /// thread.
                /// </summary>
                private readonly Looper _mainLooper;

                /// <summary>
                /// Platform engine created in the constructor; OnInit reads its engine list and
                /// default engine, and reuses it as Provider for the default engine.
                /// </summary>
                private Android.Speech.Tts.TextToSpeech _tts;
                private SpeechProgressListener _listener;
                private SupportSpeechProgressListener _supportListener;
                /// <summary>
                /// Null until SetText runs and replaced on every later call; Play and
                /// ProcessSpeechEvent both read it.
                /// </summary>
                private SyncronizedSpeechHelper _ssHelper;
                /// <summary>
                /// Set by Pause, and cleared by Play or by the next Done, which then reports Pause
                /// instead of a final Done.
                /// </summary>
                private bool _pausePending;
                /// <summary>
                /// Kept as a field so Dispose can release the Java listener object.
                /// </summary>
                private EngineOnInitListener _onInit;

                public List<Engine> AvailableEngines { get; set; }

                /// <summary>
                /// Current engine
                /// </summary>
                public Engine CurrentEngine { get; private set; }

                /// <summary>
                /// Holds current speech options
                /// </summary>
                public SpeechOptions Options { get; set; }

                /// <summary>
                /// Informs if there is some text being read right now
                /// </summary>
                public bool IsSpeaking {
                        // False when there is no engine or provider yet, for example before OnInit
                        // has finished.
                        get { return CurrentEngine != null && CurrentEngine.Provider != null && CurrentEngine.Provider.IsSpeaking; }
                }

                /// <summary>
                /// Triggered when some speech event occurred
                /// </summary>
                public event EventHandler<SpeechEventArgs> OnSpeechEvent;

                /// <summary>
                /// Informs if TextToSpeech available on device
                /// </summary>
                public bool IsAvailable {
                        // Stays false until OnInit has filled the list on its background task.
                        get { return AvailableEngines.Any (); }
                }

                /// <summary>
                /// TextToSpeech class constructor.
                /// </summary>
                /// <param name="ctx">The context.</param>
                /// <param name="onInitialized">Action executed when initialization finished.</param>
                /// <param name="packageName">Set it to force PackageName to be used (optional).</param>
                public TextToSpeech (Context ctx, Action<TextToSpeech> onInitialized, string packageName = null)
                {
                        // The context is used only for its main looper; the platform engine itself
                        // is created with the application context.
                        _onInitialized = onInitialized;
                        _packageName = packageName;
                        _mainLooper = ctx.MainLooper;
                        AvailableEngines = new List<Engine> ();
                        _onInit = new EngineOnInitListener ();
                        // The action is set before the listener goes to the platform constructor,
                        // so an init callback always finds OnInit attached.
                        _onInit.SetOnInitAction (OnInit);
                        _tts = new Android.Speech.Tts.TextToSpeech (Android.App.Application.Context, _onInit);
                        Options = new SpeechOptions ();
                }

                /// <summary>
                /// Sets current engine.
                /// </summary>
                /// <param name="packageName">PackageName of engine.</param>
                public void SetCurrentEngine (string packageName)
                {
                        // Does nothing before init, for an empty name, or when that engine is
                        // already current.
                        if (!IsAvailable || string.IsNullOrEmpty (packageName) || (CurrentEngine != null && CurrentEngine.PackageName == packageName))
                                return;

                        // Stops the current engine before another one may take over.
                        Pause ();
                        // The match ignores case, so "Com.X" selects an engine registered as
                        // "com.x"; with no match the current engine is kept.
                        var eng = AvailableEngines.FirstOrDefault (t => t.PackageName.ToLower () == packageName.ToLower ());
                        if (eng != null)
                                CurrentEngine = eng;
                        // Covers the case where no engine had been chosen and the name matched
                        // none.
                        if (CurrentEngine == null)
                                CurrentEngine = AvailableEngines.First ();
                }

                /// <summary>
                /// Gets the TextToSpeech Engine supported languages.
                /// </summary>
                /// <returns>List of supported languages.</returns>
                public Task<List<Language>> GetEngineLanguages ()
                {
                        // Without an engine, callers get an empty list from a background task
                        // instead of null.
                        return CurrentEngine != null ? CurrentEngine.GetLanguages () : Task.Factory.StartNew (() => new List<Language> ());
                }

                /// <summary>
                /// Gets current language.
                /// </summary>
                /// <returns>The current language.</returns>
                public Language GetCurrentLanguage ()
                {
                        return CurrentEngine != null ? CurrentEngine.GetCurrentLanguage () : null;
                }

                /// <summary>
                /// Sets new language.
                /// </summary>
                /// <param name="lang">The language.</param>
                public Task SetLanguageAsync (Language lang)
                {
                        // Speech is stopped first so the language does not change in the middle of
                        // an utterance.
                        Pause ();

                        return CurrentEngine != null ? CurrentEngine.SetLanguage (lang) : Task.Factory.StartNew (() => {
                                return;
                        });
                }

                private List<string> SetText (string text)
                {
                        // Sentence mode gives one chunk per sentence so progress can be reported
                        // per sentence; otherwise the text is cut into word-aligned blocks of up
                        // to MAX_CHARS_FOR_SPEECH_REQUEST.
                        var chunks = Options.IsReadSentenceBySentece ? Utils.CutToSentences (text) : Utils.CutToLength (text, MAX_CHARS_FOR_SPEECH_REQUEST);
                        _ssHelper = new SyncronizedSpeechHelper (chunks);
                        return chunks;
                }

                /// <summary>
                /// Sets the text asynchronous.
                /// </summary>
                /// <returns>The text asynchronous.</returns>
                /// <param name="text">Text to be played.</param>
                public Task<List<string>> SetTextAsync (string text)
                {
                        // Runs on the thread pool; PlayAsync should start only after this task
                        // completes, because Play reads the helper it creates.
                        return Task.Factory.StartNew (() => SetText (text));
                }

                /// <summary>
                /// Sets both pitch and rate at the same time
                /// </summary>
                /// <param name="pitch">The pitch.</param>
                /// <param name="rate">The rate.</param>
                public void SetPitchAndRate (float rate, float pitch = 1)
                {
                        // Note that rate comes first and pitch defaults to 1; without an engine
                        // provider the call is a no-op.
                        if (CurrentEngine == null || CurrentEngine.Provider == null)
                                return;
                        CurrentEngine.Provider.SetPitch (pitch);
                        CurrentEngine.Provider.SetSpeechRate (rate);
                }

                private bool Play (int startFrom = 0)
                {
                        // Returns false when the start index is past the last chunk or something
                        // is already playing; SetText and a current engine are required first.
                        if (startFrom >= _ssHelper.Chunks.Count || CurrentEngine.Provider.IsSpeaking)
                                return false;
                        _pausePending = false;

                        // Resets the callback counter so chunk indexes in events count from
                        // startFrom.
                        _ssHelper.SetCurrentChunk (startFrom);
                        InitSpeechEventListeners ();
                        // All remaining chunks are queued at once with QueueMode.Add and share one
                        // utterance id, the package name, so chunk positions come from counting
                        // callbacks in the helper, not from the id.
                        for (int i = startFrom; i < _ssHelper.Chunks.Count; i++)
                                CurrentEngine.Provider.Speak (_ssHelper.Chunks [i], QueueMode.Add, new Dictionary<string, string> { { "utteranceId", CurrentEngine.PackageName } });
                        return true;
                }

                private void InitSpeechEventListeners (bool isPlayToFile = false)
                {
                        // Detaches the engine from the old listener before that listener is
                        // disposed below.
                        CurrentEngine.SetProgressListener (null, null);

                        // Only one branch ever runs on a given device, so one of the two listener
                        // fields always stays null.
                        if (Utils.IsNewTTSVersion ()) {
                                if (_listener != null)
                                        _listener.Dispose ();
                                _listener = new SpeechProgressListener ();
                                if (isPlayToFile)
                                        _listener.SetSpeechEventListener (ProcessSynthesizeToFileEvent);
                                else
                                        _listener.SetSpeechEventListener (ProcessSpeechEvent);
                        } else {
                                if (_supportListener != null)
                                        _supportListener.Dispose ();
                                _supportListener = new SupportSpeechProgressListener ();
                                if (isPlayToFile)
                                        _supportListener.SetSpeechEventListener (ProcessSynthesizeToFileEvent);
                                else
                                        _supportListener.SetSpeechEventListener (ProcessSpeechEvent);
                        }

                        // Both are passed and the one that does not match the device's API level
                        // is null.
                        CurrentEngine.SetProgressListener (_listener, _supportListener);
                }

                /// <summary>
                /// Synthesizes the text into an audio file.
                /// </summary>
                /// <returns>True if the synthesis request succeeded.</returns>
                /// <param name="text">The text</param>
                /// <param name="absolutePath">The file path</param>
                public bool PlayToFile (string text, string absolutePath)
                {
                        // File synthesis is refused while speaking, because it would replace the
                        // playback listener.
                        if (CurrentEngine.Provider.IsSpeaking)
                                return false;

                        // Installs the file handler, which ignores Start and reports no chunk
                        // positions.
                        InitSpeechEventListeners (true);
                        // True only when the platform accepted the request; completion arrives
                        // later as a Done or Error event.
                        return CurrentEngine.Provider.SynthesizeToFile (text, new Dictionary<string, string> { { "utteranceId", CurrentEngine.PackageName } }, absolutePath) ==
                               OperationResult.Success;
                }

                /// <summary>
                /// Plays the text set via SetText or SetTextAsync methods.
                /// </summary>
                /// <returns>True if play success.</returns>
                /// <param name="startFrom">Speaks from this text position.</param>
                public Task<bool> PlayAsync (int startFrom = 0)
                {
                        return Task.Factory.StartNew (() => Play (startFrom));
                }

                /// <summary>
                /// Pauses playing immediately.
                /// </summary>
                public void Pause ()
                {
                        // No-op when nothing is playing, so the flag cannot be left set by an idle
                        // Pause.
                        if (IsSpeaking) {
                                _pausePending = true;
                                CurrentEngine.Provider.Stop ();
                        }
                }

                private void ProcessSynthesizeToFileEvent (SpeechEvent ev, string id)
                {
                        // Only Error and Done are forwarded, with position -1 and empty text;
                        // Start and other events are ignored.
                        switch (ev) {
                        case SpeechEvent.Error:
                                if (OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Error, -1, ""));
                                break;
                        case SpeechEvent.Done:
                                if (OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Done, -1, ""));
                                break;
                        }
                }

                private void ProcessSpeechEvent (SpeechEvent ev, string id)
                {
                        KeyValuePair<int, string> chunk;

                        switch (ev) {
                        // Posted by OnInit on the main thread, not sent by the platform listeners.
                        case SpeechEvent.Initialized:
                                if (_onInitialized != null)
                                        _onInitialized (this);
                                else if (OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (ev, -1, null));
                                break;
                        case SpeechEvent.Start:
                                // Start does not advance the helper, so IsFirstChunk holds until
                                // the first Done and Start is raised once per Play.
                                chunk = _ssHelper.GetChunk (ev);
                                if (_ssHelper.IsFirstChunk () && OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Start, chunk.Key, null));
                                if (Options.IsReadSentenceBySentece && OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.SentenceStarted, chunk.Key, chunk.Value));
                                break;
                        case SpeechEvent.Done:
                                // Reads the finished chunk, then advances the helper to the next
                                // one.
                                chunk = _ssHelper.GetChunk (ev);
                                if (Options.IsReadSentenceBySentece && OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.SentenceCompleted, chunk.Key, chunk.Value));
                                // With 3 chunks, the final Done is raised only when key 2 (Count -
                                // 1) completes and no pause is pending.
                                if (!_pausePending && chunk.Key == _ssHelper.Chunks.Count - 1 && OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Done, chunk.Key, null));
                                // A pending pause turns this completion into Pause and clears the
                                // flag, so only one Pause is reported.
                                if (_pausePending) {
                                        _pausePending = false;
                                        if (OnSpeechEvent != null)
                                                OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Pause, chunk.Key, null));
                                }
                                break;
                        // The utterance id is passed in the Text field; no chunk position is known
                        // here.
                        case SpeechEvent.Error:
                                if (OnSpeechEvent != null)
                                        OnSpeechEvent (this, new SpeechEventArgs (SpeechEvent.Error, -1, id));
                                break;
                        }
                }

                #region Implementation of TextToSpeech.IOnInitListener

                public void OnInit (OperationResult status)
                {
                        // Runs in the background because each engine's Initialize result is waited
                        // on with .Result.
                        Task.Factory.StartNew (() => {
                                // Rebuilt from scratch, so IsAvailable reflects only engines that
                                // initialized on this run.
                                AvailableEngines = new List<Engine> ();
                                if (Utils.IsNewTTSVersion ()) {
                                        // When a package name was given to the constructor, only
                                        // that engine is considered; engines initialize in
                                        // parallel, so additions to the shared list are locked.
                                        Parallel.ForEach (_tts.Engines.Where (p =>
                                                string.IsNullOrEmpty (_packageName) || p.Name == _packageName)
                                        .Select (eng => new Engine (eng)), e =>
                                        {
                                                // The default engine reuses the already created
                                                // platform object as its provider.
                                                if (e.PackageName == _tts.DefaultEngine)
                                                        e.Provider = _tts;
                                                // One package name is excluded outright, and engines
                                                // that fail to initialize are disposed and not
                                                // listed.
                                                if (e.PackageName != "com.ivona.tts" && e.Initialize().Result) {
                                                        lock (AvailableEngines)
                                                                AvailableEngines.Add (e);
                                                } else
                                                        e.Dispose ();
                                        });
                                } else {
                                        // Below API level 15 only the default engine is used, with
                                        // the existing platform object as its provider.
                                        var eng = new Engine (_tts.DefaultEngine) { Provider = _tts };
                                        if (eng.Initialize ().Result)
                                                AvailableEngines.Add (eng);
                                        else
                                                eng.Dispose ();
                                }

                                // Prefers the requested package or else the platform default
                                // engine, then falls back to the first one; with no engines
                                // CurrentEngine stays null but Initialized is still posted.
                                if (AvailableEngines.Any ())
                                        CurrentEngine = AvailableEngines.SingleOrDefault (t => t.PackageName == (string.IsNullOrEmpty (_packageName) ? (_tts != null && _tts.Handle != IntPtr.Zero ? _tts.DefaultEngine : "nada") : _packageName)) ?? AvailableEngines [0];

                                // Posting to the main looper makes _onInitialized and
                                // OnSpeechEvent run on the UI thread.
                                var handler = new Handler (_mainLooper);
                                try {
                                        handler.Post (() => ProcessSpeechEvent (SpeechEvent.Initialized, null));
                                } finally {
                                        if (handler != null)
                                                handler.Dispose ();
                                }
                        });
                }

                #endregion

                /// <summary>
                /// Stops speech first while the engines still exist, then releases the engines, the
                /// init listener and the progress listeners.
                /// </summary>
                public void Dispose ()
                {
                        Pause ();
                        foreach (var engine in AvailableEngines)
                                engine.Dispose ();
                        if (_onInit != null)
                                _onInit.Dispose ();
                        if (_listener != null)
                                _listener.Dispose ();
                        if (_supportListener != null)
                                _supportListener.Dispose ();
                        _mainLooper.Dispose ();
                }
        }
}
