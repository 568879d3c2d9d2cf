/*
 * Carried by OnStatusUpdate: the 1-based current page, the total page count and the build status.
 */
namespace Alvonix.Droid.Services.AudioBookCreator
{
    public class AudioBookCreatorStatus
    {
        public enum Status
        {
            InProgress,
            Error,
            Done,
        }

        public int FilesCount { get; set; }
        public int CurrentFile { get; set; }
        public Status CurrentStatus { get; set; }
    }
}
