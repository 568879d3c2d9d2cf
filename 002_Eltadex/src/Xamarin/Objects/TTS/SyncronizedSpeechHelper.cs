/*
 * Tracks which chunk the engine is speaking by counting callbacks. SetCurrentChunk marks the
 * starting index. GetChunk reports the current index and text on Start and Done and moves on after
 * each Done. IsFirstChunk tells whether no Done has arrived since the start.
 */
using System.Collections.Generic;

namespace Eltadex.Xamarin.Objects.TTS
{
        internal class SyncronizedSpeechHelper
        {
                private int _position;
                private int _firstChunk;

                internal List<string> Chunks { get; private set; }

                internal SyncronizedSpeechHelper (List<string> chunks)
                {
                        Chunks = chunks;
                }

                internal KeyValuePair<int, string> GetChunk (TextToSpeech.SpeechEvent ev)
                {
                        KeyValuePair<int, string> res = new KeyValuePair<int, string> ();
                        if (ev == TextToSpeech.SpeechEvent.Start || ev == TextToSpeech.SpeechEvent.Done) {
                                // With chunks ["A. ","B."] started at 0, Start and Done both give
                                // (0,"A. ") and that Done moves to 1. After the second Done the
                                // index is 2, so the next call returns (-1,""). Other events
                                // return the default pair (0,null) and leave the position alone.
                                _position = Chunks == null || _position >= Chunks.Count ? -1 : _position;
                                string chunk = _position == -1 ? "" : Chunks [_position];
                                res = new KeyValuePair<int, string> (_position, chunk);
                                if (ev == TextToSpeech.SpeechEvent.Done)
                                        _position++;
                        }
                        return res;
                }

                internal void SetCurrentChunk (int position)
                {
                        _firstChunk = _position = position;
                }

                internal bool IsFirstChunk ()
                {
                        return _position == _firstChunk;
                }
        }
}
