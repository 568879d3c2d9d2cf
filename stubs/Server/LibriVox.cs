// Part of the server stand-in (stubs/Server): the LibriVox feed (api/feed/audiobooks,
// api/feed/authors) and the archive.org pages, covers and 64kb MP3s the app reads, over the small
// catalogue in Data/catalogue.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Server
{
    public class LibriVox
    {
        public const string ARCHIVE = "http://www.archive.org";

        private readonly JsonObject _catalogue;
        private readonly string _cache;
        private readonly object _locker = new object();

        public LibriVox(string catalogueFile, string cacheDir)
        {
            _catalogue = JsonNode.Parse(File.ReadAllText(catalogueFile)).AsObject();
            _cache = Directory.CreateDirectory(cacheDir).FullName;
        }

        private IEnumerable<JsonObject> Books => _catalogue["books"].AsArray().Select(b => b.AsObject());

        private JsonObject Author(int id) => _catalogue["authors"].AsArray().Select(a => a.AsObject()).FirstOrDefault(a => (int)a["id"] == id);

        private JsonObject Genre(int id) => _catalogue["genres"].AsArray().Select(a => a.AsObject()).FirstOrDefault(a => (int)a["id"] == id);

        private static string Identifier(JsonObject book) => (string)book["identifier"];

        private static string Mp3Name(JsonObject book, int number) => Identifier(book) + "_" + number.ToString("00") + "_64kb.mp3";

        /// <summary>Seconds a section's speech takes at espeak-ng's 175 words a minute.</summary>
        private static int PlayTime(JsonObject book, JsonNode section)
        {
            // Unlike the real feed, where a section's playtime is the length of its recording,
            // this counts the words the synthesised speech says and reads them at 175 a minute:
            // 350 words give 350 * 60 / 175 = 120 seconds, and any fraction is rounded up.
            var words = (SectionSpeech(book, section)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
            return (int)Math.Ceiling(words * 60 / 175.0);
        }

        private static string SectionSpeech(JsonObject book, JsonNode section)
        {
            return (string)book["title"] + ". " + (string)section["title"] + ". " + (string)section["text"];
        }

        public void Map(IEndpointRouteBuilder app)
        {
            app.MapGet("/librivox/api/feed/audiobooks", (HttpRequest r) => Audiobooks(r));
            app.MapGet("/librivox/api/feed/authors", (HttpRequest r) => Authors(r));
            app.MapGet("/archive/details/{identifier}", (string identifier) => Details(identifier));
            app.MapGet("/archive/download/{identifier}/{file}", (string identifier, string file) => Download(identifier, file));
        }

        #region Feed

        /// <summary>A field value: "^x" matches from the start, "x" anywhere; case does not matter.</summary>
        private static bool Matches(string value, string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return true;
            }
            value = value ?? "";
            return query.StartsWith("^")
                ? value.StartsWith(query.Substring(1), StringComparison.OrdinalIgnoreCase)
                : value.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private IResult Audiobooks(HttpRequest request)
        {
            var q = request.Query;
            var books = Books;
            if (int.TryParse(q["id"], out var id))
            {
                books = books.Where(b => (int)b["id"] == id);
            }
            if (long.TryParse(q["since"], out var since))
            {
                // The catalogue dates its books in days before today, so "latest" stays the same set.
                books = books.Where(b => DateTimeOffset.UtcNow.AddDays(-(int)b["added_days_ago"]).ToUnixTimeSeconds() >= since);
            }
            var title = q["title"].ToString();
            var author = q["author"].ToString();
            var genre = q["genre"].ToString();
            books = books.Where(b => Matches((string)b["title"], title)
                && (author.Length == 0 || b["authors"].AsArray().Any(a => Matches((string)Author((int)a)?["last_name"], author)))
                && (genre.Length == 0 || b["genres"].AsArray().Any(g => Matches((string)Genre((int)g)?["name"], genre))));
            var offset = int.TryParse(q["offset"], out var o) ? Math.Max(o, 0) : 0;
            var limit = int.TryParse(q["limit"], out var l) ? Math.Max(l, 0) : 50;
            var extended = q["extended"] == "1";
            var fields = q["fields"].ToString().Trim('{', '}').Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

            var list = books.Skip(offset).Take(limit).Select(b => BookEntry(b, extended, fields)).ToList();
            if (list.Count == 0 && id > 0)
            {
                return Results.NotFound();
            }
            return Output(request, "books", "book", list);
        }

        private JsonObject BookEntry(JsonObject book, bool extended, List<string> fields)
        {
            var sections = book["sections"].AsArray();
            var ident = Identifier(book);
            var seconds = sections.Sum(s => PlayTime(book, s));
            // A book still being recorded (no sections yet) has no zip file or archive page.
            var isReleased = sections.Count > 0;
            // The id comes first: the app's deserializer cuts a single book at its "{"id"".
            var entry = new JsonObject
            {
                ["id"] = ((int)book["id"]).ToString(),
                ["title"] = (string)book["title"],
                ["description"] = (string)book["description"],
                ["url_text_source"] = (string)book["url_text_source"],
                ["language"] = (string)book["language"],
                ["copyright_year"] = (string)book["copyright_year"],
                ["num_sections"] = sections.Count.ToString(),
                ["url_zip_file"] = isReleased ? ARCHIVE + "/download/" + ident + "/" + ident + "_librivox.zip" : "",
                ["url_iarchive"] = isReleased ? ARCHIVE + "/details/" + ident : "",
                ["totaltime"] = TimeSpan.FromSeconds(seconds).ToString(@"hh\:mm\:ss"),
                ["totaltimesecs"] = seconds,
                ["authors"] = new JsonArray(book["authors"].AsArray().Select(a => Author((int)a)?.DeepClone()).Where(a => a != null).ToArray()),
                ["genres"] = new JsonArray(book["genres"].AsArray().Select(g => Genre((int)g)?.DeepClone()).Where(g => g != null).ToArray())
            };
            if (extended || fields.Contains("sections"))
            {
                entry["sections"] = new JsonArray(sections.Select((s, i) => (JsonNode)new JsonObject
                {
                    ["id"] = ((int)book["id"] * 100 + i + 1).ToString(),
                    ["section_number"] = (i + 1).ToString(),
                    ["title"] = (string)s["title"],
                    ["listen_url"] = (bool?)book["archive_links_only"] == true ? "" : ARCHIVE + "/download/" + ident + "/" + Mp3Name(book, i + 1),
                    ["language"] = (string)book["language"],
                    ["playtime"] = PlayTime(book, s).ToString()
                }).ToArray());
            }
            if (fields.Count > 0)
            {
                foreach (var name in entry.Select(p => p.Key).Where(k => !fields.Contains(k)).ToList())
                {
                    entry.Remove(name);
                }
            }
            return entry;
        }

        private IResult Authors(HttpRequest request)
        {
            var q = request.Query;
            var authors = _catalogue["authors"].AsArray().Select(a => a.AsObject())
                .Where(a => !int.TryParse(q["id"], out var id) || (int)a["id"] == id)
                .Where(a => Matches((string)a["last_name"], q["last_name"].ToString()))
                .Select(a => (JsonObject)a.DeepClone()).ToList();
            return Output(request, "authors", "author", authors);
        }

        /// <summary>JSON with format=json (compact, as the app's deserializer cuts it as text); XML otherwise, the feed's default.</summary>
        private static IResult Output(HttpRequest request, string listName, string itemName, List<JsonObject> items)
        {
            if (string.Equals(request.Query["format"], "json", StringComparison.OrdinalIgnoreCase))
            {
                var json = new JsonObject { [listName] = new JsonArray(items.Cast<JsonNode>().ToArray()) };
                return Results.Text(json.ToJsonString(), "application/json", Encoding.UTF8);
            }
            var xml = new XElement("xml", new XElement(listName, items.Select(i => ToXml(itemName, i))));
            return Results.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + xml.ToString(SaveOptions.DisableFormatting), "application/xml", Encoding.UTF8);
        }

        private static XElement ToXml(string name, JsonNode node)
        {
            switch (node)
            {
                case JsonObject obj:
                    return new XElement(name, obj.Select(p => ToXml(p.Key, p.Value)));
                case JsonArray array:
                    // authors -> author, genres -> genre, sections -> section
                    return new XElement(name, array.Select(i => ToXml(name.TrimEnd('s'), i)));
                default:
                    return new XElement(name, node?.ToString() ?? "");
            }
        }

        #endregion

        #region archive.org

        private JsonObject BookOf(string identifier) => Books.FirstOrDefault(b => Identifier(b) == identifier);

        private IResult Details(string identifier)
        {
            var book = BookOf(identifier);
            if (book == null)
            {
                return Results.NotFound();
            }
            // The real archive.org details page is a full page listing every format of every file;
            // this one holds only a title, a description and the links the app reads.
            var html = new StringBuilder();
            html.AppendLine("<html><head><title>" + WebUtility.HtmlEncode((string)book["title"]) + " : LibriVox : Internet Archive</title></head><body>");
            html.AppendLine("<h1>" + WebUtility.HtmlEncode((string)book["title"]) + "</h1>");
            html.AppendLine("<p>" + WebUtility.HtmlEncode((string)book["description"]) + "</p>");
            // One link a line: the app takes the first two .jpg links as cover and thumbnail, and
            // the 64kb MP3 links, in order, as the sections' audio.
            html.AppendLine("<img src=\"/download/" + identifier + "/" + identifier + "_thumb.jpg\" alt=\"thumbnail\"/>");
            html.AppendLine("<a href=\"/download/" + identifier + "/" + identifier + ".jpg\">Cover</a>");
            var sections = book["sections"].AsArray();
            for (int i = 0; i < sections.Count; i++)
            {
                html.AppendLine("<a href=\"/download/" + identifier + "/" + Mp3Name(book, i + 1) + "\">" + WebUtility.HtmlEncode((string)sections[i]["title"]) + " (64kb MP3)</a><br/>");
            }
            html.AppendLine("<a href=\"/download/" + identifier + "/" + identifier + "_librivox.zip\">All sections (ZIP)</a>");
            html.AppendLine("</body></html>");
            return Results.Content(html.ToString(), "text/html", Encoding.UTF8);
        }

        private IResult Download(string identifier, string file)
        {
            var book = BookOf(identifier);
            if (book == null)
            {
                return Results.NotFound();
            }
            var sections = book["sections"].AsArray();
            if (file == identifier + ".jpg" || file == identifier + "_thumb.jpg")
            {
                var isThumb = file.EndsWith("_thumb.jpg");
                // Real covers are the book's artwork; this is a generated plain colour with a
                // band, 240 by 320 for the cover and 90 by 120 for the thumbnail.
                var path = Cached(file, p => Cover((string)book["color"], isThumb ? 90 : 240, isThumb ? 120 : 320, p));
                return path == null ? Results.NotFound() : Results.File(path, "image/jpeg");
            }
            for (int i = 0; i < sections.Count; i++)
            {
                if (file == Mp3Name(book, i + 1))
                {
                    var text = SectionSpeech(book, sections[i]);
                    // The real archive.org MP3s are human readings; here each section is
                    // synthesised speech of the book title, the section title and the section
                    // text, so playtime and audio come from the same words.
                    var path = Cached(file, p => Speech.ToMp3(text, "en-us", 175, 64, p));
                    return path == null ? Results.NotFound() : Results.File(path, "audio/mpeg");
                }
            }
            if (file == identifier + "_librivox.zip")
            {
                var path = Cached(file, p =>
                {
                    using (var zip = ZipFile.Open(p, ZipArchiveMode.Create))
                    {
                        for (int i = 0; i < sections.Count; i++)
                        {
                            var mp3 = Path.Combine(_cache, Mp3Name(book, i + 1));
                            if (!File.Exists(mp3))
                            {
                                Speech.ToMp3(SectionSpeech(book, sections[i]), "en-us", 175, 64, mp3);
                            }
                            zip.CreateEntryFromFile(mp3, Mp3Name(book, i + 1));
                        }
                    }
                });
                return path == null ? Results.NotFound() : Results.File(path, "application/zip");
            }
            return Results.NotFound();
        }

        /// <summary>A generated file, made on first request and kept in the cache folder; null when it cannot be made.</summary>
        private string Cached(string name, Action<string> make)
        {
            var path = Path.Combine(_cache, name);
            lock (_locker)
            {
                if (!File.Exists(path))
                {
                    var temp = path + ".part";
                    try
                    {
                        make(temp);
                        File.Move(temp, path, true);
                    }
                    catch (Exception)
                    {
                        File.Delete(temp);
                        return null;
                    }
                }
            }
            return path;
        }

        /// <summary>A plain cover: the book's colour with a light band, drawn as PPM and made a JPEG by Debian's cjpeg.</summary>
        private static void Cover(string color, int width, int height, string jpegPath)
        {
            var rgb = new[] { System.Convert.ToByte(color.Substring(1, 2), 16), System.Convert.ToByte(color.Substring(3, 2), 16), System.Convert.ToByte(color.Substring(5, 2), 16) };
            var ppm = jpegPath + ".ppm";
            try
            {
                using (var stream = File.Create(ppm))
                {
                    var header = Encoding.ASCII.GetBytes("P6\n" + width + " " + height + "\n255\n");
                    stream.Write(header, 0, header.Length);
                    for (int y = 0; y < height; y++)
                    {
                        var isBand = y > height * 2 / 5 && y < height * 3 / 5;
                        for (int x = 0; x < width; x++)
                        {
                            foreach (var c in rgb)
                            {
                                stream.WriteByte(isBand ? (byte)(255 - (255 - c) / 4) : c);
                            }
                        }
                    }
                }
                Tools.Run("cjpeg", "-quality", "85", "-outfile", jpegPath, ppm);
            }
            finally
            {
                File.Delete(ppm);
            }
        }

        #endregion
    }
}
