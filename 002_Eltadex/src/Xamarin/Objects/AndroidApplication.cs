/*
 * Runs once per process start as the Android application object. It stores the installed version
 * code and name in static properties, sends unhandled managed exceptions to an overridable
 * LogException, records whether the version changed since the last launch, and builds the shared
 * device info. It also offers a press-twice-to-quit helper and an exception formatter for
 * subclasses' logging. SaveCurrentAppVersion reads AppVersionCode, so it must run after OnCreate
 * has read the package info.
 */
using System;
using Environment = System.Environment;
using System.Runtime;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Eltadex.Xamarin.Infrastructure;
using Java.Security;
using Xamarin;
using Android;
using Android.Content.Res;
using Android.Widget;

namespace Eltadex.Xamarin.Objects
{
    public class AndroidApplication : Application
    {
        private Toast _quitToast;
        private bool _quitFlag;

        /// <summary>
        /// Becomes true when a version code was stored before and differs from the current one; a
        /// fresh install leaves it false.
        /// </summary>
        public bool IsAppUpdated
        {
            get;
            private set;
        }

        public static int AppVersionCode
        {
            get;
            private set;
        }

        public static string AppVersionName
        {
            get;
            private set;
        }

        /// <summary>
        /// This handle constructor lets the runtime create the managed peer for the Java
        /// application object.
        /// </summary>
        public AndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            using (var info = Context.PackageManager.GetPackageInfo(Context.PackageName, PackageInfoFlags.MetaData))
            {
                AppVersionCode = info.VersionCode;
                AppVersionName = info.VersionName;
            }
            // Sends exceptions the Android runtime raises to LogException; Dispose detaches the
            // same handler.
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;

            this.SaveCurrentAppVersion();
            Instances.DeviceInfo = new Eltadex.Xamarin.Base.Infrastructure.Device(Eltadex.Xamarin.Base.Infrastructure.Device.Platform.Android, Build.VERSION.Release, Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId),
                                                                                Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels, Resources.DisplayMetrics.Density);
        }

        protected override void Dispose(bool disposing)
        {
            AndroidEnvironment.UnhandledExceptionRaiser -= AndroidEnvironment_UnhandledExceptionRaiser;
            base.Dispose(disposing);
        }
        
        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            if (e.Exception != null)
                this.LogException(e.Exception);
        }
        
        /// <summary>
        /// This is empty here, so unhandled exceptions are dropped unless a subclass overrides it.
        /// </summary>
        protected virtual void LogException(Exception ex, string message = "")
        {
        }


        /// <summary>
        /// Needs two calls within 3 s to quit. The first call sets the flag and shows the toast,
        /// and a delayed callback clears both after 3000 ms. A second call while the flag is still
        /// set goes to OnQuit.
        /// </summary>
        public void QuitApp(Context ctx, int resToastText)
        {
            if (this._quitFlag)
            {
                this.OnQuit(ctx);
            }
            else
            {
                this._quitFlag = true;
                this._quitToast = Toast.MakeText(ctx, resToastText, ToastLength.Long);
                this._quitToast.Show();
                using (global::Android.OS.Handler handler = new global::Android.OS.Handler())
                {
                    handler.PostDelayed(delegate
                    {
                        this._quitFlag = false;
                        this._quitToast.Dispose();
                        this._quitToast = null;
                    }, 3000L);
                }
            }
        }

        protected virtual void OnQuit(Context ctx)
        {
            if (_quitToast != null)
                this._quitToast.Cancel();
            Activity act = ctx as Activity;
            if (act != null)
            {
                // FinishAffinity, available from API 16, finishes this activity and those below it
                // in the task that share its affinity. Older versions finish only the given
                // activity.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                {
                    act.FinishAffinity();
                }
                else
                {
                    act.Finish();
                }
            }
        }

        void SaveCurrentAppVersion()
        {
            using (var prefs = Application.Context.GetSharedPreferences(PackageName + "_preferences", FileCreationMode.Private))
            {
                // -1 means no version was ever stored. With 5 stored and a current code of 6, the
                // flag is set and 6 is written. With -1 on a first install, the code is written
                // without setting the flag.
                var lastVersionCode = prefs.GetInt("appVersion", -1);
                if (lastVersionCode != AppVersionCode)
                {
                    if (lastVersionCode != -1)
                    {
                        IsAppUpdated = true;
                    }
                    using (var editor = prefs.Edit())
                    {
                        editor.PutInt("appVersion", AppVersionCode).Commit();
                    }
                }
            }
        }

        protected static string BuildMessageFromException(Exception e, string message = "")
        {
            string st = String.Empty;
            try
            {
                st = AppVersionCode + " (" + AppVersionName + ") SDK: " + Build.VERSION.SdkInt + Environment.NewLine;

                if (!string.IsNullOrEmpty(message))
                    st += message + Environment.NewLine;

                st += "\t\tMESSAGE: " + e.Message + Environment.NewLine;
                // The case-insensitive regex tries "System" first, so it removes each "System" and
                // turns "System.Web" into ".Web".
                st += (e.Source != null) ? "\t\tURL:" + System.Text.RegularExpressions.Regex.Replace(e.Source.ToString(), "System|System.Web|System.Data", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase) + Environment.NewLine : "";
                st += "\t\tSTACK TRACE:" + Environment.NewLine + "\t\t\t" + e.StackTrace + Environment.NewLine;
                st += "\t\tTARGET SITE:" + e.TargetSite + Environment.NewLine;

                // Walks the whole inner-exception chain and appends one block per level; e is
                // reassigned so each pass reads the next inner exception.
                while (e.InnerException != null)
                {
                    st += "\t\tINNER MESSAGE:" + e.InnerException.Message + Environment.NewLine;
                    st += "\t\tINNER SOURCE:" + e.InnerException.Source + Environment.NewLine;
                    st += "\t\tINNER STACK TRACE:" + Environment.NewLine + e.InnerException.StackTrace + Environment.NewLine;
                    st += "\t\tINNER TARGET SITE:" + e.InnerException.TargetSite + Environment.NewLine;
                    e = e.InnerException;
                }
            }
            catch (Exception ex)
            {
                // A failure while formatting is appended to the text built so far instead of
                // propagating.
                st += "WTF?! EXCEPTION BUILDING THE EXCEPTION!! - " + ex.Message;
            }
            return st;
        }
    }
}
