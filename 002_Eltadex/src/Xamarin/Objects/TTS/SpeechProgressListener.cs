/*
 * Adapts the platform UtteranceProgressListener, used on API level 15 and up, to a single
 * delegate. OnStart, OnDone and OnError each forward the matching SpeechEvent together with the
 * utterance id. TextToSpeech sets that delegate to either its playback handler or its
 * file-synthesis handler. With no delegate set, callbacks are dropped.
 */
using System;
using Android.Speech.Tts;
using Android.Util;

namespace Eltadex.Xamarin.Objects.TTS
{
        internal class SpeechProgressListener : UtteranceProgressListener
        {
                private Action<TextToSpeech.SpeechEvent, string> _onSpeechEvent;

                internal void SetSpeechEventListener (Action<TextToSpeech.SpeechEvent, string> listener)
                {
                        _onSpeechEvent = listener;
                }

                #region implemented abstract members of UtteranceProgressListener

                public override void OnDone (string utteranceId)
                {
                        // Logged before the null check, so every completion is logged even with no
                        // delegate attached.
                        Log.Debug ("SpeechProgressListener", "DONE");
                        if (_onSpeechEvent != null)
                                _onSpeechEvent (TextToSpeech.SpeechEvent.Done, utteranceId);
                }

                public override void OnError (string utteranceId)
                {
                        if (_onSpeechEvent != null)
                                _onSpeechEvent (TextToSpeech.SpeechEvent.Error, utteranceId);
                }

                public override void OnStart (string utteranceId)
                {
                        if (_onSpeechEvent != null)
                                _onSpeechEvent (TextToSpeech.SpeechEvent.Start, utteranceId);
                }

                #endregion
        }
}
