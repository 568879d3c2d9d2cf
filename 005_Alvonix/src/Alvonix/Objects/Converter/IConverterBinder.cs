/*
 * Callbacks a converter calls for one project, named by ProjectId: files added, a file aborted, a
 * file status update, and download progress given as DownloadProgressChangedEventArgs.
 */
using System.Collections.Generic;
using System.Net;
using Objects.Mobile;

namespace Alvonix.Objects.Converter
{
    public interface IConverterBinder
    {
        long ProjectId { get; }
        void OnProjectFilesAdded(List<MobileProjectFile> files);
        void OnProjectFileAborted(MobileProjectFile file);
        void OnProjectFileStatusUpdated(MobileProjectFile file);
        void OnProjectFileDownloadProgress(MobileProjectFile file, DownloadProgressChangedEventArgs args);
    }
}
