// Part of the server stand-in (stubs/Server): the conversion work the app's backend does for a
// page - text from the upload (free text, a URL, a .txt/.html/.pdf file, a photo through tesseract-ocr), a translated
// project's text through Debian's apertium, speech with Debian's espeak-ng, MP3 with Debian's lame.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.Server
{
    public static class TextExtraction
    {
        /// <summary>The text pages of an uploaded file; a PDF gives one entry per PDF page.</summary>
        public static List<string> FromFile(string path, string name, string password)
        {
            switch (Path.GetExtension(name ?? path).ToLowerInvariant())
            {
                case ".txt":
                    return new List<string> { File.ReadAllText(path) };
                case ".html":
                case ".htm":
                    return new List<string> { HtmlToText(File.ReadAllText(path)) };
                case ".pdf":
                    return FromPdf(path, password);
                case ".jpg":
                case ".jpeg":
                case ".png":
                    return FromPhoto(path);
                default:
                    throw new NotSupportedException("No text can be taken from " + name);
            }
        }

        public static List<string> FromPdf(string path, string password)
        {
            var output = Path.GetTempFileName();
            try
            {
                var args = new List<string> { "-enc", "UTF-8" };
                if (!string.IsNullOrEmpty(password))
                {
                    args.AddRange(new[] { "-upw", password });
                }
                args.AddRange(new[] { path, output });
                Tools.Run("pdftotext", args.ToArray());
                // pdftotext ends every page with a form feed.
                var pages = File.ReadAllText(output).Split('\f').ToList();
                if (pages.Count > 1 && pages.Last().Trim().Length == 0)
                {
                    pages.RemoveAt(pages.Count - 1);
                }
                return pages;
            }
            finally
            {
                File.Delete(output);
            }
        }

        /// <summary>The text in a photo (camera or gallery), read with Debian's tesseract-ocr.</summary>
        public static List<string> FromPhoto(string path)
        {
            var output = Path.GetTempFileName();
            try
            {
                Tools.Run("tesseract", path, output);
                return new List<string> { File.ReadAllText(output + ".txt") };
            }
            finally
            {
                File.Delete(output);
                File.Delete(output + ".txt");
            }
        }

        /// <summary>The page a URL points at: HTML as its text, plain text as it is, a PDF through pdftotext.</summary>
        public static List<string> FromUrl(string url)
        {
            // WebRequest honours HostMap, so the app's named hosts and this server can be read.
            var request = WebRequest.Create(url);
            request.Timeout = 20000;
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                var type = (response.ContentType ?? "").ToLowerInvariant();
                if (type.Contains("pdf"))
                {
                    var file = Path.GetTempFileName();
                    try
                    {
                        File.WriteAllBytes(file, memory.ToArray());
                        return FromPdf(file, null);
                    }
                    finally
                    {
                        File.Delete(file);
                    }
                }
                var text = Encoding.UTF8.GetString(memory.ToArray());
                return new List<string> { type.Contains("html") || Regex.IsMatch(text, "<html", RegexOptions.IgnoreCase) ? HtmlToText(text) : text };
            }
        }

        public static string HtmlToText(string html)
        {
            var text = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<!--.*?-->", " ", RegexOptions.Singleline);
            text = Regex.Replace(text, @"<(br|/p|/div|/h[1-6]|/li|/tr|/title)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]+>", " ");
            text = WebUtility.HtmlDecode(text);
            var lines = text.Split('\n').Select(l => Regex.Replace(l, @"[ \t\r\u00a0]+", " ").Trim());
            return Regex.Replace(string.Join("\n", lines), @"\n{3,}", "\n\n").Trim();
        }

        /// <summary>
        /// The project's text editing options on one page: lines cut from its top and bottom, then
        /// text inside {} [] &lt;&gt; () and links removed, as the flags say.
        /// </summary>
        public static string Edit(string page, TextOptions options)
        {
            if (options == null)
            {
                return page;
            }
            var lines = page.Split('\n').ToList();
            var top = Math.Min(Math.Max(options.TopLinesToRemoveFromPage, 0), lines.Count);
            lines.RemoveRange(0, top);
            var bottom = Math.Min(Math.Max(options.BottomLinesToRemoveFromPage, 0), lines.Count);
            lines.RemoveRange(lines.Count - bottom, bottom);
            var text = string.Join("\n", lines);
            var flags = options.RemoveTextOptions;
            if ((flags & 1) != 0) text = Regex.Replace(text, @"\{[^{}]*\}", "");
            if ((flags & 2) != 0) text = Regex.Replace(text, @"\[[^\[\]]*\]", "");
            if ((flags & 4) != 0) text = Regex.Replace(text, @"<[^<>]*>", "");
            if ((flags & 8) != 0) text = Regex.Replace(text, @"\([^()]*\)", "");
            if ((flags & 16) != 0) text = Regex.Replace(text, @"(https?://|www\.)\S+", "", RegexOptions.IgnoreCase);
            return text;
        }

        /// <summary>
        /// Cuts a text into pages of at most max characters, at a paragraph end where it can, else
        /// at a sentence end, else at a space.
        /// </summary>
        public static List<string> Split(string text, int max)
        {
            var pages = new List<string>();
            text = text.Trim();
            while (text.Length > max)
            {
                var cut = text.LastIndexOf("\n\n", max, StringComparison.Ordinal);
                if (cut < max / 3) cut = Math.Max(text.LastIndexOf(". ", max, StringComparison.Ordinal) + 1, 0);
                if (cut < max / 3) cut = text.LastIndexOf(' ', max);
                if (cut < 1) cut = max;
                pages.Add(text.Substring(0, cut).Trim());
                text = text.Substring(cut).Trim();
            }
            if (text.Length > 0)
            {
                pages.Add(text);
            }
            return pages;
        }
    }

    public static class Translation
    {
        /// <summary>
        /// Translates text with apertium from one language to another, both as Apertium names
        /// them (eng, spa); a pair whose package is not installed makes apertium fail.
        /// </summary>
        public static string Translate(string text, string from, string to)
        {
            if (string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to))
            {
                throw new NotSupportedException("No translation from " + from + " to " + to);
            }
            var input = Path.GetTempFileName();
            var output = Path.GetTempFileName();
            try
            {
                File.WriteAllText(input, text);
                // -u: unknown words are left as they are, without apertium's * marks.
                Tools.Run("apertium", "-u", from + "-" + to, input, output);
                return File.ReadAllText(output);
            }
            finally
            {
                File.Delete(input);
                File.Delete(output);
            }
        }
    }

    public static class Speech
    {
        /// <summary>
        /// Speaks text with espeak-ng into a WAV, encodes it with lame into mp3Path and returns the
        /// audio's length in seconds.
        /// </summary>
        public static double ToMp3(string text, string voice, int wordsPerMinute, int bitrate, string mp3Path)
        {
            var txt = Path.GetTempFileName();
            var wav = txt + ".wav";
            try
            {
                File.WriteAllText(txt, text);
                Tools.Run("espeak-ng", "-v", voice, "-s", wordsPerMinute.ToString(), "-w", wav, "-f", txt);
                var seconds = WavSeconds(wav);
                Tools.Run("lame", "--quiet", "-b", bitrate.ToString(), "-m", "m", wav, mp3Path);
                return seconds;
            }
            finally
            {
                File.Delete(txt);
                File.Delete(wav);
            }
        }

        /// <summary>Length of a PCM WAV from its fmt and data chunks.</summary>
        public static double WavSeconds(string wav)
        {
            using (var reader = new BinaryReader(File.OpenRead(wav)))
            {
                reader.ReadBytes(12);
                int byteRate = 0;
                long data = 0;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    var id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    var size = reader.ReadUInt32();
                    if (id == "fmt ")
                    {
                        var fmt = reader.ReadBytes((int)size);
                        byteRate = BitConverter.ToInt32(fmt, 8);
                        continue;
                    }
                    if (id == "data")
                    {
                        // espeak-ng writing to a file may leave the size at 0 or the maximum.
                        data = size == 0 || size == uint.MaxValue || size > reader.BaseStream.Length ? reader.BaseStream.Length - reader.BaseStream.Position : size;
                        break;
                    }
                    reader.BaseStream.Seek(size, SeekOrigin.Current);
                }
                return byteRate > 0 ? Math.Round((double)data / byteRate, 2) : 0;
            }
        }
    }

    public static class Tools
    {
        /// <summary>Runs a Debian tool and throws with its error output when it fails.</summary>
        public static void Run(string exe, params string[] args)
        {
            var info = new ProcessStartInfo(exe) { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false };
            foreach (var arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            using (var process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                if (!process.WaitForExit(300000))
                {
                    process.Kill(true);
                    throw new TimeoutException(exe + " did not finish");
                }
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(exe + " failed (" + process.ExitCode + "): " + error.Result);
                }
            }
        }
    }
}
