using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using RestSharp;
using Stubs.Server;
using Xunit;

namespace Alvonix.Tests
{
    /// <summary>
    /// Calls shaped as the app's RestSharp 106 client sends them (WebOperations: JSON bodies once a
    /// user is set, form fields with a file part for uploads, query strings for RestGet), to the
    /// app's own host names.
    /// </summary>
    public class ServerTests
    {
        const string BACKEND = "https://app.backend.example/api/";
        readonly Server _server = Server.Shared;

        static JToken Call(string baseUrl, string method, object body = null, Dictionary<string, string> headers = null, Method verb = Method.POST)
        {
            var request = new RestRequest(method, verb);
            foreach (var h in headers ?? new Dictionary<string, string>())
                request.AddHeader(h.Key, h.Value);
            if (body != null)
            {
                request.RequestFormat = DataFormat.Json;
                request.AddBody(body);
            }
            var response = new RestClient(baseUrl).Execute(request);
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.Content);
            return JToken.Parse(response.Content);
        }

        static object UserAndDevice(string email, string password, int loginMethod = 2)
        {
            return new KeyValuePair<object, object>(new { Id = 0, Email = email, Password = password, LoginMethod = loginMethod }, new { Platform = 1, Udid = "test-device", Version = "1.0" });
        }

        /// <summary>Registers a new account; returns it and the v_* headers the app then sends.</summary>
        static (JToken user, Dictionary<string, string> headers) Register(string email)
        {
            // A new install's first call: WebOperations as AlvonixApp sets it, BSON to docreader.
            var firstStart = new Eltadex.Infrastructure.WebOperations("http://app.docreader.example/api/", Eltadex.Infrastructure.WebOperations.RestPostRequestFormat.Bson);
            var res = firstStart.RestPost<JObject>("users/Register", UserAndDevice(email, "secret")).Data;
            Assert.Equal(1, (int)res["Results"]);
            var user = res["Data"];
            return (user, new Dictionary<string, string> { { "v_id", (string)user["Id"] }, { "v_word", (string)user["Password"] }, { "v_met", "2" }, { "v_plat", "1" } });
        }

        static string NewEmail() => Guid.NewGuid().ToString("N") + "@test.example";

        [Fact]
        public void RegisteredUserLogsInOnlyWithItsPassword()
        {
            var email = NewEmail();
            var (user, _) = Register(email);
            Assert.True((long)user["Id"] > 0);

            Assert.Equal(3, (int)Call(BACKEND, "users/Register", UserAndDevice(email, "other"))["Results"]); // EmailExists

            var ok = Call(BACKEND, "users/Login", UserAndDevice(email, "secret", 0));
            Assert.Equal(0, (int)ok["Results"]); // Ok
            Assert.Equal((long)user["Id"], (long)ok["Data"]["Id"]);

            Assert.Equal(1, (int)Call(BACKEND, "users/Login", UserAndDevice(email, "wrong", 0))["Results"]); // InvalidUser
            Assert.Equal(1, (int)Call(BACKEND, "users/Login", UserAndDevice(NewEmail(), "secret", 0))["Results"]);
        }

        static JToken Upload(Dictionary<string, string> headers, long projectId, string fileName, string text)
        {
            // Processor.Upload: AddObject fields plus the file, so RestSharp sends multipart form data.
            var request = new RestRequest("projectfile/Upload", Method.POST);
            foreach (var h in headers)
                request.AddHeader(h.Key, h.Value);
            request.AddObject(new { ProjectId = projectId, ProjectFileId = 0m, RequestType = "NewProjectFile", Data = "/sdcard/Alvonix/Docs/" + fileName, HasFile = true });
            request.Files.Add(FileParameter.Create(fileName, System.Text.Encoding.UTF8.GetBytes(text), fileName));
            var response = new RestClient(BACKEND).Execute(request);
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.Content);
            return JToken.Parse(response.Content);
        }

        [Fact]
        public void UploadedPageIsSpokenIntoAnMp3ThatDownloads()
        {
            var (user, headers) = Register(NewEmail());
            var project = Call(BACKEND, "project/Save", new { Id = 0, Name = "Notes", VoiceId = 1 }, headers);

            var upload = Upload(headers, (long)project["Id"], "note.txt", "The quick brown fox jumps over the lazy dog.");
            Assert.Equal((int)user["PagesLeft"] - 1, (int)upload["PagesLeft"]);
            var payload = new { ProjectId = (long)project["Id"], ProjectFileId = (decimal)upload["File"]["Id"], RequestType = 1 };

            JToken status = upload;
            for (int i = 0; i < 300 && (int)status["Status"] < 5; i++)
            {
                Thread.Sleep(200);
                status = Call(BACKEND, "projectfile/GetStatus", payload, headers);
            }
            Assert.Equal(5, (int)status["Status"]); // WaitingForDownload
            Assert.Equal("The quick brown fox jumps over the lazy dog.", (string)status["File"]["TextOriginal"]);

            var mp3 = new WebClient().DownloadData((string)status["File"]["DownloadLink"]);
            Assert.True(mp3.Length > 1000);
            Assert.True(mp3[0] == 'I' && mp3[1] == 'D' && mp3[2] == '3' || mp3[0] == 0xFF && (mp3[1] & 0xE0) == 0xE0);

            Assert.Equal(6, (int)Call(BACKEND, "projectfile/SetDownloaded", payload, headers)["Status"]); // Downloaded
        }

        [Fact]
        public void PageOfAUserWithoutPagesIsNotAllowed()
        {
            var email = NewEmail();
            var (user, headers) = Register(email);
            _server.AddPages(email, -(int)user["PagesLeft"]);
            var project = Call(BACKEND, "project/Save", new { Id = 0, Name = "Empty", VoiceId = 1 }, headers);

            var upload = Upload(headers, (long)project["Id"], "note.txt", "Nothing will read this.");

            Assert.Equal(0, (int)upload["Status"]); // NotAllowed
            Assert.Equal(0, (int)upload["PagesLeft"]);
        }

        [Fact]
        public void CouponIsRedeemedOnlyWhenKnownAndOnlyOnce()
        {
            var (user, headers) = Register(NewEmail());
            _server.AddCoupon("TEST-10", 10);

            Assert.Equal(4, (int)Call(BACKEND, "store/RedeemCupon", new KeyValuePair<int, string>(0, "NOPE-1"), headers)["Status"]); // ProductNotFound
            var ok = Call(BACKEND, "store/RedeemCupon", new KeyValuePair<int, string>(0, "TEST-10"), headers);
            Assert.Equal(0, (int)ok["Status"]);
            Assert.Equal((int)user["PagesLeft"] + 10, (int)ok["PagesLeft"]);
            Assert.Equal(3, (int)Call(BACKEND, "store/RedeemCupon", new KeyValuePair<int, string>(0, "TEST-10"), headers)["Status"]); // DuplicateTransaction
            Assert.Equal(1, (int)Call(BACKEND, "store/PurchaseAndroid", new KeyValuePair<string, string>("{}", "sig"), headers)["Status"]); // VerificationFailed
        }

        [Fact]
        public void LibriVoxTitleSearchReturnsTheBooksStartingWithIt()
        {
            // Library.GetNextPage in SearchMode.Title: the query is appended to the resource unencoded.
            var request = new RestRequest("audiobooks?title=^the&format=json&limit=20&offset=0&fields={id,title,description,url_text_source,language,copyright_year,url_zip_file,url_iarchive,totaltimesecs,authors,genres}", Method.GET);
            var response = new RestClient("https://librivox.org/api/feed/").Execute(request);

            var books = JObject.Parse(response.Content)["books"];
            Assert.Equal(new[] { "The Adventures of Sherlock Holmes", "The Time Machine", "The War of the Worlds" }, books.Select(b => (string)b["title"]));
            Assert.Equal("Wells", (string)books[1]["authors"][0]["last_name"]);
        }

        [Fact]
        public void ArchivePageListsTheSectionMp3sAndCoverTheAppScrapes()
        {
            var page = new WebClient().DownloadString("http://www.archive.org/details/time_machine_standin");

            // The regexes of Book.CompleteSectionsFromArchive and Book.SetCover.
            var mp3s = Regex.Matches(page, "href=\"(?<link>/download/(?!.*\\.zip).*?64kb\\.mp3)", RegexOptions.IgnoreCase);
            var images = Regex.Matches(page, "/download.*?\\.jpg", RegexOptions.IgnoreCase);
            Assert.Equal(2, mp3s.Count);
            Assert.Equal(2, images.Count);

            var mp3 = new WebClient().DownloadData("http://www.archive.org" + mp3s[0].Groups["link"].Value);
            Assert.True(mp3.Length > 1000);
            var cover = new WebClient().DownloadData("http://www.archive.org" + images[1].Value);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, cover.Take(2));
        }
    }
}
