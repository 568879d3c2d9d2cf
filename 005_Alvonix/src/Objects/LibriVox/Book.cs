/*
 * Models one audiobook from the LibriVox JSON feed and stores it in the local SQLite database
 * through Instances.Database, with its genres, sections, bookmarks and authors. Load reads a saved
 * book and its child rows, or builds a new book from the web via CompleteAllDetails. That method
 * fills only the fields that are still empty and replaces the genres and sections. Missing section
 * audio links and cover image links are scraped from the archive.org details page, which is kept
 * in _archivePage once downloaded. IsFromDB decides whether later changes are also written to the
 * database or the temp folder, such as section links, the last listening position and downloaded
 * covers.
 */
using Eltadex.Infrastructure;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Net;
using Objects.Mobile;
using Eltadex.Xamarin.Base.SQLite;
using SQLite;

namespace Objects.LibriVox
{
    public class Book
    {
        #region Properties

        [JsonProperty("id"), PrimaryKey]
        public int Id { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("url_text_source")]
        public string TextUrl { get; set; }
        [JsonProperty("copyright_year")]
        public int CopyrightYear { get; set; }
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("totaltimesecs")]
        public double TotalTimeSecs { get; set; }
        [JsonProperty("url_iarchive")]
        public string ArchiveUrl
        {
            get
            {
                if (string.IsNullOrEmpty(_archiveUrl) && !string.IsNullOrEmpty(ZipUrl))                
                    return "http://www.archive.org/details/" + Regex.Match(ZipUrl, "download/{1,}(?<path>.*?)/", RegexOptions.IgnoreCase).Groups["path"].Value;

                return _archiveUrl;
            }
            set { _archiveUrl = value; }
        }
        [JsonProperty("url_zip_file")]
        public string ZipUrl { get; set; }
        /// <summary>
        /// Collections marked Ignore are not columns of the Book table; Save writes them to their
        /// own tables and Load reads them back by BookId or AuthorId.
        /// </summary>
        [JsonProperty("authors"), Ignore]
        public List<Author> Authors { get; set; }
        [JsonProperty("sections"), Ignore]
        public List<Section> Sections { get; set; }
        [JsonIgnore, Ignore]
        public List<Bookmark> Bookmarks { get; set; }
        [JsonProperty("genres"), Ignore]
        public List<Genre> Genres { get; set; }        
        /// <summary>
        /// CoverUrl, CoverThumbUrl, IsFromDB and AuthorId are not in the feed but are stored as
        /// columns, so a loaded book keeps its cover links and saved state.
        /// </summary>
        [JsonIgnore]
        public string CoverUrl { get; set; }
        [JsonIgnore]
        public string CoverThumbUrl { get; set; }
        [JsonIgnore]
        public bool IsFromDB { get; set; }
        /// <summary>
        /// Holds only the first author's id, or -1 when there is none; Load fetches authors by this
        /// id, so at most one author comes back from the database.
        /// </summary>
        [JsonIgnore]
        public int AuthorId { get; set; }

        #endregion

        #region Methods
        
        /// <summary>
        /// Cover links are resolved before the row is written so that they are stored with it.
        /// Inside the database callback the book is marked as saved, then the book row, the child
        /// rows and the authors are written; authors use InsertOrReplace, so an author shared by
        /// several books keeps one row. Covers are then downloaded on a background task, and
        /// because IsFromDB is already true, GetCover writes them to the temp folder. The thumbnail
        /// is fetched separately only when its link differs from the full cover.
        /// </summary>
        public void Save()
        {            
            SetCover();

            Instances.Database.Run(t =>
            {
                IsFromDB = true;
                AuthorId = Authors != null && Authors.Any() ? Authors[0].Id : -1;

                // Save parent first
                t.InsertOrReplace(this);

                // Save children
                if (Genres != null) t.InsertAll(Genres);
                if (Bookmarks != null) t.InsertAll(Bookmarks);
                if (Sections != null) t.InsertAll(Sections);                

                if (Authors != null)
                    for (int i = 0; i < Authors.Count; i++)
                        t.InsertOrReplace(Authors[i]);                
            });

            // Cache cover in other thread
            Task.Factory.StartNew(() =>
            {
                GetCover(false);
                if (CoverThumbUrl != CoverUrl)
                    GetCover(true);
            });
        }
        /// <summary>
        /// Removes the book row and the Section, Bookmark and Genre rows with this BookId; author
        /// rows are kept. IsFromDB is cleared first even if deletion then fails, and any exception
        /// from the database or a file deletion is swallowed.
        /// </summary>
        public void Delete()
        {
            IsFromDB = false;
            try
            {
                Instances.Database.Run(t =>
                {
                    t.Delete<Book>(Id);
                    t.Execute("delete from Section where BookId=?", Id);
                    t.Execute("delete from Bookmark where BookId=?", Id);
                    t.Execute("delete from Genre where BookId=?", Id);
                });

                // Section files are removed after the database rows, so a missing list or a file
                // that cannot be deleted leaves no rows behind.
                if (Sections != null)
                    foreach (var section in Sections)
                        File.Delete(section.GetFilePath());
            }
            catch{}
        }
        /// <summary>
        /// Progress comes from the section holding the last position, not the seconds within it:
        /// section Number 3 of 10 sections gives 30, using integer division. Returns 0 when there
        /// is no last position or when its section is not in Sections.
        /// </summary>
        public int GetPercentRead()
        {
            var latest = GetLastPosition();
            if (latest == null)
                return 0;

            var section = Sections.SingleOrDefault(t => t.Id == latest.SectionId);
            if(section == null)
                return 0;

            return (section.Number * 100) / Sections.Count;
        }
        /// <summary>
        /// Moves the last-position bookmark, or creates one and adds it to Bookmarks when none
        /// exists yet. It is written to the database only for a saved book, so an unsaved book
        /// keeps it in memory only.
        /// </summary>
        public Bookmark SetLastPosition(int sectionId, int seconds)
        {
            var lastPostion = GetLastPosition() ?? new Bookmark();
            lastPostion.Seconds = seconds;
            lastPostion.SectionId = sectionId;
            lastPostion.BookId = Id;

            if (!lastPostion.IsLastPosition)
            {
                lastPostion.IsLastPosition = true;
                Bookmarks.Add(lastPostion);
            }

            if (IsFromDB)
                Instances.Database.Run(t => t.InsertOrReplace(lastPostion));

            return lastPostion;
        }
        /// <summary>
        /// Creates an empty Bookmarks list on first use, so callers such as SetLastPosition can add
        /// to it afterwards.
        /// </summary>
        public Bookmark GetLastPosition()
        {
            if (Bookmarks == null)
                Bookmarks = new List<Bookmark>();
            
            return Bookmarks.SingleOrDefault(t => t.IsLastPosition);
        }
        /// <summary>
        /// Returns the full cover or thumbnail bytes, looking first in the temp folder under the
        /// link's file name and then downloading the image. With onlyGetFromCache set, neither the
        /// archive page nor the image is fetched, and a cache miss returns null. Download errors
        /// are swallowed and give null; the file is cached only for a saved book with non-empty
        /// data.
        /// </summary>
        public byte[] GetCover(bool isThumb, bool onlyGetFromCache = false)
        {
            var url = isThumb ? CoverThumbUrl : CoverUrl;
            if (string.IsNullOrEmpty(url))
            {
                if (onlyGetFromCache)
                    return null;
                SetCover();

                url = isThumb ? CoverThumbUrl : CoverUrl;
                if (string.IsNullOrEmpty(url))
                    return null;
            }

            var coverPath = Path.Combine(Instances.FileSystem.Temp.FullName, Path.GetFileName(url));

            var cover = new FileInfo(coverPath);
            // A zero-length cached file counts as missing and leads to a new download.
            if (cover.Exists && cover.Length > 0)
                return File.ReadAllBytes(coverPath);

            // Don't get from server if this is not required
            if (onlyGetFromCache)
                return null;

            byte[] coverData = null;
            try
            {
                using (var client = new WebClient())                
                    coverData = client.DownloadData(url);

                // Save cover to file if the book is stored in the database
                if (IsFromDB && coverData.Length > 0)
                    File.WriteAllBytes(coverPath, coverData);
            }
            catch { }

            return coverData;            
        }

        #region Private Methods

        /// <summary>
        /// Does nothing once CoverUrl is set or when the archive page cannot be downloaded. A
        /// single "/download...jpg" path found on the page serves as both cover and thumbnail. With
        /// two or more paths only the first two are used: if the first contains "thumb" it becomes
        /// the thumbnail and the second the cover, otherwise the roles are reversed.
        /// </summary>
        private void SetCover()
        {
            // No need to proceed if url is not null
            if (!string.IsNullOrEmpty(CoverUrl))
                return;

            // Set _archivePage cache
            if (!SetArchivePage())
                return;

            // Get urls of cover images
            var matcheImages = Regex.Matches(_archivePage, "/download.*?\\.jpg", RegexOptions.IgnoreCase);

            if (matcheImages.Count == 0)
                return;

            if (matcheImages.Count == 1)
            {
                CoverUrl = CoverThumbUrl = "http://www.archive.org" + matcheImages[0].Value;
                return;
            }
            else
            {
                if (matcheImages[0].Value.ToLower().Contains("thumb"))
                {
                    CoverThumbUrl = "http://www.archive.org" + matcheImages[0].Value;
                    CoverUrl = "http://www.archive.org" + matcheImages[1].Value;
                }
                else
                {
                    CoverThumbUrl = "http://www.archive.org" + matcheImages[1].Value;
                    CoverUrl = "http://www.archive.org" + matcheImages[0].Value;
                }
            }
        }        
        public Book()
        {
        }
        /// <summary>
        /// For a stored book the child lists are read with it: bookmarks ordered by SectionId, and
        /// sections by Number, the order in which CompleteSectionsFromArchive assigns links by
        /// index. Otherwise the private constructor fills a new, unsaved book from the web, whose
        /// fields stay empty if that request returns nothing.
        /// </summary>
        public static Book Load(int id, bool isGetCover = true)
        {
            var book = Instances.Database.Run(t => t.Table<Book>().FirstOrDefault(b => b.Id == id));

            if (book != null)
            {
                book.IsFromDB = true;
                book.Genres = Instances.Database.Run(t => 
                    t.Table<Genre>().Where(g => g.BookId == book.Id).ToList());
                book.Bookmarks = Instances.Database.Run(t =>
                    t.Table<Bookmark>().Where(g => g.BookId == book.Id).OrderBy(tt => tt.SectionId).ToList());
                book.Sections = Instances.Database.Run(t =>
                    t.Table<Section>().Where(g => g.BookId == book.Id).OrderBy(tt => tt.Number).ToList());
                book.Authors = Instances.Database.Run(t =>
                    t.Table<Author>().Where(g => g.Id == book.AuthorId).ToList());
            }
            else
                book = new Book(id);

            return book;
        }
        /// <summary>
        /// Fetches details without a cover; the result of CompleteAllDetails is not used here.
        /// </summary>
        private Book(int id)
        {
            Id = id;
            // Init book properties
            CompleteAllDetails(false);
        }
        /// <summary>
        /// Only the first author is named, in "Last, First" form; an empty string comes back when
        /// there are no authors.
        /// </summary>
        public string GetAuthorName()
        {
            if (Authors == null || !Authors.Any())
                return "";

            return Authors[0].GetName();
        }
        /// <summary>
        /// Only the first genre's name is used; an empty string comes back when there are no
        /// genres.
        /// </summary>
        public string GetGenreName()
        {
            if (Genres == null || !Genres.Any())
                return "";

            return Genres[0].Name;
        }
        /// <summary>
        /// Requests the book by Id from the LibriVox feed and returns false when nothing is parsed.
        /// Scalar fields are copied only where they are still empty or zero, while Genres and
        /// Sections always take the web lists. A first section without a link triggers scraping of
        /// archive.org, after which each genre and section gets this BookId. The result is true
        /// only when a section list exists and every section has a link, and an empty list also
        /// gives true.
        /// </summary>
        public bool CompleteAllDetails(bool isGetCover = true)
        {
            SetNetwork();

            var bookFromWeb = _network.RestGet<Book>("audiobooks?format=json&extended=1&id=" + Id).Data;
            if (bookFromWeb == null)
                return false;

            if (Authors == null || !Authors.Any())
                Authors = bookFromWeb.Authors;
            if (string.IsNullOrEmpty(ZipUrl))
                ZipUrl = bookFromWeb.ZipUrl;
            // _archiveUrl is checked rather than ArchiveUrl, whose getter may return a derived
            // link; the web value may itself be derived from the web book's ZipUrl.
            if (string.IsNullOrEmpty(_archiveUrl))
                ArchiveUrl = bookFromWeb.ArchiveUrl;
            if (string.IsNullOrEmpty(Title))
                Title = bookFromWeb.Title;
            if (string.IsNullOrEmpty(Description))
                Description = bookFromWeb.Description;
            if (string.IsNullOrEmpty(Language))
                Language = bookFromWeb.Language;
            if (CopyrightYear == 0)
                CopyrightYear = bookFromWeb.CopyrightYear;
            if (TotalTimeSecs == 0)
                TotalTimeSecs = bookFromWeb.TotalTimeSecs;
            if (string.IsNullOrEmpty(TextUrl))
                TextUrl = bookFromWeb.TextUrl;

            Genres = bookFromWeb.Genres;
            Sections = bookFromWeb.Sections;

            // Complete sections url links
            if (Sections != null && Sections.Any() && string.IsNullOrEmpty(Sections.First().Url))
                CompleteSectionsFromArchive();

            if (isGetCover)
                SetCover();

            // Assign child values
            if (Genres != null)
                foreach (var genre in Genres)
                    genre.BookId = Id;

            if (Sections != null)
                foreach (var section in Sections)
                    section.BookId = Id;

            return Sections != null && Sections.All(s => !string.IsNullOrEmpty(s.Url));
        }

        #region Iarchive

        /// <summary>
        /// Both fields are created lazily and reused for the life of the instance; the archive page
        /// is downloaded again only while earlier attempts have failed.
        /// </summary>
        private Network _network;
        private string _archivePage;

        /// <summary>
        /// Points the client at the LibriVox feed and plugs in DeSerializer, which trims the feed's
        /// wrapper so that RestGet&lt;Book&gt; receives a single book object.
        /// </summary>
        private void SetNetwork()
        {
            if (_network == null)
            {
                _network = new Network
                {
                    BaseUrl = "https://librivox.org/api/feed/",
                    RestSharpPostRequestFormat = WebOperations.RestPostRequestFormat.FormUrlEncoded,
                    JsonDeserializer = new DeSerializer()
                };
            }
        }        
        private string _archiveUrl;
        /// <summary>
        /// Collects the 64kb MP3 links under /download/ on the archive page, skipping matches where
        /// ".zip" appears later on the same line, and assigns them to Sections by index. If the
        /// link count differs from the section count, nothing changes: 12 links for 11 sections
        /// leave every Url as it was. Each assigned section is saved immediately for a stored book.
        /// </summary>
        public void CompleteSectionsFromArchive()
        {
            if (!SetArchivePage())
                return;

            var matches = Regex.Matches(_archivePage, "href=\"(?<link>/download/(?!.*\\.zip).*?64kb\\.mp3)", RegexOptions.IgnoreCase);
            if (matches.Count != Sections.Count)
                return;

            for (int i = 0; i < matches.Count; i++)
            {
                Sections[i].Url = "http://www.archive.org" + matches[i].Groups["link"].Value;

                if (IsFromDB)
                    Instances.Database.Run(c => c.InsertOrReplace(Sections[i]));
            }
        }
        /// <summary>
        /// Returns true at once when the page is already cached. Otherwise it downloads ArchiveUrl,
        /// and on any error leaves the cache empty so that a later call tries again.
        /// </summary>
        private bool SetArchivePage()
        {
            // Exit if archivePage is initialized
            if (!string.IsNullOrEmpty(_archivePage))
                return true;

            try
            {
                using (var client = new WebClient())                
                    _archivePage = client.DownloadString(ArchiveUrl);                
                return true;
            }
            catch { return false; }
        }

        #endregion

        #endregion
        
        #endregion
    }
}
