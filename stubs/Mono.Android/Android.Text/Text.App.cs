// Stand-in for android.text as the app calls it: input types, HTML text (Html.FromHtml keeps the
// markup and gives the plain text the user reads) and link movement.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 0x1,
        ClassNumber = 0x2,
        ClassPhone = 0x3,
        TextVariationUri = 0x10,
        TextVariationEmailAddress = 0x20,
        TextVariationPersonName = 0x60,
        TextVariationPassword = 0x80,
        NumberVariationNormal = 0x0,
    }

    public partial interface ISpanned : IJavaObject
    {
        string Html { get; }
    }

    public partial class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannedString(string html, string text)
        {
            Html = html;
            this.text = text;
        }

        public string Html { get; private set; }

        public override string ToString()
        {
            return text;
        }
    }

    public static partial class Html
    {
        /// <summary>
        /// The text as shown: line breaks and paragraphs become new lines, other tags go and
        /// entities are decoded.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            source = source ?? "";
            var text = Regex.Replace(source, @"<\s*br\s*/?\s*>|</\s*p\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return new SpannedString(source, WebUtility.HtmlDecode(text));
        }
    }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod : IJavaObject
    {
    }

    /// <summary>Makes the links in a text view follow a tap.</summary>
    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod instance = new LinkMovementMethod();

        public static IMovementMethod Instance
        {
            get { return instance; }
        }
    }
}
