/*
 * Queues mobile project files and converts them one at a time on background tasks, reporting
 * progress to an optional attached binder. Add and Abort run on their own tasks and edit the
 * shared `_workingQueue` under a lock on that list. Run starts ProcessNextFile only when no
 * processing task is running. ProcessNextFile takes the head of the queue, sets CurrentFile and
 * hands the file to a new Processor; the callback given to Process clears that state and pulls the
 * next file, until an empty queue raises OnWorkStateChanged with false. Notify forwards events to
 * the binder, filtered by project id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Objects.Mobile;
using System.Linq;
using Android.OS;

namespace Alvonix.Objects.Converter
{
    public class Converter
    {
        /// <summary>
        /// A binder whose ProjectId equals this value receives notifications for every project, not
        /// just one.
        /// </summary>
        public const int ANDROID_SERVICE_WRAPPER_BOUND = -1;

        public MobileProjectFile CurrentFile { get; private set; }

        /// <summary>
        /// Null while detached; Notify then drops every event without starting a task.
        /// </summary>
        private IConverterBinder _binder;
        /// <summary>
        /// First-in first-out; every read and write of the contents in Add, AbortProject, Abort and
        /// ProcessNextFile holds a lock on this list.
        /// </summary>
        private readonly List<MobileProjectFile> _workingQueue;
        private Task _processTask;
        private Processor _processor;

        /// <summary>
        /// Created on the first call to Get and reused afterwards.
        /// </summary>
        private static Converter _instance;
        public static Converter Get()
        {
            return _instance ?? (_instance = new Converter());
        }

        internal Converter()
        {
            CurrentFile = null;
            _workingQueue = new List<MobileProjectFile>();
            // An unstarted task has status Created rather than Running, so the first Run is
            // allowed to start processing.
            _processTask = new Task(() => {});
        }

        public event EventHandler<bool> OnWorkStateChanged;

        public bool IsBeingConverted(MobileProjectFile file)
        {
            // Matches by LocalId, so a different object for the same file still counts as being
            // converted.
            return CurrentFile != null && CurrentFile.LocalId == file.LocalId;
        }

        public void Attach(IConverterBinder binder)
        {
            _binder = binder;
        }

        public void Detach()
        {
            _binder = null;
        }

        public void AddProject(MobileProject project, bool isRetriveFilesFromDb = false)
        {
            if (isRetriveFilesFromDb) {
                // The files are queued only once the database load completes, so this method
                // returns before anything is added.
                project.GetAllFilesFromLocalDatabase().ContinueWith(t => {
                    Add(t.Result.Files);
                });
            } else {
                Add(project.Files);
            }
        }

        public void Add(MobileProjectFile file)
        {
            Add(new List<MobileProjectFile> { file });
        }

        public void Add(List<MobileProjectFile> files)
        {
            Task.Factory.StartNew(() => {
                lock (_workingQueue) {
                    // Example: if the queue already holds LocalId 5 and the input is 5 (not ready)
                    // and 7 (ready), nothing is added, because 5 is already queued and 7 is ready.
                    files = files.Where(t => !t.IsReady() && !_workingQueue.Select(q => q.LocalId).Contains(t.LocalId)).ToList();
                    foreach (MobileProjectFile file in files) {
                        if (!IsBeingConverted(file)) {
                            _workingQueue.Add(file);
                        }
                    }
                }
                // Raised with true whenever the queue is non-empty after the add, even if work was
                // already running.
                if (_workingQueue.Count > 0 && OnWorkStateChanged != null) {
                    OnWorkStateChanged(this, true);
                }
                Run();
            });
        }

        public void AbortProject(MobileProject project)
        {
            lock (_workingQueue) {
                // The current file is locked separately, and added only if it belongs to the same
                // project.
                var files = _workingQueue.Where(t => t.ProjectId == project.Id).ToList();
                if (CurrentFile != null) {
                    lock (CurrentFile) {
                        if (CurrentFile.ProjectId == project.Id) {
                            files.Add(CurrentFile);
                        }
                    }
                }
                if (files.Any()) {
                    // Abort does its work on a new task, so the queue removal happens after this
                    // lock is released.
                    Abort(files);
                }
            }
        }

        public void Abort(List<MobileProjectFile> files)
        {
            Task.Factory.StartNew(() => {
                var internalIds = files.Select(t => t.LocalId).ToList();
                // The running file is stopped through its processor before the queued copies are
                // removed.
                if (CurrentFile != null && internalIds.Contains(CurrentFile.LocalId)) {
                    AbortCurrentFile();
                }
                lock (_workingQueue) {
                    _workingQueue.RemoveAll(f => files.Select(s => s.LocalId).Contains(f.LocalId));
                }

                foreach (MobileProjectFile file in files) {
                    // Every file passed in is reported as aborted, including files that were not
                    // in the queue.
                    Notify(NotificationType.ProjectFileAborted, file);
                }
                // Resumes processing if files remain and no processing task is running.
                Run();
            });
        }

        private void Run()
        {
            if (CanStartNewTask()) {
                _processTask = Task.Factory.StartNew(ProcessNextFile);
            }
        }

        private void ProcessNextFile()
        {
            MobileProjectFile file = null;
            lock (_workingQueue) {
                if (!_workingQueue.Any()) {
                    if (OnWorkStateChanged != null) {
                        OnWorkStateChanged(this, false);
                    }
                    return;
                }
                file = _workingQueue.First();
                _workingQueue.RemoveAt(0);
            }
            // CurrentFile is set before the Processor is built, so IsBeingConverted already sees
            // this file.
            _processor = new Processor(CurrentFile = file, this);
            _processor.Process(() => {
                CurrentFile = null;
                _processor = null;
                // The next file is processed inside the completion callback, not in a new task
                // started by Run.
                ProcessNextFile();
            });
        }

        private bool CanStartNewTask()
        {
            return _workingQueue.Count > 0 && (_processTask == null || _processTask.Status != TaskStatus.Running);
        }

        private void AbortCurrentFile()
        {
            if (_processor != null && CurrentFile != null) {
                // The id is captured so the abort callback clears CurrentFile only if it still
                // refers to the aborted file and not to one started later.
                var curFileId = CurrentFile.LocalId;
                _processor.Abort(() => 
                    {
                        if (CurrentFile != null && CurrentFile.LocalId == curFileId) {
                            CurrentFile = null;
                        }
                        ProcessNextFile();
                    });
            }
        }

        internal enum NotificationType
        {
            ProjectFileStatusUpdated,
            ProjectFileRemoved,
            ProjectFilesAdded,
            ProjectFileAborted,
            ProjectFileDownloadProgress
        }

        internal void Notify(NotificationType type, object data)
        {
            if (_binder == null) {
                return;
            }
            // Each notification runs on its own long-running task, so the binder never blocks the
            // caller, and separate notifications have no guaranteed order.
            Task.Factory.StartNew(() => {
                switch (type) {
                    case NotificationType.ProjectFileStatusUpdated:
                        var file = (MobileProjectFile)data;
                        if ((file.ProjectId == _binder.ProjectId) || _binder.ProjectId == ANDROID_SERVICE_WRAPPER_BOUND) {
                            _binder.OnProjectFileStatusUpdated(file);
                        }
                        break;
                    case NotificationType.ProjectFileAborted:
                        file = (MobileProjectFile)data;
                        if ((file.ProjectId == _binder.ProjectId) || _binder.ProjectId == ANDROID_SERVICE_WRAPPER_BOUND) {
                            _binder.OnProjectFileAborted(file);
                        }
                        break;
                    case NotificationType.ProjectFilesAdded:
                        var files = (List<MobileProjectFile>)data;
                        // The project is taken from the first file; an empty list reaches only a
                        // binder bound with ANDROID_SERVICE_WRAPPER_BOUND.
                        if ((files.Count > 0 && files[0].ProjectId == _binder.ProjectId) || _binder.ProjectId == ANDROID_SERVICE_WRAPPER_BOUND) {
                            _binder.OnProjectFilesAdded(files);
                        }
                        break;
                    case NotificationType.ProjectFileDownloadProgress:
                        // For this type, data must be a pair of the file and its download progress
                        // arguments.
                        var fp = (KeyValuePair<MobileProjectFile, System.Net.DownloadProgressChangedEventArgs>)data;
                        if (fp.Key.ProjectId == _binder.ProjectId || _binder.ProjectId == ANDROID_SERVICE_WRAPPER_BOUND) {
                            _binder.OnProjectFileDownloadProgress(fp.Key, fp.Value);
                        }
                        break;
                }
            }, TaskCreationOptions.LongRunning);
        }
    }
}
