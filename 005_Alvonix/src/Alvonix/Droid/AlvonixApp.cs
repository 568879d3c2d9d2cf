/*
 * Application entry point that runs once per process before any activity. OnCreate starts the
 * media player service, registers the app's entity types with the shared database in two batches,
 * and sets up the shared Facebook and network clients. Last, it creates the document and MP3
 * folders, retrying once with the alternate-directory flag set. Every exception logged through the
 * application is also posted to the server as the current user plus a built message. The same
 * server call is public and static, so views can report errors without a reference to the
 * application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Eltadex;
using Eltadex.Infrastructure;
using Eltadex.Xamarin;
using Eltadex.Xamarin.Objects;
using Eltadex.Xamarin.Social.Facebook;
using Objects.LibriVox;
using Objects.Mobile;
using Alvonix.Droid.Services.Player;
using Alvonix.Objects;
using RestSharp;

namespace Alvonix.Droid
{
    [Application(Debuggable = false)]
    public class AlvonixApp : AndroidApplication
    {
        private const bool IS_DEBUG_VERSION = true;
		public AlvonixApp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The service is started first, so it runs before the database and network are set up; the
		/// rest of OnCreate does not wait for it.
		/// </summary>
		public override void OnCreate()
		{
			base.OnCreate();
			// The Intent is wrapped in using so its Java peer is released once StartService has
			// queued the start request.
			using (Intent ttt = new Intent(
                ApplicationContext,
                Java.Lang.Class.FromType(typeof(MediaPlayerService))))
			{
				StartService(ttt);
			}
			// The app's own mobile types form the first batch, and the book catalog types follow
			// as a second batch.
			Eltadex.Xamarin.Instances.Database.Populate(new List<Type>
			                                         	{
			                                         		typeof (MobileUser),
			                                         		typeof (MobileProject),
			                                         		typeof (MobileProjectFile),
			                                         		typeof (MobileProjectCategory),
			                                         		typeof (MobileUserSettings),
			                                         		typeof (Rating),
			                                         		typeof (AppSettings),
			                                         		typeof (MobileVoice),
			                                         		typeof (MobileProjectTextEditingOptions)
			                                         	});
			Eltadex.Xamarin.Instances.Database.Populate(new List<Type>
			                                         	{
			                                         		typeof (Book),
			                                         		typeof (Section),                                                           
			                                         		typeof (Bookmark),
			                                         		typeof (Genre),
			                                         		typeof (Author)
			                                         	});
            Eltadex.Xamarin.Instances.Facebook = new Eltadex.Xamarin.Social.Facebook.Facebook("YOUR_FACEBOOK_APP_ID", "email,user_about_me,user_birthday,user_likes,user_education_history,user_location,user_work_history,friends_about_me,publish_stream");
            // Every RestPost through the shared Network instance sends its body as BSON, including
            // the exception report below.
            Eltadex.Xamarin.Instances.Network.RestSharpPostRequestFormat = WebOperations.RestPostRequestFormat.Bson;
			Eltadex.Xamarin.Instances.Network.BaseUrl = "http://app.docreader.example/api/";
            // If either folder cannot be created, Utils.IsAlternateDirectory is set and both
            // folders are tried again; if the retry also throws, the exception leaves OnCreate.
            try
			{
				Directory.CreateDirectory(Utils.GetDocsPath());
				Directory.CreateDirectory(Utils.GetMp3Path());
			}
			catch
			{
				Utils.IsAlternateDirectory = true;
				Directory.CreateDirectory(Utils.GetDocsPath());
				Directory.CreateDirectory(Utils.GetMp3Path());
			}

		}

		/// <summary>
		/// The exception is sent to the server first and only then passed to the base logging.
		/// </summary>
		protected override void LogException(System.Exception ex, string message = "")
		{
            LogExceptionOnServer(ex, message);
			base.LogException(ex, message);
		}

	    protected override void OnQuit(Context ctx)
	    {
	    }

        /// <summary>
        /// A null exception sends nothing, so callers need no null check. Otherwise it posts the
        /// current user and the built message in one request.
        /// </summary>
        public static void LogExceptionOnServer(System.Exception ex, string message = "")
        {
            if (ex != null)
            {
                Eltadex.Xamarin.Instances.Network.RestPost<KeyValuePair<MobileUser, string>>("users/LogExceptionDebug",
                    new KeyValuePair<MobileUser, string>(MobileUser.Get(false),
                        BuildMessageFromException(ex, message)), null);
            }
        }
    }
}
