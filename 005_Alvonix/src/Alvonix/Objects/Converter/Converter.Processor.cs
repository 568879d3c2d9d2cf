/*
 * Moves one project file through its conversion on the server: upload, polling for status,
 * downloading the resulting MP3, and reporting the download back. Processor loops on the file's
 * LocalStatus, runs the matching blocking step, and repeats until the file reaches an end status
 * or an abort is seen. Every step saves the file and reports changes through the Converter's
 * Notify. A single request payload is reused for every post and refreshed by UpdatePayload just
 * before each one. Additional files reported by the server are added to the project and handed to
 * the converter.
 */
namespace Alvonix.Objects.Converter
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using Eltadex.Infrastructure;
    using Eltadex.Xamarin;
    using static global::Objects.Enums;
    using global::Objects.Mobile;
    using RestSharp;
    #endregion

    /// <summary>
    /// Handles one file per instance. Nothing runs until Process is called, and Process blocks the
    /// calling thread until the file finishes or is aborted.
    /// </summary>
    public class Processor
    {
        #region Instance ---------------------------------------------------

        private readonly MobileProjectFile _file;
        private readonly Converter _converter;
        private readonly ConvertionRequestPayload _requestPayload;
        /// <summary>
        /// Checked only at the start of each loop pass and after the polling delay, so an upload or
        /// download already in progress runs to completion first.
        /// </summary>
        private bool _abortFlag;
        /// <summary>
        /// Whichever of Process or Abort ran last sets this, so after Abort only the abort callback
        /// runs.
        /// </summary>
        private Action _onFinish;

        #endregion

        #region CONSTRUCTORS -----------------------------------------------

        public Processor(MobileProjectFile file, Converter converter)
        {
            _file = file;
            _converter = converter;
            _requestPayload = new ConvertionRequestPayload();

            // A file that failed earlier is reset so the status loop starts it over, and listeners
            // are told about the reset status.
            if (_file.IsFailed())
            {
                _file.ResetLocalStatus();
                _converter.Notify(Converter.NotificationType.ProjectFileStatusUpdated, _file);
            }
        }

        #endregion

        #region METHODS ----------------------------------------------------

        /// <summary>
        /// Only raises the flag. The callback is invoked later, on the thread running Process, when
        /// the loop next checks the flag. If Process is not running, it is never invoked.
        /// </summary>
        public void Abort(Action onAbort)
        {
            _onFinish = onAbort;
            _abortFlag = true;
        }

        public void Process(Action onFinish)
        {
            _onFinish = onFinish;
            PerformNextAction();
        }

        #endregion

        #region PRIVATE METHODS --------------------------------------------
        /// <summary>
        /// One step per call: the step changes LocalStatus, and the method then calls itself to act
        /// on the new status. It therefore nests once per upload, poll or download until an end
        /// status returns.
        /// </summary>
        private void PerformNextAction()
        {
            if (_abortFlag)
            {
                _onFinish();
                return;
            }

            switch (_file.LocalStatus)
            {
                case MobileProjectFile.MobileStatus.Created:
                case MobileProjectFile.MobileStatus.Uploading:
                    Upload();
                    break;
                case MobileProjectFile.MobileStatus.WaitingInLocalQueue:
                case MobileProjectFile.MobileStatus.WaitingInServerQueue:
                case MobileProjectFile.MobileStatus.Processing:
                    // Blocks the thread between status queries. The delay comes from app settings
                    // and is cast to int.
                    Task.Delay((int) AppSettings.Get(false).ConverterQueryServerDelayMS).Wait();
                    // Checked again so that an abort arriving during the wait skips the next
                    // server request.
                    if (_abortFlag)
                    {
                        _onFinish();
                        return;
                    }
                    GetStatusFromServer();
                    break;
                case MobileProjectFile.MobileStatus.Downloading:
                    Download();
                    break;
                // End statuses: the callback runs and the recursion stops.
                case MobileProjectFile.MobileStatus.Ready:
                case MobileProjectFile.MobileStatus.NotAllowed:
                case MobileProjectFile.MobileStatus.UploadingFailed:
                case MobileProjectFile.MobileStatus.ProcessingFailed:
                case MobileProjectFile.MobileStatus.DownloadingFailed:
                    _onFinish();
                    return;
            }

            PerformNextAction();
        }
        /// <summary>
        /// Saves the user only when the server's page count differs from the stored one.
        /// </summary>
        private void UpdateUserPagesIfNeeded(ConvertionResponsePayload payload)
        {
            var user = MobileUser.Get(false);
            if (user.PagesLeft != payload.PagesLeft)
            {
                user.PagesLeft = payload.PagesLeft;
                user.Save();
            }
        }

        private void Upload()
        {
            // Prepare the payload for the request
            UpdatePayload();

            // Stays null on later attempts, so the post carries only the payload fields.
            List<FileParameter> fileParams = null;

            // If the project was not already created on the server, then this is the first time for 
            // the upload, add the file as part of this request.
            if ((_file.Id < 1 || _file.ServerStatus == ProjectFileStatus.ErrorUnknown) && _file.IsFromPhysicalFile)
            {
                // For a physical file, TextOriginal holds its local path. The bytes are read here
                // and sent under its file name.
                var fileName = Path.GetFileName(_file.TextOriginal);
                fileParams = new List<FileParameter>
                {
                    FileParameter.Create(fileName, File.ReadAllBytes(_file.TextOriginal), fileName)
                };
            }

            // Update the new local status
            _file.LocalStatus = MobileProjectFile.MobileStatus.Uploading;
            _converter.Notify(Converter.NotificationType.ProjectFileStatusUpdated, _file);

            // Create the request
            var response = Instances.Network.RestPost<ConvertionResponsePayload>("projectfile/Upload", _requestPayload, fileParams);

            // Apply the server response
            if (IsValidResponse(response))
            {
                // Both the server status and the returned values are applied before saving, so
                // later requests carry the Id the server assigned.
                _file.SetLocalStatus(response.Data.Status);
                UpdateValues(response.Data.File);
            }
            else
            {
                // A failed upload saves and returns before any additional-file or page-count
                // handling, and the loop then ends on UploadingFailed.
                _file.LocalStatus = MobileProjectFile.MobileStatus.UploadingFailed;
                Save();
                return;
            }

            Save();

            CheckForAdditionalFiles(response.Data);

            UpdateUserPagesIfNeeded(response.Data);
        }

        /// <summary>
        /// Runs once per processor: after the flag is set, later responses' file lists are ignored.
        /// Example: the server lists Ids 5, 6 and 7 and the project already has 5, so 6 and 7 are
        /// added as WaitingInLocalQueue.
        /// </summary>
        private void CheckForAdditionalFiles(ConvertionResponsePayload convertionResponsePayload)
        {
            // Are there additional files to download?
            if (!_requestPayload.KnowsAboutAdditionalFiles &&
                convertionResponsePayload.AdditionalFiles != null &&
                convertionResponsePayload.AdditionalFiles.Count > 0)
            {
                _requestPayload.KnowsAboutAdditionalFiles = true;

                // Load from DB
                _file.Project.GetAllFilesFromLocalDatabase().Wait();
                // The project's Files are reloaded from the database first, so the Id comparison
                // sees files that other processors have saved.
                var exsistingFiles = _file.Project.Files.Select(t => t.Id).ToList();

                // Filter out the ones that are already in the database
                var filteredFiles = convertionResponsePayload.AdditionalFiles.Where(t => !exsistingFiles.Contains(t.Id)).ToList();
                if (filteredFiles.Count > 0)
                {
                    // Add the files to the project
                    _file.Project.AddFiles(filteredFiles, MobileProjectFile.MobileStatus.WaitingInLocalQueue);

                    // Add the files to the converter
                    _converter.Add(filteredFiles);
                    _converter.Notify(Converter.NotificationType.ProjectFilesAdded, filteredFiles);
                }
            }
        }

        /// <summary>
        /// A null file from the server changes nothing. Otherwise these fields are overwritten,
        /// including Id and DownloadLink.
        /// </summary>
        private void UpdateValues(MobileProjectFile mobileProjectFile)
        {
            if (mobileProjectFile == null)
                return;

            _file.AudioDuration = mobileProjectFile.AudioDuration;
            _file.Id = mobileProjectFile.Id;
            _file.DownloadLink = mobileProjectFile.DownloadLink;
            _file.TextOriginal = mobileProjectFile.TextOriginal;
            _file.TextTranslated = mobileProjectFile.TextTranslated;
        }

        /// <summary>
        /// The local name is the last segment of DownloadLink. A non-empty file already at that
        /// path is treated as downloaded and marked Ready with no network call and no SetDownloaded
        /// report.
        /// </summary>
        private void Download()
        {
            var localDirPath = Utils.GetMp3Path();
            var fileName = Path.GetFileName(_file.DownloadLink);
            var localFullPath = Path.Combine(localDirPath, fileName);
            var fileInfo = new FileInfo(localFullPath);
            // A zero-length file left by an interrupted download counts as not downloaded.
            var isDownloading = !fileInfo.Exists || fileInfo.Length == 0; // In case some exception happened.

            if (isDownloading)
            {
                _file.LocalStatus = MobileProjectFile.MobileStatus.Downloading;
                _converter.Notify(Converter.NotificationType.ProjectFileStatusUpdated, _file);

                // Any error or cancellation marks DownloadingFailed. The flag is cleared only
                // after Save, so the waiting loop sees the final status. SetDownloadedOnServer
                // runs after the flag is cleared, so the loop may resume while it is still
                // posting.
                Action<AsyncCompletedEventArgs> onComplete = comp =>
                {
                    var wasCanceled = comp.Error != null || comp.Cancelled;
                    if (wasCanceled)
                    {
                        _file.LocalStatus = MobileProjectFile.MobileStatus.DownloadingFailed;
                    }
                    else
                    {
                        _file.LocalStatus = MobileProjectFile.MobileStatus.Ready;
                        _file.Mp3PathLocal = localFullPath;
                    }
                    Save();
                    isDownloading = false;

                    if (!wasCanceled)
                    {
                        SetDownloadedOnServer();
                    }
                };

                // Progress events are forwarded as a file-and-progress pair so listeners can tell
                // which file they belong to.
                Action<DownloadProgressChangedEventArgs> onProgress = p =>
                {
                    _converter.Notify(Converter.NotificationType.ProjectFileDownloadProgress, new KeyValuePair<MobileProjectFile, DownloadProgressChangedEventArgs>(_file, p));
                };

                WebOperations.DownloadFileAsync(_file.DownloadLink, new DirectoryInfo(localDirPath), fileName, onComplete, onProgress);

                // Polls the flag that the completion callback captures, once per second, keeping
                // Download synchronous for the status loop.
                while (isDownloading)
                {
                    Task.Delay(1000).Wait();
                }
                // Returns without the Save below, because the completion callback has already
                // saved.
                return;
            }
            else
            {
                _file.LocalStatus = MobileProjectFile.MobileStatus.Ready;
                _file.Mp3PathLocal = localFullPath;
            }

            Save();
        }

        /// <summary>
        /// Any exception is swallowed, and the file stays Ready whether or not the server accepts
        /// the report. Only a valid response updates the page count.
        /// </summary>
        private void SetDownloadedOnServer()
        {
            try
            {
                UpdatePayload();
                var response = Instances.Network.RestPost<ConvertionResponsePayload>("projectfile/SetDownloaded", _requestPayload);
                if (IsValidResponse(response))
                {
                    UpdateUserPagesIfNeeded(response.Data);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An invalid response leaves the status unchanged, so the loop waits and queries again.
        /// </summary>
        private void GetStatusFromServer()
        {
            UpdatePayload();
            var response = Instances.Network.RestPost<ConvertionResponsePayload>("projectfile/GetStatus", _requestPayload);
            if (IsValidResponse(response))
            {
                _file.SetLocalStatus(response.Data.Status);
                UpdateValues(response.Data.File);
                Save();

                CheckForAdditionalFiles(response.Data);

                UpdateUserPagesIfNeeded(response.Data);
            }
        }

        private bool IsValidResponse<T>(IRestResponse<T> response) where T : class, new()
        {
            return WebOperations.IsValidResponse(response);
        }

        /// <summary>
        /// Notifies by default. No caller here passes false.
        /// </summary>
        private void Save(bool isNotify = true)
        {
            _file.Save();
            if (isNotify)
            {
                _converter.Notify(Converter.NotificationType.ProjectFileStatusUpdated, _file);
            }
        }

        /// <summary>
        /// The request type follows the local status. Fields a branch leaves untouched keep their
        /// values from the previous request; for example, SetDownloaded still carries the empty
        /// Data set while querying.
        /// </summary>
        private void UpdatePayload()
        {
            // Update
            _requestPayload.ProjectId = _file.ProjectId;
            // This is the server Id, which stays below 1 until an upload response supplies it
            // through UpdateValues.
            _requestPayload.ProjectFileId = _file.Id;

            switch (_file.LocalStatus)
            {
                case MobileProjectFile.MobileStatus.Created:
                case MobileProjectFile.MobileStatus.Uploading:
                    _requestPayload.RequestType = ConvertionRequestPayload.ConvertionRequestType.NewProjectFile;
                    _requestPayload.Data = _file.TextOriginal;
                    _requestPayload.HasFile = _file.IsFromPhysicalFile;
                    _requestPayload.FilePassword = _file.Password;
                    break;
                case MobileProjectFile.MobileStatus.WaitingInLocalQueue:
                case MobileProjectFile.MobileStatus.WaitingInServerQueue:
                case MobileProjectFile.MobileStatus.Processing:
                    _requestPayload.RequestType = ConvertionRequestPayload.ConvertionRequestType.QueryStatus;
                    _requestPayload.LastKnownServerStatus = _file.ServerStatus;
                    _requestPayload.Data = string.Empty;
                    break;
                case MobileProjectFile.MobileStatus.Downloading:
                case MobileProjectFile.MobileStatus.Ready:
                    _requestPayload.RequestType = ConvertionRequestPayload.ConvertionRequestType.SetDownloaded;
                    break;
            }
        }

        #endregion
    }
}
