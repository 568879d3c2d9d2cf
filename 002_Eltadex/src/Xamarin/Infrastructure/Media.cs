/*
 * Provides camera capture defaults, EXIF rotation lookup, bitmap down-sampling and rotation, async
 * image download and media-scanner notification. ScaleImage is the main path: it reads only the
 * image bounds, picks a power-of-two sample size, decodes, and then optionally rotates using
 * GetImageAngle and CorrentInvertion. The capture options use Instances.FileSystem, which is
 * created lazily on first use.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Threading.Tasks;
using RestSharp;
using Android.Hardware;
using Android.Content;
using Android.Graphics;
using Xamarin.Contacts;
using Android.Media;
using SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Android.OS;
using Android.App;
using Android.Net;
using Xamarin.Media;
namespace Eltadex.Xamarin.Infrastructure
{
	public static class Media
    {
		/// <summary>
		/// Directory receives only the Name of the temp folder, its last path segment, not its full
		/// path; capture uses the front camera at medium quality.
		/// </summary>
		public static StoreVideoOptions GetDefaultVideoStoreOptions()
        {
            return new StoreVideoOptions()
            {
                DefaultCamera = CameraDevice.Front,
                Directory = Instances.FileSystem.Temp.Name,
                Name = "video",
                Quality = VideoQuality.Medium
            };
        }

		public static StoreCameraMediaOptions GetDefaultPhotoStoreOptions()
        {
            return new StoreCameraMediaOptions()
            {
                DefaultCamera = CameraDevice.Front,
                Directory = Instances.FileSystem.Temp.Name,
                Name = "photo.jpg"
            };
        }

		/// <summary>
		/// The CameraFacing value is cast directly to the camera id passed to Camera.Open.
		/// </summary>
		public static Android.Hardware.Camera GetCameraInstance(CameraFacing face = CameraFacing.Back)
        {
            try
            {
                return Android.Hardware.Camera.Open((int)face);
            }
            #region catches

            catch (Exception) { throw; }
            #endregion
        }

		/// <summary>
		/// Returns the clockwise rotation in degrees for the EXIF orientation. A missing tag reads
		/// as Normal, and Normal or any flip or transpose value returns 0.
		/// </summary>
		public static int GetImageAngle(String path)
        {
            int rotate = 0;

            using (ExifInterface imageExif = new ExifInterface(path))
            {
                int orientation = imageExif.GetAttributeInt(
                        ExifInterface.TagOrientation,
                        (int)Orientation.Normal);


                switch (orientation)
                {
                    case (int)Orientation.Rotate90:
                        rotate = 90;
                        break;

                    case (int)Orientation.Rotate270:
                        rotate = 270;
                        break;

                    case (int)Orientation.Rotate180:
                        rotate = 180;
                        break;
                }
            }

            return rotate;
        }

		/// <summary>
		/// When the angle is 0 the same bitmap comes back; otherwise a new rotated, filtered copy
		/// is returned and the caller still owns the source. For example, 90 degrees turns a
		/// 400x300 bitmap into 300x400.
		/// </summary>
		public static Bitmap CorrentInvertion(Bitmap bmp, int angle)
        {
            if (angle == 0)
            {
                return bmp;
            }

            using (Matrix matrix = new Matrix())
            {
                matrix.PostRotate(angle);
                return Bitmap.CreateBitmap(bmp, 0, 0, bmp.Width, bmp.Height, matrix, true);
            }
        }

		public static Bitmap ScaleImage(String path, int maxSize, bool isCorrectInvertion = false)
        {
            // InJustDecodeBounds makes the first decode fill only OutWidth and OutHeight, without
            // allocating pixels.
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true,
                InDither = true
            };

            int scale = 1;
            int angle = GetImageAngle(path);

            BitmapFactory.DecodeFile(path, options);

            if (options.OutHeight > maxSize || options.OutWidth > maxSize)
            {
                // The sample size is 2 raised to the rounded log base 0.5 of maxSize / longest
                // side. With maxSize 1000, a 4000 px side gives 0.25, then 2, then scale 4, for
                // 1000 px. A 3000 px side gives about 1.58, which rounds to 2, so scale 4 gives
                // 750 px. A 1200 px side gives about 0.26, which rounds to 0, so scale 1 keeps
                // 1200 px, above maxSize.
                scale = (int)Math.Pow(2,
                 (int)Math.Round(Math.Log(maxSize / (double)Math.Max(options.OutHeight, options.OutWidth)) / Math.Log(0.5)));
            }

            options.Dispose();

            // options now refers to a fresh Options object, since the bounds-only one was disposed
            // just above; only the sample size and purgeable flag are set on it.
            using (BitmapFactory.Options o = options = new BitmapFactory.Options())
            {
                options.InPurgeable = true;
                options.InSampleSize = scale;

                Bitmap bmp = BitmapFactory.DecodeFile(path, options);

                // Rotates only when the caller asks for it and EXIF reports a rotation; the
                // unrotated decode is disposed once the rotated copy exists.
                if (isCorrectInvertion && angle > 0)
                {
                    Bitmap bmpRotated = CorrentInvertion(bmp, angle);
                    bmp.Dispose();
                    return bmpRotated;
                }

                return bmp;
            }
        }

		public static Task<Bitmap> BitmapFromURL(string url, Action<Bitmap> success, Action<Bitmap, Exception> fail = null, Action<Bitmap> always = null)
        {
			// All callbacks run on the pool thread, not the UI thread. Without fail, an exception
			// faults the returned task. With fail, the task returns bmp, which is null, or the
			// decoded bitmap if success threw. always runs in both cases through finally, before
			// any exception reaches the task.
			return Task.Factory.StartNew<Bitmap>(() =>
            {
                Bitmap bmp = null;
                try
                {
                    var imageUrl = new Java.Net.URL(url);
                    bmp = BitmapFactory.DecodeStream(imageUrl.OpenConnection().InputStream);
                    if (success != null) success(bmp);
                    return bmp;
                }
                catch (Exception ex)
                {
                    if (fail == null) throw;
                    fail(bmp, ex);
                    return bmp;
                }
                finally
                {
                    if (always != null) always(bmp);
                }
            });

        }

		/// <summary>
		/// Only asks the media scanner to index the file at path, through a broadcast; it does not
		/// copy or move the file.
		/// </summary>
		public static void SaveImageToGallery(string path)
        {
            using (Intent i = new Intent(Intent.ActionMediaScannerScanFile))
            {
                i.SetData(Android.Net.Uri.FromFile(new Java.IO.File(path)));
                Application.Context.SendBroadcast(i);
            }
        }
    }
}
