// Part of the server stand-in (stubs/Server): the app's own backend - users/, project/,
// projectfile/ and store/ - as the app's calls and its handling of the answers describe it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.Server
{
    public class Backend
    {
        private static readonly Dictionary<string, int> LoginMethods = EnumNames.Of<LoginMethod>();
        private static readonly Dictionary<string, int> TicketTypes = EnumNames.Of<TicketType>();
        private static readonly Dictionary<string, int> TextEditingFlags = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "RemoveTextInsideCurlyBrackets", 1 }, { "RemoveTextInsideSquareBrackets", 2 }, { "RemoveTextInsideAngleBrackets", 4 },
            { "RemoveTextInsideParentheses", 8 }, { "RemoveLinks", 16 }
        };

        /// <summary>A page's statuses while the conversion worker is on it.</summary>
        private static readonly ProjectFileStatus[] UnderWay =
        {
            ProjectFileStatus.ImageUploaded, ProjectFileStatus.InOCR, ProjectFileStatus.OCRFinished, ProjectFileStatus.InTranslation,
            ProjectFileStatus.TranslationFinished, ProjectFileStatus.InTTS
        };

        private readonly object _locker = new object();
        private readonly JsonObject _settings;
        private readonly string _stateFile;
        private readonly string _uploads;
        private readonly string _mp3s;
        private readonly State _state;
        private readonly BlockingCollection<long> _queue = new BlockingCollection<long>();
        private readonly Thread _worker;

        public Backend(JsonObject settings, string dataDir, bool isPersistent)
        {
            _settings = settings;
            _stateFile = isPersistent ? Path.Combine(dataDir, "state.json") : null;
            _uploads = Directory.CreateDirectory(Path.Combine(dataDir, "uploads")).FullName;
            _mp3s = Directory.CreateDirectory(Path.Combine(dataDir, "mp3")).FullName;
            _state = State.Load(_stateFile);
            if (_state.NextTicket == 0)
            {
                _state.NextTicket = Setting("FirstTicketNumber", 1001);
            }
            _worker = new Thread(Work) { IsBackground = true, Name = "server-converter" };
            _worker.Start();
            // Pages left in the queue when the server last stopped go on.
            foreach (var page in _state.Pages.Where(p => !p.Removed && UnderWay.Contains(p.Status)))
            {
                _queue.Add(page.Id);
            }
        }

        public void Stop()
        {
            _queue.CompleteAdding();
        }

        private int Setting(string name, int fallback)
        {
            return _settings[name] is JsonValue v && v.TryGetValue<int>(out var n) ? n : fallback;
        }

        private void Save()
        {
            _state.Save(_stateFile);
        }

        #region Test hooks

        public void AddCoupon(string code, int pages)
        {
            lock (_locker)
            {
                _state.Coupons[code] = pages;
                Save();
            }
        }

        public void AddPages(string email, int pages)
        {
            lock (_locker)
            {
                var account = _state.Accounts.Single(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
                account.PagesLeft += pages;
                Save();
            }
        }

        public void SetAppSetting(string name, object value)
        {
            lock (_locker)
            {
                _settings["AppSettings"][name] = System.Text.Json.JsonSerializer.SerializeToNode(value, Server.Json);
            }
        }

        public List<LoggedException> Exceptions
        {
            get { lock (_locker) return _state.Exceptions.ToList(); }
        }

        public List<Ticket> Tickets
        {
            get { lock (_locker) return _state.Tickets.ToList(); }
        }

        #endregion

        public void Map(IEndpointRouteBuilder app)
        {
            Route(app, "users/Register", Register);
            Route(app, "users/Login", Login);
            Route(app, "users/LogExceptionDebug", LogException);
            Route(app, "users/PostedToFacebook", (c, p) => Reward(c, "FacebookPostPages", a => a.HasPostedToFacebook, a => a.HasPostedToFacebook = true));
            Route(app, "users/PlusOne", (c, p) => Reward(c, "PlusOnePages", a => a.HasGivenPlusOne, a => a.HasGivenPlusOne = true));
            Route(app, "users/GetMyProjects", GetMyProjects);
            Route(app, "users/GetAppSettings", (c, p) => Results.Json(AppSettings(Caller(c)), Server.Json));
            Route(app, "users/GetDefaultUserSettings", (c, p) => Results.Json(_settings["DefaultUserSettings"], Server.Json));
            Route(app, "users/SubmitTicket", SubmitTicket);
            Route(app, "project/Save", SaveProject);
            Route(app, "project/Update", UpdateProject);
            Route(app, "project/Delete", DeleteProject);
            Route(app, "project/ConvertToOfflineTTS", ConvertToOfflineTTS);
            Route(app, "project/ConvertToAlvonix", ConvertToAlvonix);
            Route(app, "projectfile/Upload", Upload);
            Route(app, "projectfile/GetStatus", (c, p) => PageRequest(c, p, page =>
            {
                // A page refused for want of pages goes on once the account has pages, as on upload.
                if (page.Status == ProjectFileStatus.NotAllowed && (page.Charged || TryCharge(Caller(c), page)))
                {
                    Queue(page, page.Text == null ? ProjectFileStatus.ImageUploaded : ProjectFileStatus.OCRFinished);
                }
            }));
            Route(app, "projectfile/SetDownloaded", (c, p) => PageRequest(c, p, page =>
            {
                if (page.Status == ProjectFileStatus.WaitingForDownload) page.Status = ProjectFileStatus.Downloaded;
            }));
            Route(app, "projectfile/Delete", (c, p) => PageRequest(c, p, RemovePage));
            app.MapGet("/api/projectfile/Download/{name}", (string name) =>
            {
                Page page;
                lock (_locker) page = _state.Pages.FirstOrDefault(t => !t.Removed && t.Mp3File == name);
                return page == null ? Results.NotFound() : Results.File(Path.Combine(_mp3s, name), "audio/mpeg", name);
            });
            Route(app, "store/PurchaseAndroid", (c, p) => Refuse(c, "The purchase could not be verified."));
            Route(app, "store/PurchaseAmazon", (c, p) => Refuse(c, "The purchase could not be verified."));
            Route(app, "store/RedeemCupon", RedeemCoupon);
        }

        /// <summary>Each call answers GET (RestGet) and POST (RestPost, Post) alike.</summary>
        private void Route(IEndpointRouteBuilder app, string path, Func<HttpContext, Payload, IResult> handler)
        {
            app.MapMethods("/api/" + path, new[] { "GET", "POST" }, async (HttpContext context) =>
            {
                Payload payload;
                try
                {
                    payload = await Payload.Read(context.Request);
                }
                catch (Exception)
                {
                    return Results.BadRequest();
                }
                lock (_locker)
                {
                    try
                    {
                        var result = handler(context, payload);
                        Save();
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // Shown to whoever reads the answer: a fault here is the stand-in's own.
                        return Results.Text(ex.ToString(), "text/plain", null, StatusCodes.Status500InternalServerError);
                    }
                }
            });
        }

        #region Users

        /// <summary>The caller named by the v_id and v_word headers, or null.</summary>
        private Account Caller(HttpContext context)
        {
            var headers = context.Request.Headers;
            if (!long.TryParse(headers["v_id"], out var id))
            {
                return null;
            }
            var account = _state.Accounts.FirstOrDefault(a => a.Id == id);
            return account != null && !account.IsLocked && account.CheckPassword(headers["v_word"]) ? account : null;
        }

        private static object Response(int results, object data) => new { Results = results, Data = data };

        private IResult Register(HttpContext context, Payload payload)
        {
            var user = payload.Obj("Key");
            if (user.IsEmpty)
            {
                return Results.BadRequest();
            }
            var method = (LoginMethod)user.Enum("LoginMethod", LoginMethods);
            var email = (user.Str("Email") ?? "").Trim();
            var password = user.Str("Password");
            var facebookId = user.Dec("FacebookId");
            var existing = email.Length > 0 ? _state.Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)) : null;

            if (method == LoginMethod.Facebook)
            {
                if (facebookId <= 0 || string.IsNullOrEmpty(password))
                {
                    return Results.Json(Response((int)UserCreationResults.NotAllowed, null), Server.Json);
                }
                // A Facebook account registers again on every Facebook sign-in: the same Facebook
                // id gets its account back, with the new access token as its password.
                var known = _state.Accounts.FirstOrDefault(a => a.FacebookId == facebookId);
                if (known != null)
                {
                    known.SetPassword(password);
                    AddDevice(known, payload.Obj("Value"));
                    return Results.Json(Response((int)UserCreationResults.OK, known.ToMobileUser(password)), Server.Json);
                }
            }
            else if (!IsEmail(email) || string.IsNullOrEmpty(password))
            {
                return Results.Json(Response((int)UserCreationResults.NotAllowed, null), Server.Json);
            }
            if (existing != null)
            {
                return Results.Json(Response((int)UserCreationResults.EmailExists, null), Server.Json);
            }

            var account = new Account
            {
                Id = _state.NextId++,
                Email = email,
                LoginMethod = method == LoginMethod.None ? LoginMethod.Normal : method,
                FacebookId = facebookId,
                FirstName = user.Str("FirstName") ?? "",
                LastName = user.Str("LastName") ?? "",
                Country = user.Str("Country"),
                Gender = user.Bool("Gender"),
                DateOfBirth = user.Date("DateOfBirth"),
                PagesLeft = 0, // credits come only from purchases, the app's free-credit actions or a test's own call
                SubscriptionExpiration = DateTime.MinValue
            };
            account.SetPassword(password);
            AddDevice(account, payload.Obj("Value"));
            _state.Accounts.Add(account);
            return Results.Json(Response((int)UserCreationResults.OK, account.ToMobileUser(password)), Server.Json);
        }

        private static bool IsEmail(string email)
        {
            var at = email.IndexOf('@');
            return at > 0 && email.IndexOf('.', at) > at + 1 && !email.EndsWith(".") && !email.Contains(' ');
        }

        private static void AddDevice(Account account, Payload device)
        {
            var udid = device.Str("Udid");
            if (!string.IsNullOrEmpty(udid) && !account.Devices.Contains(udid))
            {
                account.Devices.Add(udid);
            }
        }

        private IResult Login(HttpContext context, Payload payload)
        {
            var user = payload.Obj("Key");
            if (user.IsEmpty)
            {
                return Results.BadRequest();
            }
            var method = (LoginMethod)user.Enum("LoginMethod", LoginMethods);
            var email = (user.Str("Email") ?? "").Trim();
            var facebookId = user.Dec("FacebookId");
            var password = user.Str("Password");
            var account = method == LoginMethod.Facebook && facebookId > 0
                ? _state.Accounts.FirstOrDefault(a => a.FacebookId == facebookId)
                : email.Length > 0
                    ? _state.Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase))
                    : _state.Accounts.FirstOrDefault(a => a.Id == user.Long("Id") && a.Id > 0);

            if (account == null)
            {
                return Results.Json(Response((int)UserLoginResults.InvalidUser, null), Server.Json);
            }
            if (account.IsLocked)
            {
                return Results.Json(Response((int)UserLoginResults.Locked, null), Server.Json);
            }
            if (!account.CheckPassword(password))
            {
                // Too many wrong passwords in a row lock the account.
                if (++account.FailedLogins >= Setting("LockAfterFailedLogins", 5))
                {
                    account.IsLocked = true;
                }
                return Results.Json(Response((int)UserLoginResults.InvalidUser, null), Server.Json);
            }
            account.FailedLogins = 0;
            AddDevice(account, payload.Obj("Value"));
            return Results.Json(Response((int)UserLoginResults.Ok, account.ToMobileUser(password)), Server.Json);
        }

        private IResult LogException(HttpContext context, Payload payload)
        {
            var user = payload.Obj("Key");
            var message = payload.Str("Value");
            _state.Exceptions.Add(new LoggedException { Time = DateTime.UtcNow, UserId = user.Long("Id"), Email = user.Str("Email"), Message = message });
            return Results.Json(new { Key = (object)null, Value = message }, Server.Json);
        }

        /// <summary>PostedToFacebook and PlusOne: the reward is given once; the answer is the pages left.</summary>
        private IResult Reward(HttpContext context, string setting, Func<Account, bool> isDone, Action<Account> markDone)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            if (!isDone(account))
            {
                markDone(account);
                account.PagesLeft += Setting(setting, 0);
            }
            return Results.Json(account.PagesLeft, Server.Json);
        }

        /// <summary>The app settings; the caller's store leaves out the free-credit products (the app's -1, post on Facebook, and -3, +1) the account has used.</summary>
        private JsonNode AppSettings(Account account)
        {
            var settings = _settings["AppSettings"].DeepClone().AsObject();
            var products = settings["Store"]["Products"].AsArray();
            foreach (var used in products.Where(p => ((int)p["Id"] == -1 && account?.HasPostedToFacebook == true) || ((int)p["Id"] == -3 && account?.HasGivenPlusOne == true)).ToList())
            {
                products.Remove(used);
            }
            settings["Voices"] = new JsonArray(_settings["Voices"].AsArray().Select(v => (JsonNode)new JsonObject
            {
                ["Id"] = v["Id"].DeepClone(), ["Name"] = v["Name"].DeepClone(), ["LanguageName"] = v["LanguageName"].DeepClone(), ["AndroidLocale"] = v["AndroidLocale"].DeepClone()
            }).ToArray());
            return settings;
        }

        private IResult SubmitTicket(HttpContext context, Payload payload)
        {
            var message = payload.Str("Message");
            if (string.IsNullOrWhiteSpace(message))
            {
                return Results.Json(new { Id = 0, Message = message, Email = payload.Str("Email"), Data = payload.Str("Data"), Type = payload.Enum("Type", TicketTypes) }, Server.Json);
            }
            var ticket = new Ticket
            {
                Id = _state.NextTicket++,
                UserId = Caller(context)?.Id ?? 0,
                Email = payload.Str("Email"),
                Message = message,
                Data = payload.Str("Data"),
                Type = (TicketType)payload.Enum("Type", TicketTypes),
                Created = DateTime.UtcNow
            };
            _state.Tickets.Add(ticket);
            return Results.Json(new { ticket.Id, ticket.Message, ticket.Email, ticket.Data, ticket.Type }, Server.Json);
        }

        #endregion

        #region Projects

        private object ProjectDto(Project p, HttpContext context)
        {
            return new
            {
                p.Id, p.OwnerId, p.Name, p.Author, p.VoiceId, p.ReadingSpeed, p.IsPublic, p.IsOfflineTTS, p.TextLanguageVoiceId,
                p.TextTranslatedToVoiceId, IsRatedByUser = 0, p.Rating, p.CurrentListenPage, p.TTSEnginePackage,
                Categories = p.Categories.Select(c => new { Id = 0, MobileCategoryId = c, MobileProjectId = p.Id }),
                Files = _state.Pages.Where(f => f.ProjectId == p.Id && !f.Removed).OrderBy(f => f.Id).Select(f => PageDto(f, context)),
                TextEditingOptions = p.TextEditingOptions == null ? null : new
                {
                    ProjectId = p.Id, p.TextEditingOptions.StartFromPage, p.TextEditingOptions.EndAtPage, p.TextEditingOptions.TopLinesToRemoveFromPage,
                    p.TextEditingOptions.BottomLinesToRemoveFromPage, p.TextEditingOptions.RemoveTextOptions
                }
            };
        }

        private object PageDto(Page f, HttpContext context)
        {
            var request = context.Request;
            return new
            {
                f.Id, f.ProjectId, f.Name, TextOriginal = f.Text ?? f.Original, f.TextTranslated, ServerStatus = f.Status,
                DownloadLink = f.Mp3File == null ? null : request.Scheme + "://" + request.Host + request.PathBase + "/api/projectfile/Download/" + f.Mp3File,
                f.AudioDuration
            };
        }

        private Project OwnProject(Account account, long id)
        {
            return account == null ? null : _state.Projects.FirstOrDefault(p => p.Id == id && p.OwnerId == account.Id && !p.Deleted);
        }

        private int VoiceOrDefault(int voiceId)
        {
            var voices = _settings["Voices"].AsArray();
            return voices.Any(v => (int)v["Id"] == voiceId) ? voiceId : (int)voices[0]["Id"];
        }

        private IResult GetMyProjects(HttpContext context, Payload payload)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            return Results.Json(_state.Projects.Where(p => p.OwnerId == account.Id && !p.Deleted).OrderBy(p => p.Id).Select(p => ProjectDto(p, context)).ToList(), Server.Json);
        }

        private IResult SaveProject(HttpContext context, Payload payload)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            var options = payload.Obj("TextEditingOptions");
            var project = new Project
            {
                Id = _state.NextId++,
                OwnerId = account.Id,
                Name = string.IsNullOrWhiteSpace(payload.Str("Name")) ? "Untitled" : payload.Str("Name").Trim(),
                Author = payload.Str("Author") ?? "",
                VoiceId = VoiceOrDefault(payload.Int("VoiceId")),
                ReadingSpeed = payload.Int("ReadingSpeed"),
                IsPublic = payload.Bool("IsPublic"),
                IsOfflineTTS = payload.Bool("IsOfflineTTS"),
                TextLanguageVoiceId = payload.Int("TextLanguageVoiceId"),
                TextTranslatedToVoiceId = payload.Int("TextTranslatedToVoiceId"),
                TTSEnginePackage = payload.Str("TTSEnginePackage"),
                Categories = payload.List("Categories").Select(c => c.Int("MobileCategoryId")).Where(c => c > 0).ToList(),
                TextEditingOptions = options.IsEmpty ? null : new TextOptions
                {
                    StartFromPage = options.Int("StartFromPage", 1),
                    EndAtPage = options.Int("EndAtPage", int.MaxValue),
                    TopLinesToRemoveFromPage = options.Int("TopLinesToRemoveFromPage"),
                    BottomLinesToRemoveFromPage = options.Int("BottomLinesToRemoveFromPage"),
                    RemoveTextOptions = options.Enum("RemoveTextOptions", TextEditingFlags)
                }
            };
            _state.Projects.Add(project);
            return Results.Json(ProjectDto(project, context), Server.Json);
        }

        private IResult UpdateProject(HttpContext context, Payload payload)
        {
            var project = OwnProject(Caller(context), payload.Long("Id"));
            if (project == null)
            {
                return Results.Json(false, Server.Json);
            }
            // The app sends only these four for an existing project.
            project.Name = string.IsNullOrWhiteSpace(payload.Str("Name")) ? project.Name : payload.Str("Name").Trim();
            project.Author = payload.Str("Author") ?? "";
            project.IsPublic = payload.Bool("IsPublic");
            project.Categories = payload.List("Categories").Select(c => c.Int("MobileCategoryId")).Where(c => c > 0).ToList();
            return Results.Json(true, Server.Json);
        }

        private IResult DeleteProject(HttpContext context, Payload payload)
        {
            var project = OwnProject(Caller(context), payload.Long("projectId"));
            if (project == null)
            {
                return Results.Json(false, Server.Json);
            }
            project.Deleted = true;
            foreach (var page in _state.Pages.Where(p => p.ProjectId == project.Id && !p.Removed))
            {
                RemovePage(page);
            }
            return Results.Json(true, Server.Json);
        }

        private IResult ConvertToOfflineTTS(HttpContext context, Payload payload)
        {
            var project = OwnProject(Caller(context), payload.Long("projectId"));
            if (project == null)
            {
                return Results.Json(false, Server.Json);
            }
            project.IsOfflineTTS = true;
            // Pages refused for want of pages are read on the phone instead; their text still
            // comes from here.
            foreach (var page in _state.Pages.Where(p => p.ProjectId == project.Id && !p.Removed && p.Status == ProjectFileStatus.NotAllowed))
            {
                Queue(page, page.Text == null ? ProjectFileStatus.ImageUploaded : ProjectFileStatus.OCRFinished);
            }
            return Results.Json(true, Server.Json);
        }

        private IResult ConvertToAlvonix(HttpContext context, Payload payload)
        {
            var account = Caller(context);
            var project = OwnProject(account, payload.Long("Id"));
            if (project == null)
            {
                return Results.NotFound();
            }
            project.VoiceId = VoiceOrDefault(payload.Int("VoiceId"));
            project.IsOfflineTTS = false;
            var pages = _state.Pages.Where(p => p.ProjectId == project.Id && !p.Removed).OrderBy(p => p.Id).ToList();
            foreach (var page in pages.Where(p => p.Status == ProjectFileStatus.NotAllowed || p.Status == ProjectFileStatus.OfflineTTS))
            {
                if (page.Charged || TryCharge(account, page))
                {
                    Queue(page, page.Text == null ? ProjectFileStatus.ImageUploaded : ProjectFileStatus.OCRFinished);
                }
                else
                {
                    page.Status = ProjectFileStatus.NotAllowed;
                }
            }
            return Results.Json(pages.Select(p => PageDto(p, context)).ToList(), Server.Json);
        }

        #endregion

        #region Pages

        private bool TryCharge(Account account, Page page)
        {
            if (account.PagesLeft < 1)
            {
                return false;
            }
            account.PagesLeft--;
            page.Charged = true;
            return true;
        }

        private void Queue(Page page, ProjectFileStatus status)
        {
            page.Status = status;
            _queue.Add(page.Id);
        }

        private object PageResponse(Page page, Account account, HttpContext context, ProjectFileStatus? status = null)
        {
            return new
            {
                Status = status ?? page.Status,
                File = page == null ? null : PageDto(page, context),
                AdditionalFiles = page == null ? new List<object>() : _state.Pages.Where(p => p.ParentId == page.Id && !p.Removed).OrderBy(p => p.Id).Select(p => PageDto(p, context)).ToList(),
                account.PagesLeft
            };
        }

        private IResult Upload(HttpContext context, Payload payload)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            var project = OwnProject(account, payload.Long("ProjectId"));
            if (project == null)
            {
                return Results.NotFound();
            }
            var data = payload.Str("Data");
            var page = _state.Pages.FirstOrDefault(p => p.Id == payload.Long("ProjectFileId") && p.ProjectId == project.Id && !p.Removed);
            if (page != null && !(page.Status == ProjectFileStatus.NotAllowed || page.Status >= ProjectFileStatus.ErrorOCR))
            {
                // Already uploaded and under way.
                return Results.Json(PageResponse(page, account, context), Server.Json);
            }
            if (page == null)
            {
                page = new Page
                {
                    Id = _state.NextId++,
                    ProjectId = project.Id,
                    Number = _state.Pages.Count(p => p.ProjectId == project.Id) + 1,
                    Original = data
                };
                _state.Pages.Add(page);
            }
            page.FilePassword = payload.Str("FilePassword");
            if (payload.File != null)
            {
                page.SourceName = Path.GetFileName(payload.File.FileName);
                page.SourceFile = Path.Combine(_uploads, page.Id + Path.GetExtension(page.SourceName));
                using (var stream = File.Create(page.SourceFile))
                {
                    payload.File.CopyTo(stream);
                }
            }
            page.Name = page.SourceName ?? NameOf(data);
            page.Text = null;
            page.TextTranslated = null;

            // A file announced but not sent (or lost here) is asked for again: the app re-sends
            // the file for a page whose status is ErrorUnknown.
            if ((payload.Bool("HasFile") && page.SourceFile == null) || (page.SourceFile == null && string.IsNullOrWhiteSpace(data)))
            {
                page.Status = ProjectFileStatus.ErrorUnknown;
            }
            else if (project.IsOfflineTTS || page.Charged || TryCharge(account, page))
            {
                Queue(page, ProjectFileStatus.ImageUploaded);
            }
            else
            {
                page.Status = ProjectFileStatus.NotAllowed;
            }
            return Results.Json(PageResponse(page, account, context), Server.Json);
        }

        private static string NameOf(string data)
        {
            if (Uri.TryCreate(data?.Trim(), UriKind.Absolute, out var uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
            {
                return uri.Host + uri.AbsolutePath.TrimEnd('/');
            }
            var words = (data ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Take(5);
            return string.Join(" ", words);
        }

        /// <summary>GetStatus, SetDownloaded and Delete: a request about one page.</summary>
        private IResult PageRequest(HttpContext context, Payload payload, Action<Page> action)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            var page = _state.Pages.FirstOrDefault(p => p.Id == payload.Long("ProjectFileId") && !p.Removed && OwnProject(account, p.ProjectId) != null);
            if (page == null)
            {
                // Unknown here: the app starts the page over with a new upload.
                return Results.Json(PageResponse(null, account, context, ProjectFileStatus.ErrorUnknown), Server.Json);
            }
            action?.Invoke(page);
            return Results.Json(PageResponse(page, account, context), Server.Json);
        }

        private void RemovePage(Page page)
        {
            page.Removed = true;
            page.Status = ProjectFileStatus.Deleted;
            if (page.Mp3File != null)
            {
                File.Delete(Path.Combine(_mp3s, page.Mp3File));
            }
        }

        #endregion

        #region Store

        private IResult PurchaseResult(Account account, PurchaseStatus status, string message)
        {
            return Results.Json(new
            {
                Status = status, TicketId = 0, Message = message, account.PagesLeft, account.SubscriptionExpiration,
                account.EnabledFeatures, account.SubscriptionType
            }, Server.Json);
        }

        /// <summary>Store receipts cannot be verified here, so every purchase is refused.</summary>
        private IResult Refuse(HttpContext context, string message)
        {
            var account = Caller(context);
            return account == null ? Results.Unauthorized() : PurchaseResult(account, PurchaseStatus.VerificationFailed, message);
        }

        private IResult RedeemCoupon(HttpContext context, Payload payload)
        {
            var account = Caller(context);
            if (account == null)
            {
                return Results.Unauthorized();
            }
            var code = (payload.Str("Value") ?? "").Trim();
            if (!_state.Coupons.TryGetValue(code, out var pages))
            {
                return PurchaseResult(account, PurchaseStatus.ProductNotFound, "Unknown coupon.");
            }
            if (account.RedeemedCoupons.Contains(code, StringComparer.OrdinalIgnoreCase))
            {
                return PurchaseResult(account, PurchaseStatus.DuplicateTransaction, "This coupon was already redeemed.");
            }
            account.RedeemedCoupons.Add(code);
            account.PagesLeft += pages;
            return PurchaseResult(account, PurchaseStatus.OK, pages + " pages added.");
        }

        #endregion

        #region Conversion worker

        /// <summary>
        /// One page at a time: its text is taken from the upload (and cut into pages, the others
        /// becoming the upload's additional files), translated for a translated project, then
        /// spoken into an MP3 (the translation, if any).
        /// </summary>
        private void Work()
        {
            foreach (var id in _queue.GetConsumingEnumerable())
            {
                try
                {
                    Convert(id);
                }
                catch (Exception)
                {
                    lock (_locker)
                    {
                        var page = _state.Pages.FirstOrDefault(p => p.Id == id);
                        if (page != null && !page.Removed)
                        {
                            page.Status = ProjectFileStatus.ErrorUnknown;
                            Refund(page);
                        }
                        Save();
                    }
                }
            }
        }

        private void Refund(Page page)
        {
            var project = _state.Projects.FirstOrDefault(p => p.Id == page.ProjectId);
            var account = project == null ? null : _state.Accounts.FirstOrDefault(a => a.Id == project.OwnerId);
            if (page.Charged && account != null)
            {
                account.PagesLeft++;
                page.Charged = false;
            }
        }

        private void Convert(long id)
        {
            Page page;
            Project project;
            lock (_locker)
            {
                page = _state.Pages.FirstOrDefault(p => p.Id == id);
                if (page == null || page.Removed || !UnderWay.Contains(page.Status))
                {
                    return;
                }
                project = _state.Projects.First(p => p.Id == page.ProjectId);
                if (page.Text == null)
                {
                    page.Status = ProjectFileStatus.InOCR;
                    Save();
                }
            }

            if (page.Text == null)
            {
                List<string> texts;
                try
                {
                    texts = Extract(page, project.TextEditingOptions);
                }
                catch (Exception)
                {
                    texts = new List<string>();
                }
                lock (_locker)
                {
                    if (page.Removed)
                    {
                        return;
                    }
                    if (texts.Count == 0)
                    {
                        page.Status = ProjectFileStatus.ErrorOCR;
                        Refund(page);
                        Save();
                        return;
                    }
                    page.Text = texts[0];
                    page.Status = ProjectFileStatus.OCRFinished;
                    for (int i = 1; i < texts.Count; i++)
                    {
                        var more = new Page
                        {
                            Id = _state.NextId++,
                            ProjectId = page.ProjectId,
                            ParentId = page.Id,
                            Number = page.Number + i,
                            Name = page.Name + " (" + (i + 1) + ")",
                            Text = texts[i],
                            Status = ProjectFileStatus.OCRFinished
                        };
                        _state.Pages.Add(more);
                        _queue.Add(more.Id);
                    }
                    Save();
                }
            }

            // A translated project's page is translated from its text's language to the language
            // of the voice it is translated to; a failure fails the page as a failed step does.
            string from = null, to = null;
            bool translating;
            lock (_locker)
            {
                if (page.Removed)
                {
                    return;
                }
                translating = project.TextTranslatedToVoiceId > 0 && page.TextTranslated == null;
                if (translating)
                {
                    from = Apertium(project.TextLanguageVoiceId);
                    to = Apertium(project.TextTranslatedToVoiceId);
                    page.Status = ProjectFileStatus.InTranslation;
                    Save();
                }
            }
            if (translating)
            {
                var translated = Translation.Translate(page.Text, from, to);
                lock (_locker)
                {
                    page.TextTranslated = translated;
                    page.Status = ProjectFileStatus.TranslationFinished;
                    Save();
                }
            }

            string voice;
            int wordsPerMinute;
            lock (_locker)
            {
                if (page.Removed)
                {
                    return;
                }
                var account = _state.Accounts.First(a => a.Id == project.OwnerId);
                if (project.IsOfflineTTS)
                {
                    // The phone reads it; the page is not counted.
                    Refund(page);
                    page.Status = ProjectFileStatus.OfflineTTS;
                    Save();
                    return;
                }
                if (!page.Charged && !TryCharge(account, page))
                {
                    page.Status = ProjectFileStatus.NotAllowed;
                    Save();
                    return;
                }
                page.Status = ProjectFileStatus.InTTS;
                var voiceNode = _settings["Voices"].AsArray().FirstOrDefault(v => (int)v["Id"] == project.VoiceId) ?? _settings["Voices"].AsArray()[0];
                voice = (string)voiceNode["Espeak"];
                // ReadingSpeed is a step around the middle speed (0), as in the app's options.
                wordsPerMinute = Math.Clamp(175 + project.ReadingSpeed * 25, 80, 450);
                Save();
            }

            var name = page.Id + "-" + System.Convert.ToHexString(RandomNumberGenerator.GetBytes(6)).ToLowerInvariant() + ".mp3";
            double seconds;
            try
            {
                seconds = Speech.ToMp3(page.TextTranslated ?? page.Text, voice, wordsPerMinute, Setting("Mp3Bitrate", 32), Path.Combine(_mp3s, name));
            }
            catch (Exception)
            {
                lock (_locker)
                {
                    page.Status = ProjectFileStatus.ErrorTTS;
                    Refund(page);
                    Save();
                }
                return;
            }
            lock (_locker)
            {
                if (page.Removed)
                {
                    File.Delete(Path.Combine(_mp3s, name));
                    return;
                }
                page.Mp3File = name;
                page.AudioDuration = seconds;
                page.Status = ProjectFileStatus.WaitingForDownload;
                Save();
            }
        }

        /// <summary>The Apertium language of a voice (null for an unknown voice).</summary>
        private string Apertium(int voiceId)
        {
            return (string)_settings["Voices"].AsArray().FirstOrDefault(v => (int)v["Id"] == voiceId)?["Apertium"];
        }

        /// <summary>The page texts of an upload, after the project's editing options and its page range.</summary>
        private List<string> Extract(Page page, TextOptions options)
        {
            List<string> pages;
            var data = page.Original?.Trim() ?? "";
            if (page.SourceFile != null)
            {
                pages = TextExtraction.FromFile(page.SourceFile, page.SourceName, page.FilePassword);
            }
            else if (Uri.TryCreate(data, UriKind.Absolute, out var uri) && (uri.Scheme == "http" || uri.Scheme == "https") && !data.Contains(' '))
            {
                pages = TextExtraction.FromUrl(data);
            }
            else
            {
                pages = new List<string> { data };
            }
            if (options != null)
            {
                var from = Math.Max(options.StartFromPage, 1);
                var to = Math.Max(options.EndAtPage, from);
                pages = pages.Skip(from - 1).Take(to - from + 1).Select(p => TextExtraction.Edit(p, options)).ToList();
            }
            var size = Setting("PageCharacters", 2500);
            return pages.SelectMany(p => TextExtraction.Split(p, size)).Where(p => p.Any(char.IsLetterOrDigit)).ToList();
        }

        #endregion
    }
}
