// Stand-in for Xamarin.Mobile (Xamarin.Media: MediaPicker, MediaFile, store options;
// Xamarin.Contacts: AddressBook, Contact). The device has no camera; picking a photo takes the
// newest picture in the device's Pictures folder; the address book holds the device's contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Media
{
    public enum CameraDevice
    {
        Rear,
        Front,
    }

    public enum VideoQuality
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }

    public class StoreMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class StoreCameraMediaOptions : StoreMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
    }

    public class StoreVideoOptions : StoreCameraMediaOptions
    {
        public TimeSpan DesiredLength { get; set; } = TimeSpan.FromMinutes(10);
        public VideoQuality Quality { get; set; } = VideoQuality.High;
    }

    public sealed class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }

        public void Dispose()
        {
        }
    }

    public class MediaPicker
    {
        internal const string ExtraPath = "path";
        internal const string ExtraAction = "action";

        readonly Context _context;

        public MediaPicker(Context context)
        {
            _context = context;
        }

        /// <summary>The device has no camera.</summary>
        public bool IsCameraAvailable
        {
            get { return Android.Hardware.Camera.NumberOfCameras > 0; }
        }

        public bool PhotosSupported
        {
            get { return true; }
        }

        public bool VideosSupported
        {
            get { return true; }
        }

        /// <summary>
        /// The stub ignores the options, and MediaPickerActivity cancels every "camera" request.
        /// Xamarin.Media instead opens the camera and stores the photo under the given Directory
        /// and Name.
        /// </summary>
        public Intent GetTakePhotoUI(StoreCameraMediaOptions options)
        {
            return new Intent(_context, typeof(MediaPickerActivity)).PutExtra(ExtraAction, "camera");
        }

        public Intent GetPickPhotoUI()
        {
            return new Intent(_context, typeof(MediaPickerActivity)).PutExtra(ExtraAction, "pick");
        }
    }

    public static class MediaPickerExtensions
    {
        /// <summary>The picked file a MediaPicker result carries.</summary>
        public static Task<MediaFile> GetMediaFileExtraAsync(this Intent self, Context context)
        {
            var path = self?.GetStringExtra(MediaPicker.ExtraPath);
            if (string.IsNullOrEmpty(path))
                return Task.FromException<MediaFile>(new ArgumentException("The intent holds no media file", nameof(self)));
            return Task.FromResult(new MediaFile(path));
        }
    }

    /// <summary>
    /// The picker screen. Picking takes the newest picture in the device's Pictures folder (the
    /// user's choice on a phone); with no picture, or for the camera the device lacks, it is
    /// canceled.
    /// </summary>
    [Activity(Label = "Media Picker")]
    public class MediaPickerActivity : Activity
    {
        static readonly string[] Pictures = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            string picked = null;
            if (Intent.GetStringExtra(MediaPicker.ExtraAction) == "pick")
            {
                var folder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).AbsolutePath;
                // Subfolders are searched too, and the extension test ignores case, so a.JPG
                // counts. Of several matches, the most recently written file wins. A missing
                // Pictures folder makes Directory.GetFiles throw rather than cancel.
                picked = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                    .Where(f => Pictures.Contains(System.IO.Path.GetExtension(f).ToLowerInvariant()))
                    .OrderByDescending(File.GetLastWriteTimeUtc)
                    .FirstOrDefault();
            }
            if (picked == null)
                SetResult(Result.Canceled);
            else
                SetResult(Result.Ok, new Intent().PutExtra(MediaPicker.ExtraPath, picked));
            Finish();
        }
    }
}

namespace Xamarin.Contacts
{
    public class Phone
    {
        public string Number { get; set; }
        public string Label { get; set; }
    }

    public class Email
    {
        public string Address { get; set; }
        public string Label { get; set; }
    }

    public class Contact
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public IEnumerable<Phone> Phones { get; set; } = new List<Phone>();
        public IEnumerable<Email> Emails { get; set; } = new List<Email>();
    }

    /// <summary>The device's contacts.</summary>
    public class AddressBook : IEnumerable<Contact>
    {
        /// <summary>The contacts stored on the device.</summary>
        public static readonly List<Contact> DeviceContacts = new List<Contact>();

        public AddressBook(Context context)
        {
        }

        /// <summary>
        /// The stub ignores this setting, because enumeration always yields a copy of
        /// DeviceContacts as it stands.
        /// </summary>
        public bool PreferContactAggregation { get; set; }

        public Task<bool> RequestPermission()
        {
            return Task.FromResult(true);
        }

        public IEnumerator<Contact> GetEnumerator()
        {
            lock (DeviceContacts)
                return DeviceContacts.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
