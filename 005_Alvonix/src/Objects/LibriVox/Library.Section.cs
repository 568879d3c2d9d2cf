/*
 * Represents one LibriVox section, read from JSON and stored in SQLite, that can download its MP3
 * into the app's temp folder. DownloadMp3 hands back an existing non-empty file at once; otherwise
 * it stores the callbacks and calls CacheMP3. CacheMP3 starts an asynchronous download guarded by
 * `_isBeingCached`. Completion goes through MP3Saved, which clears the flag and passes the path,
 * or null on cancellation or error, to the stored onDone.
 */
using System;
using Eltadex.Xamarin.Infrastructure;
using Eltadex.Xamarin;
using Eltadex.Infrastructure;
using SQLite;
using Newtonsoft.Json;
using System.Net;
using System.IO;

namespace Objects.LibriVox
{
    public class Section
    {
        private string _title;
        /// <summary>
        /// Holds the callbacks from the latest DownloadMp3 call; a call during a running download
        /// replaces them, so only the newest onDone hears the result.
        /// </summary>
        private Action<string> _onDone;
        private Action<DownloadProgressChangedEventArgs> _onProgress;
        private bool _isBeingCached;

        [PrimaryKey, JsonProperty("id")]
        public int Id { get; set;}

        [JsonProperty("section_number")]
        public int Number { get; set;}

        [JsonProperty("title")]
        public string Title { 
            // Stored raw and HTML-decoded on read; null or empty reads as "".
            get { return string.IsNullOrEmpty(_title) ? "" : WebUtility.HtmlDecode(_title); } 
            set { _title = value; }
        }

        [JsonProperty("listen_url")]
        public string Url { get; set;}

        [JsonProperty("language")]
        public string Language { get; set;}

        [JsonProperty("playtime")]
        public int TotalTimeSecs { get; set;}

        [JsonIgnore]
        public int BookId { get; set;}

        public void DownloadMp3(bool isReDownload = false, Action<string> onDone = null, Action<DownloadProgressChangedEventArgs> onProgress = null)
        {
            var filePath = GetFilePath();
            if (isReDownload) {
                // A re-download deletes the file first, so it is always fetched again.
                File.Delete(filePath);
            } else {
                var file = new FileInfo(filePath);
                // While a download is running, the existing file is not returned; the call waits
                // for that download's result instead.
                if (!_isBeingCached && file.Exists && file.Length > 0) {
                    if (onDone != null) {
                        onDone(filePath);
                    }
                    return;
                }
            }
            _onDone = onDone;
            _onProgress = onProgress;
            CacheMP3();
        }

        public string GetFilePath()
        {
            // The file name is the last segment of Url, placed in the temp directory.
            return Path.Combine(Instances.FileSystem.Temp.FullName, Path.GetFileName(Url));
        }

        private void CacheMP3()
        {
            if (_isBeingCached) {
                return;
            }
            _isBeingCached = true;
            try {    
                WebOperations.DownloadFileAsync(
                    Url, 
                    Instances.FileSystem.Temp, 
                    Path.GetFileName(Url), 
                    e => MP3Saved(e.Cancelled || e.Error != null ? null : GetFilePath()), 
                    DownloadProgress);
            } catch {
                // If starting the download throws, the failure is reported the same way, as a null
                // path.
                _isBeingCached = false;
                MP3Saved(null);
            }
        }

        private void MP3Saved(string path)
        {
            _isBeingCached = false;
            if (_onDone != null) {
                _onDone(path);
            }
        }

        private void DownloadProgress(DownloadProgressChangedEventArgs e)
        {
            if (_onProgress != null) {
                _onProgress(e);
            }
        }
    }
}
