/*
 * Completion-only listener for devices below API level 15: the platform reports only finished
 * utterances, so OnUtteranceCompleted forwards Done and this path never produces Start or Error.
 * Without a delegate set, completions are ignored.
 */
using System;
using Android.Runtime;
using Android.Speech.Tts;

namespace Eltadex.Xamarin.Objects.TTS
{
        internal class SupportSpeechProgressListener : Java.Lang.Object, Android.Speech.Tts.TextToSpeech.IOnUtteranceCompletedListener
        {
                private Action<TextToSpeech.SpeechEvent, string> _onSpeechEvent;

                internal SupportSpeechProgressListener()
                {
                }

                public SupportSpeechProgressListener (IntPtr ptr, JniHandleOwnership transfer)
                        : base (ptr, transfer)
                {
                }

                internal void SetSpeechEventListener (Action<TextToSpeech.SpeechEvent, string> listener)
                {
                        _onSpeechEvent = listener;
                }
                
                public void OnUtteranceCompleted (string utteranceId)
                {
                        if (_onSpeechEvent != null)
                                _onSpeechEvent (TextToSpeech.SpeechEvent.Done, utteranceId);
                }
        }
}
