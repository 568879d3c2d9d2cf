// Stand-in for android.text: Html.FromHtml gives the text the markup shows; input types and the
// link movement method are kept by the text views that get them; a text view's web links
// (android:autoLink) open in another app when tapped.
using System;
using System.Net;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.Text
{
    public partial interface ISpanned : IJavaObject
    {
    }

    public static partial class Html
    {
        /// <summary>The text the HTML shows: tags dropped, line breaks and paragraphs kept as new lines, entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source ?? "", @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", "");
            return new SpannedString(WebUtility.HtmlDecode(text), source);
        }
    }

    public partial class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannedString(string text, string html)
        {
            this.text = text;
            Html = html;
        }

        /// <summary>The markup it was made from.</summary>
        public string Html { get; }

        public override string ToString()
        {
            return text;
        }
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        TextVariationUri = 16,
        TextVariationEmailAddress = 32,
        TextVariationPersonName = 96,
        TextVariationPassword = 128,
        TextFlagMultiLine = 131072,
        NumberFlagSigned = 4096,
    }
}

namespace Android.Text.Method
{
    public partial interface IMovementMethod : IJavaObject
    {
    }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod instance = new LinkMovementMethod();

        public static IMovementMethod Instance
        {
            get { return instance; }
        }
    }
}

namespace Android.Widget
{
    public partial class TextView
    {
        Android.Text.ISpanned formatted;

        public Android.Text.InputTypes InputType { get; set; }

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        /// <summary>The layout's android:autoLink names web addresses ("web" or "all"): they are links.</summary>
        internal bool AutoLinkWeb { get; set; }

        /// <summary>A tap on a text with a web link opens its address in another app, as the link's span does.</summary>
        public override bool PerformClick()
        {
            var link = AutoLinkWeb && Enabled ? Regex.Match(Text ?? "", @"https?://\S*[\w/]") : Match.Empty;
            if (!link.Success)
                return base.PerformClick();
            Context.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(link.Value)));
            return true;
        }

        /// <summary>Setting formatted text shows its plain text.</summary>
        public Android.Text.ISpanned TextFormatted
        {
            get { return formatted; }
            set
            {
                formatted = value;
                Text = value?.ToString() ?? "";
            }
        }
    }
}
