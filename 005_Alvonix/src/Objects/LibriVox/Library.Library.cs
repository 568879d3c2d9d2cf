/*
 * Queries the LibriVox feed API page by page and keeps authors and saved books in the local SQLite
 * database. Changing Mode or Data resets Page to 0. GetNextPage increments Page before building
 * the query, so the first call after a reset requests offset 0. GetAllAuthors returns the cached
 * author table when it is large enough and refreshes it in the background; otherwise it fetches
 * the authors and caches them. LoadSavedBooks rebuilds stored books with their genres, bookmarks,
 * sections and authors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Infrastructure;
using Eltadex.Xamarin;
using RestSharp;
using SQLite;
using Alvonix.Objects.Converter;

namespace Objects.LibriVox
{
    public class Library
    {
        public const string API_URL = "https://librivox.org/api/feed/";
        public const string ARCHIVE_URL = "http://www.archive.org";
        /// <summary>
        /// The cache is used only when it holds strictly more authors than this.
        /// </summary>
        private const int MIN_AUTHORS_IN_CACHE = 100;

        private SearchMode _mode;
        private Network _network;

        public int Page { get; private set; }

        /// <summary>
        /// Fixed page size, used both as the query limit and to compute the offset.
        /// </summary>
        public int PerPage { get { return 20; } }

        public enum SearchMode
        {
            Lateset,
            Author,
            Genre,
            Title,
            MyLibrary
        }

        public SearchMode Mode {
            get { return _mode; }
            // Setting the same mode again leaves Page unchanged, so paging continues.
            set { if (value != _mode) { Page = 0; _mode = value; }}
        }

        private string _data = "";
        public string Data {
            get  { return _data; }
            set { if (value != _data) {Page = 0; _data = value; }}
        }

        public Library()
        {
            // Relative request paths such as "authors?format=json" are resolved against API_URL.
            _network = new Network 
            {
                BaseUrl = API_URL,
                RestSharpPostRequestFormat = WebOperations.RestPostRequestFormat.ProtoBufStream,
                JsonDeserializer = new DeSerializer()
            };
        }

        public Library(SearchMode mode, string data) : this()
        {
            Mode = mode;
            Data = data;
        }

        public List<Author> GetAllAuthors(bool isUseDatabaseCache = true)
        {
            if (isUseDatabaseCache) {
                List<Author> authors = Instances.Database.Run(t => t.Table<Author>().ToList());
                // Example: with 101 cached authors the cached list is returned at once and a
                // background fetch refreshes the table, and its result is discarded; with 100 or
                // fewer the caller waits for the network.
                if (authors != null && authors.Count > MIN_AUTHORS_IN_CACHE) {
                    Task.Factory.StartNew(() =>
                    {
                        return GetAuthors();
                    });
                    return authors;
                }
                return GetAuthors();
            } else {
                // Fetches without writing the result to the database.
                return GetAuthors(false);
            }
        }

        private List<Author> GetAuthors(bool isCache = true)
        {
            List<Author> newAuthors = _network.RestGet<List<Author>>("authors?format=json").Data;
            // A missing response leaves the cache untouched and returns null.
            if (newAuthors != null) {
                if (isCache) {
                    Instances.Database.Run(t =>
                    {
                        for (int i = 0; i < newAuthors.Count; i++) {
                            // InsertOrReplace updates authors already stored under the same
                            // primary key instead of adding duplicates.
                            t.InsertOrReplace(newAuthors[i]);
                        }
                    });
                }
            }
            return newAuthors;
        }

        public static List<Book> LoadSavedBooks() {
            List<Book> books = Instances.Database.Run(t => t.Table<Book>().ToList());
            // Runs one query per related table for each book.
            foreach (var book in books) {
                book.IsFromDB = true;
                book.Genres = Instances.Database.Run(t => t.Table<Genre>()
                    .Where(g => g.BookId == book.Id)
                    .ToList());
                book.Bookmarks = Instances.Database.Run(t => t.Table<Bookmark>()
                    .Where(g => g.BookId == book.Id)
                    .OrderBy(tt => tt.SectionId)
                    .ToList());
                book.Sections = Instances.Database.Run(t => t.Table<Section>()
                    .Where(g => g.BookId == book.Id)
                    .OrderBy(tt => tt.Number)
                    .ToList());
                // Authors are matched on the book's AuthorId, unlike the other tables, which use
                // BookId.
                book.Authors = Instances.Database.Run(t => t.Table<Author>()
                    .Where(g => g.Id == book.AuthorId)
                    .ToList());
            }
            return books;
        }

        public List<Book> GetNextPage()
        {
            // Page 1 gives offset 0, and page 3 gives offset 40.
            Page += 1;
            var books = _network.RestGet<List<Book>>("audiobooks" + GetQueryString(Data)).Data;
            if (books != null) {
                // Books without a zip URL are dropped, so a page can return fewer than PerPage
                // items even when more pages follow.
                books = books.Where(b => !string.IsNullOrEmpty(b.ZipUrl)).ToList();
            }
            return books;
        }

        public List<Book> GetNextPage(string data)
        {
            // The Data setter resets Page only when the value changes, so repeated calls with the
            // same text step through the pages.
            Data = data;
            return GetNextPage();
        }

        public List<Book> GetNextPage(SearchMode mode, string data = "")
        {
            Mode = mode;
            return GetNextPage(data);
        }

        private string GetQueryString(string data)
        {
            var additionalFields = "&format=json&limit=" + PerPage + "&offset=" + ((Page - 1) * PerPage) + "&fields={id,title,description,url_text_source,language,copyright_year,url_zip_file,url_iarchive,totaltimesecs,authors,genres}";
            switch (Mode) {
                case SearchMode.Lateset:
                    // Requests books since a timestamp one year back, from GetUnixTime's default.
                    return "?since=" + GetUnixTime() + additionalFields;
                case SearchMode.Author:
                    return "?author=" + Uri.EscapeDataString(data ?? "") + additionalFields;
                case SearchMode.Genre:
                    // Genre and title queries put a caret before the escaped value; author queries
                    // do not.
                    return "?genre=^" + Uri.EscapeDataString(data ?? "") + additionalFields;
                case SearchMode.Title:
                    return "?title=^" + Uri.EscapeDataString(data ?? "") + additionalFields;
                default:
                    // MyLibrary has no query here, so GetNextPage requests plain "audiobooks".
                    return "";
            }
        }

        private long GetUnixTime(int daysToAdd = -365)
        {
            // Seconds from the Unix epoch to now shifted by daysToAdd; the default -365 gives one
            // year ago.
            TimeSpan day = DateTime.UtcNow.AddDays(daysToAdd) - new DateTime(1970, 1, 1, 0, 0, 0);
            return (long)day.TotalSeconds;
        }
    }
}
