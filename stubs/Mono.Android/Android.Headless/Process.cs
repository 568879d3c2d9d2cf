// The app's process as Xamarin.Android sets it up before any of the app's code runs: .NET's
// "My Documents" (Personal) folder is the app's files folder.
using System;
using System.Runtime.CompilerServices;

namespace Android.Headless
{
    public static partial class Device
    {
        [ModuleInitializer]
        internal static void StartProcess()
        {
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Folder("data", PackageName, "files"));
        }
    }
}
