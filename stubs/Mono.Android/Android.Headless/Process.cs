// The app's process as Xamarin.Android sets it up before any of the app's code runs: .NET's
// "My Documents" (Personal) folder is the app's files folder.
using System;
using System.Runtime.CompilerServices;

namespace Android.Headless
{
    public static partial class Device
    {
        // The stand-in is the app's process here, which is what a module initializer is for.
#pragma warning disable CA2255
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void StartProcess()
        {
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Folder("data", PackageName, "files"));
        }
    }
}
