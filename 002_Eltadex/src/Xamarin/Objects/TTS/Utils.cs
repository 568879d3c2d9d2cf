/*
 * Splits text into pieces small enough for one speech request and reports whether the platform has
 * the newer progress-listener API. CutToSentences splits on sentence punctuation and line breaks
 * and passes any over-long sentence to CutToLength, which packs space-separated words into chunks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.OS;

namespace Eltadex.Xamarin.Objects.TTS
{
        public static class Utils
        {
                public static List<string> CutToSentences (string text)
                {
                        var res = new List<string> ();
                        // Null is treated as empty text, which yields an empty list.
                        if (text == null)
                                text = string.Empty;

                        // Each match ends after punctuation followed by whitespace, or at a line
                        // break; "Hi. Go!" gives "Hi. " then "Go!", and the empty match at the end
                        // is skipped below.
                        var matches = Regex.Matches (text.Trim (), @".*?[.!?;:]\s|.*\s?", RegexOptions.Multiline | RegexOptions.IgnoreCase);

                        for (int i = 0; i < matches.Count; i++) {
                                if (string.IsNullOrEmpty (matches [i].Value))
                                        continue;
                                // Over-long sentences are split again by words using the default
                                // limit.
                                if (matches [i].Value.Length > TextToSpeech.MAX_CHARS_FOR_SPEECH_REQUEST)
                                        res.AddRange (Utils.CutToLength (matches [i].Value));
                                else
                                        res.Add (matches [i].Value);
                        }

                        return res;
                }

                public static bool IsNewTTSVersion ()
                {
                        // API level 15 and above use UtteranceProgressListener, which reports
                        // start, done and error; older levels use the completion-only listener.
                        return (int)Build.VERSION.SdkInt >= 15;
                }

                public static List<string> CutToLength (string text, int maxChars = TextToSpeech.MAX_CHARS_FOR_SPEECH_REQUEST)
                {
                        var chunks = new List<string> ();
                        string textChunk = string.Empty;

                        // Short text is returned as a single chunk, unchanged.
                        if (text.Length <= maxChars) {
                                chunks.Add (text);
                                return chunks;
                        }

                        // Each word gets back a trailing space, so every chunk ends with a space.
                        var words = text.Split (' ');
                        var wordsWithSpaces = words.Select (w => w + " ");

                        foreach (string word in wordsWithSpaces) {
                                // "aa bb cc" with maxChars 5: "aa " fits (3), adding "bb " would
                                // make 6, so "aa " is emitted; the result is ["aa ","bb ","cc "].
                                if (textChunk.Length + word.Length > maxChars) {
                                        chunks.Add (textChunk);
                                        textChunk = word;
                                } else
                                        textChunk += word;
                        }

                        if (textChunk != string.Empty)
                                chunks.Add (textChunk);

                        return chunks;
                }

        }
}
