/*
 * Gathers extension helpers for the Android client: reading streams and content URIs, activity
 * chores (loading dialog, keyboard, toasts, fragment swaps, reload), view animations, file
 * attribute checks, density conversion, loading images from URLs and formatting colors. Most
 * activity helpers run their work through RunOnUiThread, so background threads can call them.
 * ShowLoading and HideLoading share one fragment tag, so HideLoading finds and removes the dialog
 * that ShowLoading added. LoadFromUrlCache keeps each download as a file in the temp folder, while
 * LoadFromUrl decodes straight from the network stream on a pool thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Stream = System.IO.Stream;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Service.Wallpaper;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Fragments;
using Java.Net;
using Xamarin.Media;

namespace Eltadex.Xamarin.Infrastructure
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Copies everything left in the stream into a byte array, reading 16 KB chunks until Read
        /// returns 0. A 40 KB stream takes reads of 16, 16 and 8 KB, then a fourth read that
        /// returns 0. The stream is neither rewound nor closed here.
        /// </summary>
        public static byte[] ReadFully(this Stream input)
        {
            var buffer = new byte[16 * 1024];
            using (var ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Queries the MediaStore data column for the URI, which for media entries holds a file
        /// path. With no cursor the URI's own path is returned; otherwise the value from the first
        /// row is returned.
        /// </summary>
        public static string GetRealPath(this Android.Net.Uri uri, ContentResolver resolver)
        {
            ICursor cursor = resolver.Query(uri, new string[] {MediaStore.MediaColumns.Data}, null, null, null);
            if (cursor == null)
            {
                return uri.Path;
            }
            else
            {
                cursor.MoveToFirst();
                return cursor.GetString(cursor.GetColumnIndex(MediaStore.MediaColumns.Data));
            }
        }

        /// <summary>
        /// Returns the display name from the first row the resolver gives for the URI.
        /// </summary>
        public static string GetFileName(this Android.Net.Uri uri, ContentResolver resolver)
        {
            ICursor cursor = resolver.Query(uri, new string[] { OpenableColumns.DisplayName }, null, null, null);
            cursor.MoveToFirst();
            return cursor.GetString(cursor.GetColumnIndex(OpenableColumns.DisplayName));
        }

        /// <summary>
        /// Shows a ProgressDialogFragment under the tag "progresDialogFragment" on the UI thread.
        /// Any fragment already holding that tag is removed in the same transaction that Show
        /// receives, so repeated calls replace the dialog instead of stacking another.
        /// </summary>
        public static void ShowLoading(this Activity act, string title = null, string content = null, bool isCancelable = false)
        {
            act.RunOnUiThread(() =>
            {
                using (var ft = act.FragmentManager.BeginTransaction())
                {
                    //Remove fragment else it will crash as it is already added to backstack
                    Fragment prev = act.FragmentManager.FindFragmentByTag("progresDialogFragment");
                    if (prev != null)
                        ft.Remove(prev);

                    using (ProgressDialogFragment fragProgressLoading = ProgressDialogFragment.Create(title, content, isCancelable))
                    {
                        // Add the fragment to the activity
                        fragProgressLoading.Show(ft, "progresDialogFragment");
                    }
                }
            });
        }

        /// <summary>
        /// Removes the fragment that ShowLoading tagged, if there is one. CommitAllowingStateLoss
        /// lets the removal go through after the activity has saved its state, where a plain Commit
        /// would throw. When no such fragment exists, the transaction is left uncommitted.
        /// </summary>
        public static void HideLoading(this Activity act)
        {
            act.RunOnUiThread(() =>
            {
                using (var ft = act.FragmentManager.BeginTransaction())
                {
                    Fragment prev = act.FragmentManager.FindFragmentByTag("progresDialogFragment");
                    if (prev != null)
                        ft.Remove(prev).CommitAllowingStateLoss();
                }
            });
        }

        /// <summary>
        /// Returns the first child of the activity's content frame, which is the root of the layout
        /// set with SetContentView.
        /// </summary>
        public static ViewGroup GetRootView(this Activity act)
        {
            return (ViewGroup)act.FindViewById<ViewGroup>(Android.Resource.Id.Content).GetChildAt(0);
        }
        
        /// <summary>
        /// Hides the soft keyboard for the focused view. When nothing has focus, CurrentFocus is
        /// null and the exception is swallowed, so the call does nothing.
        /// </summary>
        public static void HideKeyboard(this Activity act)
        {
            try
            {
                (act.GetSystemService(Context.InputMethodService) as InputMethodManager).HideSoftInputFromWindow(act.CurrentFocus.WindowToken, 0);
            }
            catch
            {
            }
        }

        public static void ReplaceFragment<T>(this Activity act, int container, T fragment) where T : Android.App.Fragment, new()
        {
            act.RunOnUiThread(() =>
            {
                using (var ft = act.FragmentManager.BeginTransaction())
                {
                    // The passed fragment instance is used; a fresh T is created through the
                    // new() constraint only when none is given.
                    ft.Replace(container, fragment ?? new T()).Commit();
                }
            });
        }

        public static void Toast(this Activity act, int resource, ToastLength length = ToastLength.Long)
        {
            act.Toast(act.GetText(resource), length);
        }

        public static void Toast(this Activity act, string txt, ToastLength length = ToastLength.Long)
        {
            act.RunOnUiThread(() =>
            {
                using (var toast = Android.Widget.Toast.MakeText(act, txt, length))
                {
                    toast.Show();
                }
            });
        }

        /// <summary>
        /// Restarts the activity in place with the same intent. Transitions are zeroed before and
        /// after Finish, and the intent gets NoAnimation, so neither the close nor the relaunch
        /// animates.
        /// </summary>
        public static void Reload(this Activity act)
        {
            act.OverridePendingTransition(0, 0);
            act.Intent.AddFlags(ActivityFlags.NoAnimation);
            act.Finish();
            act.OverridePendingTransition(0, 0);
            act.StartActivity(act.Intent);
        }

        /// <summary>
        /// Toggles a view with a vertical slide. A visible view slides up by its own height and
        /// becomes Gone when the animation ends; for a 200 px view that is 0 to -200. Any other
        /// view is made Visible first and slides down into place from one height above. onComplete
        /// runs when either direction finishes.
        /// </summary>
        public static void SlideView(this View view, int duration = 500, Action onComplete = null)
        {
            Android.Views.Animations.TranslateAnimation translate = null;
            if (view.Visibility == ViewStates.Visible)
            {
                translate = new Android.Views.Animations.TranslateAnimation(0f, 0f, 0f, -1f * view.Height);
                translate.AnimationEnd += (s, e) => { view.Visibility = ViewStates.Gone; };
            }
            else
            {
                view.Visibility = ViewStates.Visible;
                translate = new Android.Views.Animations.TranslateAnimation(0f, 0f, -1f * view.Height, 0f);
            }

            if (onComplete != null)
            {
                translate.AnimationEnd += (s, e) => onComplete();
            }
            translate.Duration = duration;
            view.Animation = translate;
            translate.Dispose();
        }

        /// <summary>
        /// Uses this view's own window token, so the caller need not know which view has focus.
        /// Failures are swallowed.
        /// </summary>
        public static void HideKeyboard(this View v)
        {
            try
            {
                (v.Context.GetSystemService(Context.InputMethodService) as InputMethodManager).HideSoftInputFromWindow(v.WindowToken, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pulses alpha between from and to. Reverse mode makes each repeat run back the other way:
        /// with the defaults it fades 0.4 to 1.0 over 1.5 s, back to 0.4, and so on for
        /// int.MaxValue repeats.
        /// </summary>
        public static void AnimateOpacity(this View v, int times = int.MaxValue, float from = 0.4f, float to = 1.0f, int duration = 1500)
        {
            using (var animation1 = new Android.Views.Animations.AlphaAnimation((float)from, (float)to))
            {
                animation1.Duration = duration;
                animation1.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
                animation1.RepeatCount = times;
                v.StartAnimation(animation1);
            }
        }

        /// <summary>
        /// Slides the view horizontally over 2 s, and FillAfter holds it at the end. When X is 0 or
        /// more, the target is -(Width - X): a 300 px view at X 0 ends at -300, past the left edge.
        /// A negative X slides it back to 0.
        /// </summary>
        public static void Toggle(this View v)
        {
            float startX = v.GetX();
            float endX = (startX >= 0) ? -1 * (v.Width - startX) : 0;

            using (var animation1 = new Android.Views.Animations.TranslateAnimation(startX, endX, v.GetY(), v.GetY()))
            {
                animation1.Duration = 2000;
                animation1.FillAfter = true;
                v.StartAnimation(animation1);
            }
        }

        public static Android.Views.LayoutInflater GetLayoutInflater(this Context context)
        {
            LayoutInflater inflater = context.GetSystemService("layout_inflater").JavaCast<LayoutInflater>();
            return inflater;
        }

        /// <summary>
        /// Retruns true if given FileSystemInfo describes an existing directory, false if not. 
        /// </summary>
        public static bool IsDirectory(this FileSystemInfo fsi)
        {
            // Null counts as not a directory; otherwise the Directory attribute bit decides.
            if (fsi == null) return false;
            return (fsi.Attributes & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// Retruns true if given FileSystemInfo describes an existing file, false if not. 
        /// </summary>
        public static bool IsFile(this FileSystemInfo fsi)
        {
            // This is the negation of IsDirectory, so a null argument returns true here.
            return !fsi.IsDirectory();
        }

        /// <summary>
        /// Returns true when the Hidden bit is clear; the local is true exactly when the entry is
        /// hidden. Null gives false.
        /// </summary>
        public static bool IsVisible(this FileSystemInfo fsi)
        {
            if (fsi == null) return false;
            bool isVisible = (fsi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
            return !isVisible;
        }

        /// <summary>
        /// The device argument is ignored; the running OS's SDK level is compared with Honeycomb,
        /// API 11.
        /// </summary>
        public static bool IsApi11OrNewer(this Eltadex.Xamarin.Base.Infrastructure.Device device)
        {
            return Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb;
        }

        /**
         * This method converts dp unit to equivalent pixels, depending on device density. 
         * 
         * @param     matrix      DisplayMetrics object of your Context, use: getResources().getDisplayMetrics();
         * @param     dp      A value in dp (density independent pixels) unit. Which we need to convert into pixels
         * @return    A int value to represent px equivalent to dp depending on device density
         */
        public static int DpToPixels(this DisplayMetrics matrix, int dp)
        {
            // Multiplies by density, adds 0.5, then rounds half to even. Density 1.5 and 10 dp
            // give 15 + 0.5 = 15.5, which rounds to 16.
            return (int)Math.Round(dp * matrix.Density + 0.5f);
        }
        /**
         * This method converts device specific pixels to density independent pixels.
         * 
         * @param     matrix      DisplayMetrics class object of your Context, use: getResources().getDisplayMetrics();
         * @param     px      A value in px (pixels) unit. Which we need to convert into db
         * @return    A float value to represent dp equivalent to px value
         * */
        public static int PxToDp(this DisplayMetrics matrix, int px)
        {
            // Divides by density, adds 0.5 and rounds the same way. Density 2 and 30 px give 15 +
            // 0.5 = 15.5, which rounds to 16.
            return (int)Math.Round((px / matrix.Density + 0.5f));
        }

        public static async void LoadFromUrlCache(this ImageView iv, string url, int inSampleSize = 1, bool isDisposeImage = true)
        {
            // The cache name comes from Utils.MD5Encryption of the lowercased URL, so URLs that
            // differ only in letter case share one file.
            string md5 = Utils.MD5Encryption(url.ToLower());
            string path = System.IO.Path.Combine(Instances.FileSystem.Temp.FullName, md5);
            // Downloads only when no cached file exists; an existing file is decoded as it is.
            if (!File.Exists(path))
            {
                using (var wc = new WebClient())
                {
                    bool hasError = false;
                    try
                    {
                        var downloadTask = wc.DownloadFileTaskAsync(url, path);
                        await downloadTask;
                        if (downloadTask.IsFaulted)
                            return;
                    }
                    catch
                    {
                        hasError = true;
                    }
                    // After a failed download, a random number is appended to the path and the
                    // download is tried once more. The decode below reads from this new path.
                    // Errors in this second try are ignored.
                    if (hasError)
                    {
                        path = path + new Random().Next(0, Int32.MaxValue);
                        try
                        {
                            await wc.DownloadFileTaskAsync(url, path);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            Android.Graphics.Bitmap copy = null;
            using (var options = new BitmapFactory.Options
                                {
                                    InPurgeable = true,	
                                    InDither = false,
                                    InSampleSize = inSampleSize
                                })
            {
                bool isBad = false;
                var attemps = 5;
                try
                {
                    copy = await Android.Graphics.BitmapFactory.DecodeFileAsync(path, options);
                    if (copy == null)
                        isBad = true;
                }
                catch
                {
                    isBad = true;
                }
                // Each failed decode forces a garbage collection and doubles InSampleSize, for up
                // to five more attempts. Starting from 1, the sizes go 2, 4, 8, 16, 32, and each
                // step halves the width and height again.
                while (isBad && attemps > 0)
                {
                    GC.Collect();
                    options.InSampleSize = options.InSampleSize * 2;
                    attemps--;
                    try
                    {
                        copy = await Android.Graphics.BitmapFactory.DecodeFileAsync(path, options);
                        isBad = copy == null;
                    }
                    catch
                    {
                        copy = null;
                    }
                }
            }
            // If every attempt failed, copy stays null and the view is left unchanged.
            if (copy != null)
            {
                iv.SetImageBitmap(copy);
                if (isDisposeImage)
                    copy.Dispose();
            }
        }

        public static void LoadFromUrl(this ImageView iv, string url, Activity act, int dividePicSizeBy = 1, bool isRecycleResources = true)
        {
            // The URL is built on the calling thread, so a malformed URL throws here rather than
            // inside the task.
            var aUrl = new Java.Net.URL(url);

            Task.Factory.StartNew(() =>
            {
                Bitmap bmp;
                using (var options = new BitmapFactory.Options())
                {
                    options.InPurgeable = true;
                    options.InDither = false;
                    options.InInputShareable = true;
                    // RGB_565 takes 2 bytes per pixel instead of 4. InSampleSize is set only for
                    // divisors above 1.
                    options.InPreferredConfig = Bitmap.Config.Rgb565;
                    if (dividePicSizeBy > 1)
                        options.InSampleSize = dividePicSizeBy;
                    using (aUrl)
                    {
                        try
                        {
                            bmp = BitmapFactory.DecodeStream(aUrl.OpenConnection().InputStream, null, options);
                        }
                        catch
                        {
                            bmp = null;
                        }
                    }
                }
                // Activity validity is checked here and again on the UI thread, because the
                // activity can become invalid between posting the callback and running it.
                if (bmp != null && act != null && ActivityUI.IsActivityValid(act))
                {
                    act.RunOnUiThread(() =>
                    {
                        if (iv != null && ActivityUI.IsActivityValid(act) && bmp != null)
                        {
                            try
                            {
                                iv.SetImageBitmap(bmp);
                                if (isRecycleResources)
                                    bmp.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    });
                }
            }).ContinueWith(t =>
            {
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public static void SaveToGallery(this MediaFile file)
        {
            Media.SaveImageToGallery(file.Path);
        }

        public static Bitmap Scale(this MediaFile file, int maxSize)
        {
            return Media.ScaleImage(file.Path, maxSize);
        }

        /// <summary>
        /// Writes the bitmap as JPEG at quality 90, creating or overwriting the file. Flush(true)
        /// pushes the data to the storage device before the stream closes.
        /// </summary>
        public static void SaveToFile(this Android.Graphics.Bitmap b, string path)
        {
            FileStream fs = new FileStream(path, FileMode.Create);
            b.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 90, fs);
            fs.Flush(true);
            fs.Close();
        }

        /// <summary>
        /// Formats the color as #AARRGGBB: A 255, R 0, G 128, B 255 gives "#FF0080FF".
        /// </summary>
        public static string ToStringARGB(this Android.Graphics.Color c, bool isIncludeHash = true)
        {
            return ExtensionMethods.ToStringColor(new byte[] { c.A, c.R, c.G, c.B }, isIncludeHash);
        }

        public static string ToStringRGB(this Android.Graphics.Color c, bool isIncludeHash = true)
        {
            return ExtensionMethods.ToStringColor(new byte[] { c.R, c.G, c.B }, isIncludeHash);
        }

        static string ToStringColor(byte[] bytes, bool isIncludeHash)
        {
            // BitConverter.ToString gives uppercase hex pairs joined by dashes, such as
            // "FF-00-80"; removing the dashes leaves "FF0080".
            return (isIncludeHash ? "#" : "") + BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
