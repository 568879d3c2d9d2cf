/*
 * Supplies the app's shared Json.NET settings and thin serialize and deserialize wrappers around
 * them. Serialize uses Auto type names, so polymorphic members carry $type. Deserialize turns
 * type-name handling off unless the caller passes settings, so by default $type in the input does
 * not choose the created types.
 */
using System;
using System.IO;
using Android.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Android.OS;
using Android.App;
using Android.Media;
using RestSharp;
using Xamarin.Media;
using Android.Hardware;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Java.Lang;
using Android.Content;
using Android.Graphics;
using Xamarin.Contacts;
using SQLite;
namespace Eltadex.Xamarin.Base.Infrastructure
{
	public class Json
    {
		public static JsonSerializerSettings GetDefaultSettings(EventHandler<Newtonsoft.Json.Serialization.ErrorEventArgs> evt = null)
        {

            // Dates are written in ISO 8601 form and read back as local DateTime. Unknown JSON
            // members are skipped, reference loops are dropped instead of throwing, and null
            // values are written out.
            var settings = new JsonSerializerSettings()
            {
                DateFormatHandling = DateFormatHandling.IsoDateFormat,
                DateParseHandling = DateParseHandling.DateTime,
                DateTimeZoneHandling = DateTimeZoneHandling.Local,
                Formatting = Formatting.None,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                NullValueHandling = NullValueHandling.Include,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                TypeNameHandling = TypeNameHandling.Auto,

            };

            // When evt is null no handler is attached, so serialization errors propagate as
            // exceptions.
            settings.Error += evt;

            return settings;
        }


		public static string Serialize(object obj, JsonSerializerSettings settings = null)
        {
            return JsonConvert.SerializeObject(obj, settings ?? GetDefaultSettings());
        }

		public static T Deserialize<T>(string json, JsonSerializerSettings settings = null)
        {
            // Only the settings built here get TypeNameHandling.None; settings supplied by the
            // caller are used exactly as given.
            if (settings == null)
            {
                settings = GetDefaultSettings();
                settings.TypeNameHandling = TypeNameHandling.None;
            }
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

		/// <summary>
		/// anon serves only as a template: its shape fixes the result type, usually an anonymous
		/// type, and its values are not used.
		/// </summary>
		public static T DeserializeAnonymos<T>(string json, T anon)
        {
            return JsonConvert.DeserializeAnonymousType<T>(json, anon);
        }
    }
}
