/*
 * Turns a project's ready files, ordered by LocalId, into a flat list of work items. Each item is
 * either a path to an existing MP3 or a chunk of text for offline TTS, and long text is split at
 * whitespace into several chunks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Objects.Mobile;

namespace Alvonix.Droid.Services.AudioBookCreator
{
    public class PageData
    {
        public const int MAX_SPEECH_INPUT_LENGTH = 2000;

        public bool IsOfflineTTS { get; set; }
        public string Data { get; set; }

        public static List<PageData> SplitForOfflineTTS(string text)
        {
            var res = new List<PageData>();

            if (string.IsNullOrEmpty(text))
                res.Add(new PageData { IsOfflineTTS = true, Data = "" });
            else if (text.Length <= MAX_SPEECH_INPUT_LENGTH)
                res.Add(new PageData { IsOfflineTTS = true, Data = text });
            else
            {
                // Splits on each single whitespace character, so runs of whitespace produce empty
                // words that still add a space; chunks end with a trailing space.
                string[] words = Regex.Split(text, @"\s", RegexOptions.Multiline | RegexOptions.Singleline);
                string str = "";
                for (int i = 0; i < words.Length; i++)
                {
                    // Flushes before a word that would bring the chunk to 2000 or more. For
                    // example, a 1990-character chunk and a 9-character word give 1990+9+1=2000,
                    // so the chunk is stored and the word starts a new one.
                    if (str.Length + words[i].Length + " ".Length >= MAX_SPEECH_INPUT_LENGTH)
                    {
                        res.Add(new PageData { IsOfflineTTS = true, Data = str });
                        str = "";
                    }

                    str += words[i] + " ";
                }

                if (str.Length > 0)
                    res.Add(new PageData { IsOfflineTTS = true, Data = str });

            }

            return res;
        }

        public static List<PageData> Create(MobileProject project)
        {
            var res = new List<PageData>();

            foreach (MobileProjectFile file in project.Files.Where(t => t.IsReady()).OrderBy(t => t.LocalId))
            {
                if (!file.IsOfflineTTS)
                    res.Add(new PageData { IsOfflineTTS = false, Data = file.Mp3PathLocal });
                else
                    res.AddRange(SplitForOfflineTTS(project.IsTranslated() ? file.TextTranslated : file.TextOriginal));
            }

            return res;
        }
    }
}
