// Stand-in for the wrapper library's DriveUtils (Google.Apis.Util) as the app calls it: listing,
// looking up and downloading Drive files. The Drive is DriveService.RootFolder on the device, so a
// download is a copy into the folder the app names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Google.Apis.Authentication.OAuth2;
using Google.Apis.Drive.v2;
using DriveFile = Google.Apis.Drive.v2.Data.File;

namespace Google.Apis.Util
{
    public static partial class DriveUtils
    {
        /// <summary>
        /// The MIME type Drive reports for a file, by its extension.
        /// </summary>
        static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", "text/plain" },
            { ".pdf", "application/pdf" },
            { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".gdoc", "application/vnd.google-apps.document" },
            { ".html", "text/html" },
            { ".htm", "text/html" },
            { ".epub", "application/epub+zip" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png", "image/png" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" }
        };

        /// <summary>
        /// The files whose MIME type matches one of mimeTypes ("image/*" matches every image), by
        /// title; with isRecursive the files in sub-folders too. No types lists every file.
        /// </summary>
        public static Task<List<DriveFile>> FetchFiles(DriveService service, bool isRecursive, params string[] mimeTypes)
        {
            return Task<List<DriveFile>>.Factory.StartNew(() =>
            {
                service.CheckAuthenticated();

                var root = DriveService.RootFolder;
                if (!Directory.Exists(root))
                    return new List<DriveFile>();

                return Directory.EnumerateFiles(root, "*", isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                    .Select(path => ToDriveFile(root, path))
                    .Where(f => mimeTypes == null || mimeTypes.Length == 0 || mimeTypes.Any(m => IsMatch(f.MimeType, m)))
                    .OrderBy(f => f.Title)
                    .ToList();
            });
        }

        /// <summary>
        /// The file with the given id; null when there is none.
        /// </summary>
        public static Task<DriveFile> GetFile(DriveService service, string fileId, GoogleAuthenticator authenticator)
        {
            return Task<DriveFile>.Factory.StartNew(() =>
            {
                service.CheckAuthenticated();

                var path = GetPath(fileId);
                return path != null && System.IO.File.Exists(path) ? ToDriveFile(DriveService.RootFolder, path) : null;
            });
        }

        /// <summary>
        /// Copies the file into directory, under fileName or, when that is empty, its title, and
        /// gives the copy's path.
        /// </summary>
        public static Task<string> Download(DriveFile file, GoogleAuthenticator authenticator, string directory, string fileName)
        {
            return Task<string>.Factory.StartNew(() =>
            {
                if (authenticator == null || !authenticator.IsAuthenticated)
                    throw new UnauthorizedAccessException("Drive needs a signed-in Google account.");

                var source = GetPath(file.Id);
                if (source == null || !System.IO.File.Exists(source))
                    throw new FileNotFoundException("No such Drive file.", file.Id);

                Directory.CreateDirectory(directory);
                var target = Path.Combine(directory, string.IsNullOrEmpty(fileName) ? file.Title : fileName);
                System.IO.File.Copy(source, target, true);
                return target;
            });
        }

        static DriveFile ToDriveFile(string root, string path)
        {
            string mimeType;
            if (!mimeTypes.TryGetValue(Path.GetExtension(path), out mimeType))
                mimeType = "application/octet-stream";

            return new DriveFile
            {
                Id = Path.GetRelativePath(root, path).Replace('\\', '/'),
                Title = Path.GetFileName(path),
                MimeType = mimeType,
                FileSize = new FileInfo(path).Length
            };
        }

        /// <summary>
        /// The device path of a file id; null for an id that leaves the Drive folder.
        /// </summary>
        static string GetPath(string fileId)
        {
            if (string.IsNullOrEmpty(fileId))
                return null;

            var root = Path.GetFullPath(DriveService.RootFolder);
            var path = Path.GetFullPath(Path.Combine(root, fileId));
            return path.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal) ? path : null;
        }

        static bool IsMatch(string mimeType, string pattern)
        {
            if (pattern.EndsWith("/*", StringComparison.Ordinal))
                return mimeType.StartsWith(pattern.Substring(0, pattern.Length - 1), StringComparison.OrdinalIgnoreCase);
            return string.Equals(mimeType, pattern, StringComparison.OrdinalIgnoreCase);
        }
    }
}
