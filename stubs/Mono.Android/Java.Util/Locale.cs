// Stand-in for java.util.Locale, backed by .NET's cultures.
using System;
using System.Globalization;
using System.Linq;

namespace Java.Util
{
    public partial class Locale : Java.Lang.Object
    {
        static Locale defaultLocale;

        public Locale(string language)
            : this(language, "")
        {
        }

        public Locale(string language, string country)
        {
            // Null becomes empty here, where Java's constructor throws NullPointerException.
            Language = (language ?? "").ToLowerInvariant();
            Country = (country ?? "").ToUpperInvariant();
        }

        public string Language { get; }

        public string Country { get; }

        public string Variant
        {
            get { return ""; }
        }

        /// <summary>The name shown to the user, in the device's language, e.g. "English (United States)".</summary>
        public string DisplayName
        {
            get
            {
                try
                {
                    // Always the English name from .NET, whatever Default is, where Java gives the
                    // name in the default display locale's language.
                    return CultureInfo.GetCultureInfo(string.IsNullOrEmpty(Country) ? Language : Language + "-" + Country).EnglishName;
                }
                catch (CultureNotFoundException)
                {
                    return ToString();
                }
            }
        }

        public string DisplayLanguage
        {
            get
            {
                try { return CultureInfo.GetCultureInfo(Language).EnglishName; }
                catch (CultureNotFoundException) { return Language; }
            }
        }

        /// <summary>The device's locale (en_US unless the device sets another).</summary>
        public static Locale Default
        {
            get { return defaultLocale ?? (defaultLocale = new Locale("en", "US")); }
            // Setting null here falls back to en_US on the next read, where Java's setDefault
            // throws NullPointerException.
            set { defaultLocale = value; }
        }

        public static Locale English { get { return new Locale("en"); } }
        public static Locale Us { get { return new Locale("en", "US"); } }

        public static Locale[] GetAvailableLocales()
        {
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => c.Name.Split('-'))
                .Where(p => p.Length == 2 && p[0].Length == 2 && p[1].Length == 2)
                .Select(p => new Locale(p[0], p[1]))
                .ToArray();
        }

        public override bool Equals(object obj)
        {
            return obj is Locale other && other.Language == Language && other.Country == Country;
        }

        public override int GetHashCode()
        {
            return (Language + "_" + Country).GetHashCode();
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Country) ? Language : Language + "_" + Country;
        }
    }
}

namespace Java.Security
{
    /// <summary>Stand-in for java.security.MessageDigest (002 imports the namespace).</summary>
    public abstract partial class MessageDigest : Java.Lang.Object
    {
    }
}

namespace Java.Util
{
    /// <summary>Stand-in for java.util.Currency: the currency of a locale's country.</summary>
    public sealed partial class Currency : Java.Lang.Object
    {
        readonly System.Globalization.RegionInfo region;

        Currency(System.Globalization.RegionInfo region)
        {
            this.region = region;
        }

        public string CurrencyCode
        {
            get { return region.ISOCurrencySymbol; }
        }

        public string Symbol
        {
            get { return region.CurrencySymbol; }
        }

        /// <summary>A locale without a country has no currency (Java throws IllegalArgumentException).</summary>
        public static Currency GetInstance(Locale locale)
        {
            if (string.IsNullOrEmpty(locale?.Country))
                throw new Java.Lang.IllegalArgumentException("No currency for " + locale);
            // A country .NET does not know makes RegionInfo throw ArgumentException, not Java's
            // IllegalArgumentException.
            return new Currency(new System.Globalization.RegionInfo(locale.Country));
        }
    }
}
