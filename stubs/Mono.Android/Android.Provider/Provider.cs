// Stand-in for android.provider: the column names and the device's secure settings the app reads.
using System;
using Android.Content;

namespace Android.Provider
{
    public sealed partial class MediaStore
    {
        public sealed partial class MediaColumns
        {
            public const string Data = "_data";
            public const string DisplayName = "_display_name";
        }
    }

    public sealed partial class OpenableColumns
    {
        public const string DisplayName = "_display_name";
        public const string Size = "_size";
    }

    public sealed partial class Settings
    {
        public sealed partial class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The device's id (one per device folder), or null for other settings.</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                    return null;
                var file = System.IO.Path.Combine(Android.Headless.Device.Folder("system"), "android_id");
                if (!System.IO.File.Exists(file))
                    System.IO.File.WriteAllText(file, Guid.NewGuid().ToString("N").Substring(0, 16));
                return System.IO.File.ReadAllText(file);
            }
        }
    }
}

namespace Android.Hardware
{
    /// <summary>Stand-in for android.hardware.Camera: the headless device has no camera.</summary>
    public partial class Camera : Java.Lang.Object
    {
        public static int NumberOfCameras
        {
            get { return 0; }
        }

        public static Camera Open(int cameraId)
        {
            throw new Java.Lang.RuntimeException("Fail to connect to camera service");
        }
    }

    public enum CameraFacing
    {
        Back = 0,
        Front = 1,
    }
}

namespace Android.Service.Wallpaper
{
    /// <summary>Stand-in for android.service.wallpaper (002 imports the namespace).</summary>
    public abstract partial class WallpaperService : Android.App.Service
    {
    }
}
