using Android.Speech.Tts;
using Java.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eltadex.Xamarin.Objects.TTS
{
    /// <summary>
    /// Represents a TTS Engine for Android
    /// </summary>
    public class Engine : IDisposable
    {
        /// <summary>
        /// Holds the list of supported languages that are already checked
        /// </summary>
        private List<Language> _availableLanguages;

        /// <summary>
        /// The default language
        /// </summary>
        private Language _defaultLanguage;

        /// <summary>
        /// The current language
        /// </summary>
        private Language _currentLanguage;

        /// <summary>
        /// Gets the TTS engine provider
        /// </summary>
        internal Android.Speech.Tts.TextToSpeech Provider;

        /// <summary>
        /// The initialization task
        /// </summary>
        private TaskCompletionSource<bool> _tInitialization;

        /// <summary>
        /// Keeps a reference to the init listener to dispose
        /// </summary>
        private EngineOnInitListener _onInit;

        /// <summary>
        /// Gets the package name
        /// </summary>
        public string PackageName { get; private set; }

        /// <summary>
        /// Gets the label displayed to the user for this engine.
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// Initializes the Engine object from <see cref="Android.Speech.Tts.TextToSpeech.EngineInfo"/>.
        /// </summary>
        /// <param name="info">The engine info to initialize from</param>
        internal Engine(Android.Speech.Tts.TextToSpeech.EngineInfo info)
        {
            // The package name is later passed to the provider to select this engine.
            PackageName = info.Name;
            Label = info.Label;
        }

        /// <summary>
        /// Used when only a package name is known, so the label falls back to that name.
        /// </summary>
        internal Engine(string name)
        {
            PackageName = name;
            Label = name;
        }

        /// <summary>
        /// Initializes the engine
        /// </summary>
        /// <returns>Whether the initialization process succeeded</returns>
        internal Task<bool> Initialize()
        {
            // An existing provider is not recreated; only the language setup runs again, on a
            // worker thread.
            if (Provider != null)
            {
                return Task<bool>.Factory.StartNew(() => InitializeLanguage()); 
            }

            // The task is completed by OnInit when the provider signals that initialization has
            // finished.
            _tInitialization = new TaskCompletionSource<bool>();
            // A listener from an earlier attempt is disposed before it is replaced.
            if (_onInit != null)
                _onInit.Dispose();

            _onInit = new EngineOnInitListener();
            _onInit.SetOnInitAction(OnInit);
            Provider = Utils.IsNewTTSVersion() ?
                new Android.Speech.Tts.TextToSpeech(Android.App.Application.Context, _onInit, this.PackageName) :
                new Android.Speech.Tts.TextToSpeech(Android.App.Application.Context, _onInit);

            return _tInitialization.Task;
        }

        /// <summary>
        /// Gets the current language for the engine
        /// </summary>
        /// <returns>The current language, or null when the engine is not initialized</returns>
        internal Language GetCurrentLanguage()
        {
            if (Provider == null)
                return null;

            // While idle, the provider's language is read live; while speaking, the value cached
            // by SetLanguage is returned.
            if (!Provider.IsSpeaking)
                return new Language(Provider.Language);

            return _currentLanguage;
        }

        /// <summary>
        /// Gets the language supported for the current engine
        /// </summary>
        /// <returns>The supported languages</returns>
        internal Task<List<Language>> GetLanguages()
        {
            return Task<List<Language>>.Factory.StartNew(() => GetLanguagesImpl());
        }

        /// <summary>
        /// Gets the language supported for the current engine
        /// </summary>
        /// <returns>The supported languages</returns>
        private List<Language> GetLanguagesImpl()
        {
            // An empty cache is scanned again, so an engine that reported no languages is queried
            // on every call.
            if (_availableLanguages != null && _availableLanguages.Count > 0)
                return _availableLanguages;

            _availableLanguages = new List<Language>();
            foreach (Locale locale in Locale.GetAvailableLocales())
            {
                // Some locales make the provider throw; those are skipped so a single one cannot
                // stop the scan.
                try
                {
                    // Only exact country matches are kept; language-only matches are dropped.
                    if (Provider.IsLanguageAvailable(locale) == LanguageAvailableResult.CountryAvailable)
                        _availableLanguages.Add(new Language(locale));
                }
                catch { }
            }

            // Filter identical languages such as Hebrew or Hebrew in other contries
            _availableLanguages = _availableLanguages.Distinct(new LanguageComparer()).ToList();

            // Distinct keeps the first locale in scan order for each group the comparer treats as
            // equal.
            return _availableLanguages;
        }

        /// <summary>
        /// Sets the spech language
        /// </summary>
        /// <param name="lang">The language to set</param>
        internal Task SetLanguage(Language lang)
        {
            return Task.Factory.StartNew(() =>
            {
                using (Locale locale = lang.ToLocale())
                {
                    // This compares references, so a fresh Locale always differs and SetLanguage
                    // is called every time.
                    if (Provider.Language != locale)
                    {
                        // A second Locale is created here, outside the using block.
                        LanguageAvailableResult result = Provider.SetLanguage(lang.ToLocale());
                        if (result == LanguageAvailableResult.NotSupported ||
                            result == LanguageAvailableResult.MissingData)
                        {
                            // Unsupported or missing data falls back to the default language,
                            // which must already be set by InitializeLanguage.
                            using (Locale defLocale = _defaultLanguage.ToLocale())
                                Provider.SetLanguage(defLocale);
                            _currentLanguage = _defaultLanguage;
                        }
                        else
                            _currentLanguage = lang;
                    }
                }

                // The task finishes only after current speech stops, checking every 250 ms.
                while (Provider.IsSpeaking)
                    Task.Delay(250).Wait();
            });
        }

        /// <summary>
        /// Initializes the language support
        /// </summary>
        private bool InitializeLanguage()
        {
            // Force init on the supported languages and engines
            GetLanguagesImpl();
            
            // If none found then we probably failed with something
            if (_availableLanguages == null || _availableLanguages.Count == 0)
                return false;

            // When the provider has no language, one is chosen: the device locale first, then
            // en|US, then the first available language.
            if (Provider.Language == null)
            {
                // For example, a device locale of en-GB gives the string "en|GB".
                string defLocaleString = Locale.Default.Language + "|" + Locale.Default.Country;
                _defaultLanguage =
                    _availableLanguages.FirstOrDefault(t => t.LocaleString == defLocaleString) ??
                    _availableLanguages.FirstOrDefault(t => t.LocaleString == "en|US") ??
                    _availableLanguages.First();

                // Set default language if can, or else use the default language
                SetLanguage(_defaultLanguage);
            }
            else
            {
                // A language the provider already has becomes the default as it is, even if it is
                // not in the available list.
                _defaultLanguage = new Language(Provider.Language);
            }

            _currentLanguage = _defaultLanguage;
            return true;
        }

        /// <summary>
        /// The event to occur when the init process is done
        /// </summary>
        /// <param name="status">The status the initialization process is resulted from</param>
        private void OnInit(OperationResult status)
        {
            // On older versions the engine is chosen after init by calling SetEngineByPackageName
            // with the package name.
            if (status == OperationResult.Error ||
                (!Utils.IsNewTTSVersion() && Provider.SetEngineByPackageName(this.PackageName) == OperationResult.Error))
            {
                // SetResult throws if the task is already complete; TrySetResult below does not.
                _tInitialization.SetResult(false);
                return;
            }

            if (!InitializeLanguage())
            {
                _tInitialization.TrySetResult(false);
                return;
            }

            _tInitialization.SetResult(true);
        }

        /// <summary>
        /// Sets the on progress listeners for the engine
        /// </summary>
        /// <param name="listener">The listener to use for newer versions of Android</param>
        /// <param name="supportListener">The listener to be used in older support devices</param>
        internal void SetProgressListener(SpeechProgressListener listener, SupportSpeechProgressListener supportListener)
        {
            // The newer listener type is used only when the newer API is available; otherwise the
            // older completion listener is used.
            if (Utils.IsNewTTSVersion())
                Provider.SetOnUtteranceProgressListener(listener);
            else
                Provider.SetOnUtteranceCompletedListener(supportListener);
        }

        /// <summary>
        /// Performs application defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing throws if the task has not completed yet, so only a completed task is disposed.
            if (_tInitialization != null && _tInitialization.Task != null && _tInitialization.Task.IsCompleted)
                _tInitialization.Task.Dispose();

            if (Provider != null)
            {
                // Listeners are cleared before shutdown so no callbacks reach a disposed object.
                SetProgressListener(null, null);
                Provider.Shutdown();
                Provider.Dispose();
                Provider = null;
            }

            if (_onInit != null)
                _onInit.Dispose();
        }
    }
}
