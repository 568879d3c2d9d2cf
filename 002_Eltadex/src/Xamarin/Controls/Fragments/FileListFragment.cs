/*
 * Shows one device folder as a tappable list and moves through the folder tree as folders are
 * tapped. OnActivityCreated loads the first folder, and every tap on a folder row calls
 * RefreshFilesList again. Each successful refresh builds a fresh list and a fresh adapter, and
 * only then updates CurrentDirectory. GetRowView draws rows from the current _adapter and
 * _hasParent, so both are replaced on each refresh. A folder that cannot be read returns early and
 * keeps the previous adapter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;

namespace Eltadex.Xamarin.Controls.Fragments
{
    /// <summary>
    /// Lists one folder of the device: ".." first (except at the root), then its visible folders,
    /// then its files with one of FilesExtensionsToDisplay (all files when the list is empty).
    /// Tapping a folder opens it; tapping a file hands it to OnItemClick.
    /// </summary>
    public class FileListFragment : ListFragment
    {
        /// <summary>
        /// Rebuilt on every successful refresh; OnListItemClick and GetRowView both index into it
        /// by row position.
        /// </summary>
        private ListViewAdapter<FileSystemInfo> _adapter;
        /// <summary>
        /// True when row 0 holds the parent folder, which GetRowView then labels "..".
        /// </summary>
        private bool _hasParent;

        /// <summary>
        /// Entries match with or without a leading dot and in any case, so "PDF" and ".pdf" both
        /// show report.pdf.
        /// </summary>
        public List<string> FilesExtensionsToDisplay { get; set; }

        public string InitialDirectory { get; set; }

        public Action<FileSystemInfo> OnItemClick { get; set; }

        public DirectoryInfo CurrentDirectory { get; private set; }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // A null or empty InitialDirectory falls back to the root of external storage.
            RefreshFilesList(string.IsNullOrEmpty(InitialDirectory) ? Android.OS.Environment.ExternalStorageDirectory.AbsolutePath : InitialDirectory);
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            var item = _adapter[position];
            // Folders open in place, and the ".." row is a folder too, so tapping it goes up one
            // level; files go to OnItemClick only when one is set.
            if (item.IsDirectory())
                RefreshFilesList(item.FullName);
            else if (OnItemClick != null)
                OnItemClick(item);
        }

        /// <summary>
        /// Shows the folder; a folder that cannot be read leaves the list as it was.
        /// </summary>
        public void RefreshFilesList(string directory)
        {
            var dir = new DirectoryInfo(directory);
            var items = new List<FileSystemInfo>();
            try
            {
                // Parent is null only at the file system root, so the root gets no ".." row.
                _hasParent = dir.Parent != null;
                if (_hasParent)
                    items.Add(dir.Parent);

                // The ordinal case-insensitive sort gives "alpha, Beta, gamma" rather than putting
                // capitals first.
                items.AddRange(dir.GetDirectories().Where(d => d.IsVisible()).OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase));
                items.AddRange(dir.GetFiles().Where(f => f.IsVisible() && IsDisplayed(f)).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase));
            }
            catch (UnauthorizedAccessException)
            {
                // Returning here leaves CurrentDirectory and the shown adapter as they were.
                return;
            }
            catch (IOException)
            {
                return;
            }

            // Set only after the listing succeeded, so it always names the folder on screen.
            CurrentDirectory = dir;
            _adapter = new ListViewAdapter<FileSystemInfo>(Activity, items) { GetViewFunction = GetRowView };
            ListAdapter = _adapter;
        }

        private bool IsDisplayed(FileInfo file)
        {
            if (FilesExtensionsToDisplay == null || FilesExtensionsToDisplay.Count == 0)
                return true;

            // ".pdf" becomes "pdf"; a file with no extension gives "", which matches only an entry
            // of "" or ".".
            var ext = file.Extension.TrimStart('.');
            return FilesExtensionsToDisplay.Any(t => string.Equals(t.TrimStart('.'), ext, StringComparison.OrdinalIgnoreCase));
        }

        private View GetRowView(int position, View convertView, ViewGroup parent)
        {
            // Android passes a recycled row as convertView when it has one, so the layout is
            // inflated only for new rows.
            var view = convertView ?? Activity.LayoutInflater.Inflate(Resource.Layout.file_picker_list_item, parent, false);
            var item = _adapter[position];

            // The using disposes only the managed wrapper that FindViewById returned; the Android
            // view stays in the row.
            using (var image = view.FindViewById<ImageView>(Resource.Id.file_picker_image))
                image.SetImageResource(item.IsDirectory() ? Resource.Drawable.folder : Resource.Drawable.file);
            // Row 0 must be labelled ".." here, because the parent's Name would otherwise show
            // that folder's own name.
            using (var text = view.FindViewById<TextView>(Resource.Id.file_picker_text))
                text.Text = position == 0 && _hasParent ? ".." : item.Name;

            return view;
        }
    }
}
