/*
 * Represents one project as a row in a local SQLite table, keeps its pages in memory and in their
 * own table, and syncs changes with a server through the Network helpers. Most operations run on a
 * background task started with Task.Factory.StartNew, and some block on other tasks with Wait or
 * Result. One static lock guards the in-memory Files list and most local writes. Save posts to the
 * server before writing locally, the two conversion methods reload pages from the database before
 * rewriting their statuses, and Delete removes local data only after the server confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eltadex.Xamarin;
using Newtonsoft.Json;
using SQLite;
using Alvonix.Droid;
using Alvonix.Objects;
using Alvonix.Objects.Converter;
using Alvonix.Objects.ProjectFile;
using static Eltadex.Xamarin.Instances;
using File = System.IO.File;
using Path = System.IO.Path;

namespace Objects.Mobile
{
    /// <summary>
    /// Stored as a SQLite row keyed by Id. Members marked Ignore are not columns and are loaded or
    /// written separately. Members marked JsonIgnore are left out of JSON sent to or read from the
    /// server.
    /// </summary>
    public class MobileProject
    {
        /// <summary>
        /// This is still a local column. JsonIgnore only keeps the locale set by
        /// ConvertNotAllowedToOfflineTTS out of the server payload.
        /// </summary>
        [JsonIgnore]
        public string LocaleString { get; set; }
        public string TTSEnginePackage { get; set; }

        /// <summary>
        /// Turns every NotAllowed page into a Ready page that uses offline TTS. Example: if all 3
        /// of 3 pages are NotAllowed, the project itself becomes offline TTS; if 2 of 3 are, only
        /// those two pages switch. With no pages at all, 0 equals 0, so the project is also marked
        /// offline TTS.
        /// </summary>
        public Task ConvertNotAllowedToOfflineTTS(string package, string locale)
        {
            return Task.Factory.StartNew(() =>
            {
                // The returned task is not awaited, so the local conversion below goes ahead
                // whatever the server replies.
                Network.RestGetAsync<bool>("project/ConvertToOfflineTTS", new {projectId = Id});

                if (Files == null || Files.Count == 0)
                {
                    // Wait blocks this background thread until the pages are loaded, so the filter
                    // below sees them.
                    GetAllFilesFromLocalDatabase().Wait();
                }
                var notAllowedPages = Files.Where(f => f.LocalStatus == MobileProjectFile.MobileStatus.NotAllowed).ToList();

                if (notAllowedPages.Count == Files.Count)
                {
                    // if all files are not allowed, automatically set this project to be OfflineTTS
                    IsOfflineTTS = true;
                }
                TTSEnginePackage = package;
                LocaleString = locale;
                // The project row is saved before the page loop, so the engine package and locale
                // are stored even if a page update fails.
                SaveLocal();

                // notAllowedPages is a separate list, so UpdateFile removing and re-adding entries
                // in Files does not disturb this loop.
                foreach (var file in notAllowedPages)
                {
                    file.LocalStatus = MobileProjectFile.MobileStatus.Ready;
                    file.IsOfflineTTS = true;
                    UpdateFile(file);
                }
            });
        }

        /// <summary>
        /// Posts the whole project with the new VoiceId and receives the server's view of each
        /// page. It then applies those statuses to the local pages and returns a result code
        /// together with the count of NotAllowed pages. Example: 2 NotAllowed gives
        /// (NotEnoughCredits, 2), none gives (Ok, 0), and a null reply gives (UnknownError, -1)
        /// with no local change.
        /// </summary>
        public Task<KeyValuePair<MobileProject.ConvertToAlvonixResults, int>> ConvertToAlvonixVoices(MobileVoice voice)
        {
            return Task.Factory.StartNew(() =>
            {

                this.VoiceId = voice.Id;

                // Result blocks until the post finishes; this runs on a background thread.
                List<MobileProjectFile> files = Network.Post<List<MobileProjectFile>>("project/ConvertToAlvonix", this).Result;
                if (files == null)
                {
                    return new KeyValuePair<ConvertToAlvonixResults, int>(MobileProject.ConvertToAlvonixResults.UnknownError, -1);
                }
                IsOfflineTTS = false;

                //last save before update
                SaveLocal();

                // Reloading makes Files match the stored rows. Returned pages with no matching
                // local Id are then ignored.
                GetAllFilesFromLocalDatabase().Wait();

                int numberOfNotAllowed = 0;

                foreach (var retFile in files)
                {
                    // SingleOrDefault throws if two local pages share an Id, which faults the
                    // returned task.
                    var myFile = Files.SingleOrDefault(t => t.Id == retFile.Id);
                    if (myFile != null)
                    {
                        // The local status is taken from the server status, and the page stops
                        // being offline TTS.
                        myFile.SetLocalStatus(retFile.ServerStatus).IsOfflineTTS = false;
                        if (myFile.LocalStatus == MobileProjectFile.MobileStatus.NotAllowed) numberOfNotAllowed++;
                    }
                }


                // Writes every page in Files, including any the server did not return.
                Database.Run(c => c.UpdateAll(Files));

                //last save - with all updated files
                Converter.Get().AddProject(this, false);

                return new KeyValuePair<MobileProject.ConvertToAlvonixResults, int>(numberOfNotAllowed > 0 ? ConvertToAlvonixResults.NotEnoughCredits : ConvertToAlvonixResults.Ok, numberOfNotAllowed);
            });
        }

        /// <summary>
        /// Values below 1 mean the project has not been created on the server yet (see
        /// UpdateOnServer).
        /// </summary>
        [PrimaryKey]
        public long Id { get; set; }
        public long OwnerId { get; set; }
        public string Name { get; set; }
        public string Author { get; set; }
        public short VoiceId { get; set; }
        /// <summary>
        /// Used as a signed offset from the middle entry in GetReadingSpeedString.
        /// </summary>
        public short ReadingSpeed { get; set; }
        public bool IsPublic { get; set; }
        public bool IsOfflineTTS { get; set; }
        public short TextLanguageVoiceId { get; set; }
        public short TextTranslatedToVoiceId { get; set; }
        public int IsRatedByUser { get; set; }

        /// <summary>
        /// Not a column here; SaveLocal writes these to a separate categories table.
        /// </summary>
        [Ignore]
        public List<MobileProjectCategory> Categories { get; set; }
        public double Rating { get; set; }
        /// <summary>
        /// Filled by GetAllFilesFromLocalDatabase and changed by the page methods, always under
        /// locker.
        /// </summary>
        [Ignore]
        public List<MobileProjectFile> Files { get; set; }
        /// <summary>
        /// Stored in its own table, linked by ProjectId in SaveLocal.
        /// </summary>
        [Ignore]
        public MobileProjectTextEditingOptions TextEditingOptions { get; set; }

        /// <summary>
        /// MinValue means "not yet stamped"; SaveLocal sets the current time on the first save.
        /// </summary>
        private DateTime _creationTime = DateTime.MinValue;
        /// <summary>
        /// Example: a speed of 3 with a divider of 10 gives 1 + 0.3 = 1.3, and -2 with 4 gives 0.5.
        /// A zero divider yields an infinite or NaN double rather than an exception.
        /// </summary>
        public static double CalculateReadingSpeed(int projectSpeed, double divider)
        {
            return 1.0 + Math.Round((double)projectSpeed / divider, 2);
        }
        /// <summary>
        /// Example: 5 options give mid 2, so ReadingSpeed -2..2 maps to indexes 0..4. With 4
        /// options, mid is 1 and the valid range is -1..2. Any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetReadingSpeedString(string[] options)
        {
            var mid = (options.Length - 1) / 2;
            return options[ReadingSpeed + mid];
        }

        /// <summary>
        /// Both lists start non-null, so SaveLocal's Categories.Count and the page methods work on
        /// a fresh project.
        /// </summary>
        public MobileProject()
        {
            Author = string.Empty;
            IsPublic = false;
            Files = new List<MobileProjectFile>();
            Categories = new List<MobileProjectCategory>();
        }
        [JsonIgnore]
        [Ignore]
        public bool HasReadyFiles
        {
            get
            {
                if (Files != null && Files.Count > 0)
                {
                    return Files.Any(t => t.IsReady());
                }
                return false;
            }
        }
        [Ignore]
        [JsonIgnore]
        public bool HasOfflineTTSFiles
        {
            get { return Files != null && Files.Count > 0 && Files.Any(t => t.IsOfflineTTS); }
        }

        public int CurrentListenPage
        {
            get; set;
        }

        [JsonIgnore]
        public DateTime CreationTime
        {
            get { return _creationTime; }
            set { _creationTime = value; }
        }

        public bool IsMine()
        {
            return MobileUser.Get(false).Id == OwnerId;
        }

        /// <summary>
        /// A translation target is set only when this id is positive.
        /// </summary>
        public bool IsTranslated()
        {
            return TextTranslatedToVoiceId > 0;
        }

        /// <summary>
        /// Joins the raw mp3 bytes of ready, non-offline pages in LocalId order into one file.
        /// Pages whose mp3 is missing are skipped silently, so the result is true even if nothing
        /// was written but an empty file. It returns false when no page qualifies or when any
        /// exception occurs, which is logged. ".mp3" is appended unless the name already contains
        /// it anywhere: "book" becomes "book.mp3", and "a.mp3.bak" is kept as it is.
        /// </summary>
        public Task<bool> CreateAudioBook(string name, string directory = "")
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                try
                {
                    var pages = Files.Where(t => !t.IsOfflineTTS && t.IsReady()).OrderBy(t => t.LocalId);

                    if (!pages.Any())
                    {
                        return false;
                    }

                    List<byte> bytes = new List<byte>();
                    foreach (var page in pages.Where(page => File.Exists(page.Mp3PathLocal)))
                    {
                        bytes.AddRange(File.ReadAllBytes(page.Mp3PathLocal));
                    }
                    directory = string.IsNullOrEmpty(directory) ? Utils.GetDocsPath() : directory;
                    File.WriteAllBytes(Path.Combine(directory, name + (name.Contains(".mp3") ? "" : ".mp3")), bytes.ToArray());
                    return true;
                }
                catch(Exception ex)
                {
                    AlvonixApp.LogExceptionOnServer(ex, "");
                    return false;
                }
            });
        }

        /// <summary>
        /// Loads all projects into a dictionary by Id, then attaches each options row by its
        /// ProjectId. An options row whose project is missing throws KeyNotFoundException and
        /// faults the task.
        /// </summary>
        public static Task<List<MobileProject>> GetAllProjects()
        {
            return Task<List<MobileProject>>.Factory.StartNew(() =>
            {
                var dictionary = Database.Run(c => c.Table<MobileProject>().OrderBy(t => t.Name).ToDictionary(t => t.Id, t => t));
                var options = Instances.Database.Run(c => c.Table<MobileProjectTextEditingOptions>().ToList());
                foreach (var option in options)
                {
                    dictionary[option.ProjectId].TextEditingOptions = option;
                }
                return dictionary.Values.ToList();
            });
        }

        /// <summary>
        /// Returns null when no row has this id; TextEditingOptions stays null when the project has
        /// no options row.
        /// </summary>
        public static async Task<MobileProject> GetByIdAsync(long id)
        {
            var project = await Instances.Database.RunAsync(c => c.Table<MobileProject>().FirstOrDefault(t => t.Id == id));
            if (project != null)
            {
                var options = await Instances.Database.RunAsync(c => c.Table<MobileProjectTextEditingOptions>().FirstOrDefault(t => t.ProjectId == project.Id));
                project.TextEditingOptions = options;
            }
            return project;
        }

        /// <summary>
        /// Static, so writes from every project instance are serialized on this one lock.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// Writes locally only after the server succeeds, and returns null on either failure.
        /// Passing false skips the server and only saves locally.
        /// </summary>
        public Task<MobileProject> Save(bool isUpdateOnServer = true)
        {
            return Task<MobileProject>.Factory.StartNew(() =>
            {
                bool success = true;

                if (isUpdateOnServer)
                {
                    success = UpdateOnServer();
                }
                if (success)
                {
                    success = SaveLocal();
                }
                return !success ? null : this;
            });
        }

        /// <summary>
        /// A new project (Id below 1) takes its Id and Rating from the server reply. An existing
        /// one sends a reduced copy holding only Author, Categories, Id, IsPublic and Name, so
        /// other fields are not sent by this path.
        /// </summary>
        private bool UpdateOnServer()
        {
            if (Id < 1)
            {
                var newId = Network.RestPost<MobileProject>("project/Save", this).Data;
                if (newId == null)
                {
                    return false;
                }
                this.Rating = newId.Rating;
                Id = newId.Id;
                return true;
            }
            else
            {
                var project = new MobileProject { Author = Author, Categories = Categories, Id = Id, IsPublic = IsPublic, Name = Name };
                return Network.RestPost<bool>("project/Update", project).Data;
            }
        }

        /// <summary>
        /// Runs under the static lock. If InsertOrReplace changes no row, it returns false before
        /// touching categories or options.
        /// </summary>
        public bool SaveLocal()
        {
            lock (locker)
            {
                bool retVal = true;
                Database.Run(db =>
                {
                    // Stamped before the insert so the first stored row already carries the
                    // creation time.
                    if (_creationTime == DateTime.MinValue)
                    {
                        _creationTime = DateTime.Now;
                    }

                    var ret = db.InsertOrReplace(this);
                    if (ret == 0)
                    {
                        retVal = false;
                        return;
                    }

                    // Old category rows for this Id are removed first, so re-inserting the current
                    // list does not duplicate them.
                    db.Execute("delete from MobileProjectCategories where MobileProjectId=?", Id);

                    if (Categories.Count > 0)
                    {
                        db.InsertAll(Categories);
                    }
                    if (TextEditingOptions != null)
                    {
                        // Uses the current Id, which after a server create is the new one; this is
                        // why Save calls UpdateOnServer before SaveLocal.
                        TextEditingOptions.ProjectId = Id;
                        db.InsertOrReplace(TextEditingOptions);
                    }
                });

                return retVal;
            }

        }

        /// <summary>
        /// Re-reads one page by LocalId and swaps it into Files, or appends it if it is absent.
        /// When no row exists, the passed page is returned unchanged. AttachedToParent makes an
        /// enclosing StartNew task wait for this one.
        /// </summary>
        public Task<MobileProjectFile> ReloadPage(MobileProjectFile page)
        {
            return Task<MobileProjectFile>.Factory.StartNew(() =>
            {
                lock (locker)
                {
                    var newPage = Database.Run(c => c.Table<MobileProjectFile>().FirstOrDefault(t => t.LocalId == page.LocalId));

                    if (newPage == null)
                    {
                        return page;
                    }
                    var index = Files.FindIndex(t => t.LocalId == page.LocalId);
                    if (index > -1)
                    {
                        Files[index] = newPage;
                    }
                    else
                    {
                        Files.Add(newPage);
                    }
                    return newPage;
                }
            }, TaskCreationOptions.AttachedToParent);
        }

        /// <summary>
        /// Replaces Files with a new list ordered by Id, dropping any in-memory pages that are not
        /// stored. It returns this so callers can chain on Result.
        /// </summary>
        public Task<MobileProject> GetAllFilesFromLocalDatabase()
        {
            return Task<MobileProject>.Factory.StartNew(() =>
            {
                lock (locker)
                {
                    Files = Database.Run(c => c.Table<MobileProjectFile>().Where(p => p.ProjectId == this.Id).OrderBy(t => t.Id).ToList());
                }
                return this;
            });
        }

        /// <summary>
        /// A page with LocalId below 1 has never been stored, so it is marked Created and inserted
        /// instead. A stored page is written and moved to the end of Files.
        /// </summary>
        public void UpdateFile(MobileProjectFile file)
        {
            if (file.LocalId < 1)
            {
                file.LocalStatus = MobileProjectFile.MobileStatus.Created;
                AddFiles(new List<MobileProjectFile>() { file });
                return;
            }

            lock (locker)
            {
                Database.Run(c => c.InsertOrReplace(file));
                var oldFile = Files.FirstOrDefault(t => t.LocalId == file.LocalId);
                if (oldFile != null)
                {
                    Files.Remove(oldFile);
                }
                Files.Add(file);
            }
        }

        public void AddFiles(List<MobileProjectFile> files)
        {
            lock (locker)
            {
                // The database insert and the list append happen under the same lock, so other
                // locked readers never see one without the other.
                Database.Run(c => c.InsertAll(files));
                Files.AddRange(files);
            }
        }

        /// <summary>
        /// Each page takes its local status from its server status and is offline TTS if either it
        /// or the project is. Pages that are not failed, ready or not allowed get the caller's
        /// status instead.
        /// </summary>
        public void AddFiles(List<MobileProjectFile> files, MobileProjectFile.MobileStatus fileStatusOnNotFailed)
        {
            lock (locker)
            {
                foreach (MobileProjectFile file in files)
                {
                    file.SetLocalStatus(file.ServerStatus);
                    file.IsOfflineTTS = IsOfflineTTS || file.IsOfflineTTS;

                    if (!file.IsFailed() && !file.IsReady() && !file.IsNotAllowed())
                    {
                        file.LocalStatus = fileStatusOnNotFailed;
                    }
                    file.Project = this;
                }
                Database.Run(c => c.InsertAll(files));
                Files.AddRange(files);
            }
        }

        /// <summary>
        /// Prefers the converter's current page when it belongs to this project, then the first
        /// page that is not ready, then the last page. Returns null when there are no pages.
        /// </summary>
        public MobileProjectFile GetCurrentFile()
        {
            var file = Converter.Get().CurrentFile;

            if (file != null && file.ProjectId == Id)
            {
                return file;
            }
            if (Files.Count == 0)
            {
                return null;
            }
            return Files.FirstOrDefault(f => !f.IsReady()) ?? Files.Last();
        }

        public Task<MobileProjectFile> AddFileFromSource(ProjectFileSource source)
        {
            return Task<MobileProjectFile>.Factory.StartNew(() =>
            {
                MobileProjectFile mpf = new MobileProjectFile
                {
                    ProjectId = Id,
                    TextOriginal = source.Value,
                    LocalStatus = MobileProjectFile.MobileStatus.Created,
                    Project = this,
                    IsOfflineTTS = IsOfflineTTS,
                };

                // Camera, gallery, drive and file sources mark the page as coming from a physical
                // file; other types keep the default.
                switch (source.Type)
                {
                    case ProjectFileSource.SourceType.Camera:
                    case ProjectFileSource.SourceType.Gallery:
                    case ProjectFileSource.SourceType.GoogleDrive:
                        mpf.IsFromPhysicalFile = true;
                        break;
                    case ProjectFileSource.SourceType.File:
                        mpf.IsFromPhysicalFile = true;
                        // Throws InvalidCastException if a File-type source is not a FileSource,
                        // which faults the task.
                        mpf.Password = ((FileSource)source).Password;
                        break;
                }
                lock (locker)
                {
                    Database.Run(c => c.Insert(mpf));
                    Files.Add(mpf);
                }
                return mpf;
            });
        }

        /// <summary>
        /// Deletes on the server first and touches local data only after it succeeds. Local mp3
        /// files are removed with errors ignored, the project's conversion is aborted, and then the
        /// rows are removed. Any exception returns false.
        /// </summary>
        public Task<bool> Delete()
        {
            return Task<bool>.Factory.StartNew(() =>
            {
                try
                {
                    var success = Network.RestGet<bool>("project/Delete", new { projectId = Id }).Data;
                    if (success)
                    {
                        var project = GetAllFilesFromLocalDatabase().Result;
                        foreach (MobileProjectFile file in project.Files)
                        {
                            try
                            {
                                File.Delete(file.Mp3PathLocal);
                            }
                            catch { }
                        }
                        lock (locker)
                        {
                            Converter.Get().AbortProject(this);
                            Database.Run(db =>
                            {
                                // success is reassigned so the result reflects the local delete.
                                // Page and options rows are removed only when the project row was
                                // actually deleted.
                                success = db.Delete(this) > 0;
                                if (success)
                                {
                                    db.Execute("delete from MobileProjectFile where ProjectId=?", Id);
                                    db.Execute("delete from MobileProjectTextEditingOptions where ProjectId=?", Id);
                                }
                            });
                        }

                    }
                    return success;
                }
                catch
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Returned by ConvertToAlvonixVoices paired with the number of NotAllowed pages.
        /// </summary>
        public enum ConvertToAlvonixResults
        {
            Ok = 0,
            UnknownError = 1,
            NotEnoughCredits = 2,
        }
    }
}
