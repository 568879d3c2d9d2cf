/*
 * A grab-bag of static helpers: cached contact loading, duration formatting, e-mail matching, MD5
 * hex digests, enum-to-text lookup, timestamped Android logging, live Java handle checks and a
 * device-model test. The enum helpers depend on StringValueAttribute through GetStringValue, which
 * throws for fields that lack it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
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
using System.Text.RegularExpressions;
using Android.Net;
using Json = Eltadex.Xamarin.Base.Infrastructure.Json;
using Eltadex.Xamarin.Base.Infrastructure;
using Object = Java.Lang.Object;
namespace Eltadex.Xamarin.Infrastructure
{
	public static class Utils
    {
		/// <summary>
		/// One cached task shared by every caller and every AddressBook passed in.
		/// </summary>
		private static Task<List<Contact>> _taskContacts;

        public static Task<List<Contact>> GetContacts(AddressBook book, bool isWithPhoneOnly = true, bool isReload = false)
        {
            // Reading Result blocks until the cached task finishes and rethrows if it faulted. The
            // cache is reused only when it produced a non-empty list, so an empty result reloads
            // on every call. On a cache hit the isWithPhoneOnly argument is not applied; the
            // earlier filter stands.
            if (!isReload && _taskContacts != null && _taskContacts.Result != null && _taskContacts.Result.Any())
            {
                return _taskContacts;
            }

            return _taskContacts = Task<List<Contact>>.Factory.StartNew(() =>
            {
                return book.Where(c => !isWithPhoneOnly || c.Phones.Any()).ToList();
            });
        }
		public static string GetDurationString(int msDuration)
        {
            // Integer division truncates the milliseconds. For example, 125999 becomes 125 s,
            // giving "02:05". Minutes are not capped, so 6000000 gives "100:00".
            msDuration /= 1000;
            var minutes = (msDuration / 60).ToString();
            var seconds = (msDuration % 60).ToString();

            if (minutes.Length == 1) minutes = "0" + minutes;
            if (seconds.Length == 1) seconds = "0" + seconds;

            return minutes + ":" + seconds;
        }

		/// <summary>
		/// Extension method, case-insensitive. The local part is either a quoted string or
		/// characters with no leading, trailing or doubled dot. The domain must start with a letter
		/// or digit and end in a dot followed by at least two letters.
		/// </summary>
		public static bool IsEmailValid(this String address)
        {
            return Regex.IsMatch(address, @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|" +
            @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)" +
            @"@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);
            
        }

		/// <summary>
		/// Produces a one-way MD5 digest as 32 lowercase hex characters. The input bytes come from
		/// Encoding.Default, so non-ASCII text hashes according to the platform's default encoding.
		/// </summary>
		public static string MD5Encryption(string s)
        {
            var md5Hasher = MD5.Create();
            var data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(s));
            var sBuilder = new StringBuilder();
           
            for (int i = 0; i < data.Length; i++)
            {
                // x2 writes each byte as two lowercase hex digits, so 10 becomes "0a".
                sBuilder.AppendFormat("{0:x2}", data[i]); 
            }

            md5Hasher.Clear();

            md5Hasher = null;

            return sBuilder.ToString();
        }

		/// <summary>
		/// Keys come from casting each boxed value to int, which throws InvalidCastException for
		/// enums whose underlying type is not int. Every field must carry StringValueAttribute,
		/// otherwise GetStringValue throws ArgumentException.
		/// </summary>
		public static IDictionary<int, string> GetEnumValuesAndStrings<T>()
        {
            if (!typeof(T).IsEnum)
                throw new ArgumentException("Argument must be enum");

            return Enum.GetValues(typeof(T)).Cast<object>().ToDictionary(e => (int)e, 
                e => ((Enum)Enum.Parse(typeof(T), e.ToString(), true)).GetStringValue());
        }

		/// <summary>
		/// Same lookup as GetEnumValuesAndStrings, returned as a list in the order Enum.GetValues
		/// yields the values.
		/// </summary>
		public static List<string> GetEnumStringValues<T>()
        {
            if (!typeof(T).IsEnum)
                throw new ArgumentException("Argument must be enum");

            List<string> l = new List<string>();
            var enums = Enum.GetValues(typeof (T));

            foreach (var e in enums)
            {
                l.Add(((Enum)Enum.Parse(typeof (T), e.ToString(), true)).GetStringValue());
            }
            
            return l;
        }

		public static void ThrowIfNull(this object obj, string paramName)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }

		public static string GetStringValue(this Enum value)
        {
            // Looks up the field named by the value's text. A combined flags value or an undefined
            // number has no such field, so fi is null and ThrowIfNull raises
            // ArgumentNullException.
            var fi = value.GetType().GetField(value.ToString());
            ThrowIfNull(fi, "value");
            var attribute = fi.GetCustomAttribute<StringValueAttribute>();

            if (attribute != null)
            {
                return attribute.Text;
            }

            throw new ArgumentException(string.Format("Enum value '{0}' does not contain a StringValue attribute", fi), "value");
        }

		/// <summary>
		/// AllowMultiple is false, so GetCustomAttribute finds at most one instance on a field.
		/// </summary>
		[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
        public class StringValueAttribute : Attribute
        {
            private readonly string _text;
            public string Text
            {
                get { return _text; }
            }

            public StringValueAttribute(string text)
            {
                _text = text;
            }
        }

        #region CLog

        public enum LogLevel
        {
            Verbose,
            Info,
            Debug,
            Warn,
            Error,
        }

		/// <summary>
		/// Prepends the local time with four fractional-second digits, then writes at the matching
		/// Android priority; a LogLevel outside the five cases logs nothing.
		/// </summary>
		public static void Log(String message, String tag = "Eltadex.Xa", LogLevel level = LogLevel.Debug)
        {
            message = DateTime.Now.ToString("HH:mm:ss:ffff") + ": " + message;

            switch (level)
            {
                case LogLevel.Verbose: { Android.Util.Log.Verbose(tag, message); break; }
                case LogLevel.Info: { Android.Util.Log.Info(tag, message); break; }
                case LogLevel.Debug: { Android.Util.Log.Debug(tag, message); break; }
                case LogLevel.Warn: { Android.Util.Log.Warn(tag, message); break; }
                case LogLevel.Error: { Android.Util.Log.Error(tag, message); break; }
            }
        }

		/// <summary>
		/// Logs at the Wtf priority, converting the exception to a Java Throwable so its stack
		/// trace is included.
		/// </summary>
		public static void Log(Exception ex, String tag = "Eltadex.Xa")
        {
            Android.Util.Log.Wtf(tag, Java.Lang.Throwable.FromException(ex));
        }
        #endregion

        /// <summary>
        /// All Javatype Objects
        /// </summary>
        public static bool IsObjectValid(params Object[] objs)
        {
            // A null array gives false, while an empty array gives true because All is true on an
            // empty sequence. An element passes only when it is non-null and its Handle is
            // non-zero.
            return objs == null ? false : objs.All(t => t != null && t.Handle != IntPtr.Zero);
        }


        /// <summary>
        /// All Javatype objects
        /// </summary>
        public static bool IsObjectValid(this Object obj)
        {
            // As an extension method it can be called on a null reference, returning false instead
            // of throwing.
            return obj == null ? false : obj.Handle != IntPtr.Zero;
        }

		/// <summary>
		/// An exact, case-sensitive comparison of Build.Model against a fixed list of model
		/// strings.
		/// </summary>
		public static bool IsKindle()
        {
            var model = Build.Model;
            return model == "KFOT" || model == "KFTT" || model == "KFJWI" || model == "KFJWA" || model == "Kindle Fire";
        }

		private static Type Thai = typeof(System.Globalization.ThaiBuddhistCalendar);
		private static Type UmAlQura = typeof(System.Globalization.UmAlQuraCalendar);
        private static Type Hijri = typeof(System.Globalization.HijriCalendar);
    }
}
