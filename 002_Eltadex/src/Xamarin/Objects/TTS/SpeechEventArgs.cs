/*
 * Carries one speech event to OnSpeechEvent subscribers: its kind, the chunk index (-1 when no
 * chunk applies, as for Error, Initialized and file synthesis) and the chunk text or, for Error,
 * the utterance id.
 */
using System;

namespace Eltadex.Xamarin.Objects.TTS
{
        public class SpeechEventArgs : EventArgs
        {
                public TextToSpeech.SpeechEvent Type { get; private set; }

                public int Position { get; private set; }

                public string Text { get; private set; }

                public SpeechEventArgs (TextToSpeech.SpeechEvent type, int position, string text)
                {
                        Type = type;
                        Text = text;
                        Position = position;
                }
        }
}
