// Stand-in for java.io.File: a path on the device's file system.
using System;
using System.IO;

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// A null parent throws here, unlike Java, which then uses the child alone as the path.
        /// </summary>
        public File(File parent, string child)
            : this(System.IO.Path.Combine(parent.path, child))
        {
        }

        public File(string parent, string child)
            : this(System.IO.Path.Combine(parent, child))
        {
        }

        public string Path
        {
            get { return path; }
        }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(path); }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(path.TrimEnd('/')); }
        }

        public string Parent
        {
            get { return System.IO.Path.GetDirectoryName(AbsolutePath.TrimEnd('/')); }
        }

        public File ParentFile
        {
            get { return Parent == null ? null : new File(Parent); }
        }

        public bool IsDirectory
        {
            get { return Directory.Exists(path); }
        }

        public bool IsFile
        {
            get { return System.IO.File.Exists(path); }
        }

        public bool Exists()
        {
            return IsFile || IsDirectory;
        }

        public long Length()
        {
            return IsFile ? new FileInfo(path).Length : 0;
        }

        public bool Mkdirs()
        {
            if (IsDirectory)
                return false;
            Directory.CreateDirectory(path);
            return true;
        }

        /// <summary>
        /// A non-empty directory makes Directory.Delete throw IOException here, where Java's delete
        /// returns false.
        /// </summary>
        public bool Delete()
        {
            if (IsFile)
                System.IO.File.Delete(path);
            else if (IsDirectory)
                Directory.Delete(path);
            else
                return false;
            return true;
        }

        public override string ToString()
        {
            return path;
        }
    }
}
