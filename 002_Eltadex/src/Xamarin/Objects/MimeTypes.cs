/*
 * Collects MIME type strings as compile-time constants, for use wherever a content type string is
 * needed, including switch cases and attribute arguments.
 */
using System;
using System.Security.Cryptography;
using System.Security.AccessControl;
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
namespace Eltadex.Xamarin.Objects
{
    /// <summary>
    /// Holds constants only. Because they are const, their values are copied into calling code at
    /// compile time, so changing one requires recompiling the callers. IMAGES is a wildcard that
    /// matches any image subtype, not the type of a specific file.
    /// </summary>
    public class MimeTypes
    {
		/** A Plain Text file */
		public const String TEXT	= "text/plain";

		/** A PDF file */
		public const String PDF	= "application/pdf";

		/** A Word document file */
		public const String DOCX = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

		/** An HTML document file */
		public const String HTML	= "text/html";

		/** Multiple images */
		public const String IMAGES  = "image/*";

		/** A JPEG image file */
		public const String JPEG = "image/jpeg";

		/** A Google doc file
		 * @see https://support.google.com/drive/answer/172559?hl=en&ref_topic=1082481
		 */
		public const String GOOGLE_DOC = "application/vnd.google-apps.document";

		/** A Google drawing file */
		public const String GOOGLE_DRAWING = "application/vnd.google-apps.drawing";

		/** A Google photo file */
		public const String GOOGLE_PHOTO = "application/vnd.google-apps.photo";

		/** A Google spreadsheet file */
		public const String GOOGLE_SPREADSHEET = "application/vnd.google-apps.spreadsheet";

		/** A eBook file in AZW format */
		public const String EBOOK_PRC = "application/x-mobipocket-ebook";

		/** A eBook file in EPUB format */
		public const String EBOOK_EPUB = "application/epub+zip";
    }
}
