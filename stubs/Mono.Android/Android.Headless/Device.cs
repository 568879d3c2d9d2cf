// Stand-in for the phone itself: the state a device keeps that no single Android class owns
// (its folders, its network, what it has shown to the user). The headless device fills this in
// further; the Android stand-in classes read and record through it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Headless
{
    public static partial class Device
    {
        static string root;

        /// <summary>The device's own folder (one per run unless ALVONIX_DEVICE_DIR names one).</summary>
        public static string Root
        {
            get
            {
                if (root == null)
                {
                    root = System.Environment.GetEnvironmentVariable("ALVONIX_DEVICE_DIR");
                    if (string.IsNullOrEmpty(root))
                        root = Path.Combine(Path.GetTempPath(), "alvonix-device-" + System.Environment.ProcessId);
                    Directory.CreateDirectory(root);
                }
                return root;
            }
            set
            {
                root = value;
                Directory.CreateDirectory(root);
            }
        }

        /// <summary>A folder under the device root, created on first use.</summary>
        public static string Folder(params string[] parts)
        {
            var path = Path.Combine(Root, Path.Combine(parts));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>The package name the app runs under (the manifest's, once the device reads it).</summary>
        public static string PackageName = "com.alvonix.droid";

        public static int VersionCode = 1;

        public static string VersionName = "1.0";

        /// <summary>Whether the device has a network connection.</summary>
        public static bool IsConnected = true;

        /// <summary>Toasts shown, oldest first.</summary>
        public static readonly List<Android.Widget.Toast> Toasts = new List<Android.Widget.Toast>();

        /// <summary>Dialogs shown, oldest first.</summary>
        public static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();

        /// <summary>Exceptions thrown by work run on the UI thread (they would crash the app on a phone).</summary>
        public static readonly List<Exception> Crashes = new List<Exception>();
    }
}
