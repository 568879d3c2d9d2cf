// The device starts an app the way Android does: it reads the manifest (package, version) and
// the app's attributes ([Application], [Activity(MainLauncher = true)], [IntentFilter], [Service]), loads its
// resources, creates the application object and runs Application.OnCreate on the UI thread, then
// starts the launcher activity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Headless
{
    public static partial class Device
    {
        /// <summary>The app's assembly once booted.</summary>
        public static Assembly AppAssembly { get; private set; }

        /// <summary>The running application object.</summary>
        public static Application App { get; private set; }

        /// <summary>The activity classes the app declares, with their [Activity] attributes.</summary>
        public static readonly Dictionary<Type, ActivityAttribute> Activities = new Dictionary<Type, ActivityAttribute>();

        /// <summary>The intent filters of the app's activities ([IntentFilter]): what other apps may start them with.</summary>
        public static readonly Dictionary<Type, IntentFilterAttribute[]> IntentFilters = new Dictionary<Type, IntentFilterAttribute[]>();

        /// <summary>The service classes the app declares ([Service]).</summary>
        public static readonly List<Type> Services = new List<Type>();

        /// <summary>The activity the launcher starts ([Activity(MainLauncher = true)]).</summary>
        public static Type LauncherActivity { get; private set; }

        /// <summary>
        /// The folder holding the app's Resources/ and AndroidManifest.xml (the app's project copies
        /// them to the output): the program's folder, else the app assembly's; null when neither.
        /// </summary>
        public static string FindAppFolder(Assembly app)
        {
            var starts = new[] { AppContext.BaseDirectory, Path.GetDirectoryName(app.Location) };
            foreach (var start in starts.Where(s => !string.IsNullOrEmpty(s)))
            {
                if (File.Exists(Path.Combine(start, "AndroidManifest.xml")) && Directory.Exists(Path.Combine(start, "Resources")))
                    return start;
            }
            return null;
        }

        /// <summary>Reads package name and version from the manifest (kept as they are when it has none).</summary>
        public static void ReadManifest(string file)
        {
            if (file == null || !File.Exists(file))
                return;
            var manifest = XDocument.Load(file).Root;
            XNamespace android = AndroidNs;
            PackageName = (string)manifest.Attribute("package") ?? PackageName;
            // The app's files folder is under its own package's data folder.
            StartProcess();
            var code = (string)manifest.Attribute(android + "versionCode");
            if (code != null)
                VersionCode = int.Parse(code);
            VersionName = (string)manifest.Attribute(android + "versionName") ?? VersionName;
        }

        static Type[] TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>
        /// Boots the app: manifest, attributes and resources are read, the application object is
        /// created and OnCreate runs, then the launcher activity starts. Returns when the UI thread
        /// has run all that is due.
        /// </summary>
        public static Application Boot(Assembly app, string appFolder = null)
        {
            AppAssembly = app;
            appFolder = appFolder ?? FindAppFolder(app);
            if (appFolder != null)
                ReadManifest(Path.Combine(appFolder, "AndroidManifest.xml"));
            var types = TypesOf(app);
            Type applicationClass = null;
            foreach (var type in types)
            {
                if (type.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(type))
                    applicationClass = type;
                var activity = type.GetCustomAttribute<ActivityAttribute>();
                if (activity != null && !type.IsAbstract)
                {
                    Activities[type] = activity;
                    var filters = type.GetCustomAttributes<IntentFilterAttribute>().ToArray();
                    if (filters.Length > 0)
                        IntentFilters[type] = filters;
                    if (activity.MainLauncher)
                        LauncherActivity = type;
                }
                if (type.GetCustomAttribute<ServiceAttribute>() != null && !type.IsAbstract)
                    Services.Add(type);
            }
            var resourceClass = types.FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static) != null);
            LoadResources(resourceClass, appFolder == null ? null : Path.Combine(appFolder, "Resources"));
            ResourceIdManager.UpdateIdValues();

            Ui.Send(() =>
            {
                var type = applicationClass ?? typeof(Application);
                var javaCtor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
                App = javaCtor != null
                    ? (Application)javaCtor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : (Application)Activator.CreateInstance(type, true);
                App.OnCreate();
            });
            if (LauncherActivity == null)
                throw new InvalidOperationException("The app has no activity with MainLauncher = true");
            StartLauncher();
            return App;
        }

        /// <summary>
        /// The user taps the app's icon: the launcher activity starts when the task has no
        /// activity left; a task still running just comes back to the front, as on Android.
        /// </summary>
        public static void Launch()
        {
            if (CurrentActivity == null)
                StartLauncher();
        }

        static void StartLauncher()
        {
            var launch = new Intent(App, LauncherActivity);
            launch.SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask);
            StartActivity(App, launch, -1);
            Ui.WaitIdle();
        }
    }
}
