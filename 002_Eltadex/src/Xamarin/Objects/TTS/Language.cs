/*
 * Describes a language as a display name, country and language code copied from a Java Locale. It
 * also keeps a code|country string that can be stored and later passed back to the string
 * constructor to rebuild the same language. ToLocale goes the other way and builds a Locale from
 * Code and Country.
 */
using System;
using Java.Util;

namespace Eltadex.Xamarin.Objects.TTS
{
        public class Language
        {
                /// <summary>
                /// Language display name
                /// </summary>
                public string Name { get; set; }

                /// <summary>
                /// Language region
                /// </summary>
                public string Country { get; set; }

                /// <summary>
                /// Language code
                /// </summary>
                public string Code { get; set; }

                /// <summary>
                /// Short locale string combining code and country data
                /// </summary>
                public string LocaleString { get; private set; }

                public Language ()
                {
                }

                public Language (string localeString)
                {
                        // Null, empty or separator-free input falls back to the device's default
                        // locale instead of failing.
                        if (string.IsNullOrEmpty (localeString) || !localeString.Contains ("|")) {
                                SetFromLocale (Locale.Default);
                                return;
                        }

                        // Only the first two segments are used: "en|US" gives Locale("en","US"),
                        // so Code "en", Country "US" and LocaleString "en|US"; "en|" gives an
                        // empty country.
                        var spl = localeString.Split ('|');
                        var loc = new Locale (spl [0], spl [1]);

                        try {
                                SetFromLocale (loc);
                        } finally {
                                // The temporary Java peer is released once its values have been
                                // copied into managed strings.
                                if (loc != null)
                                        loc.Dispose ();
                        }
                }

                public Language (Locale loc)
                {
                        SetFromLocale (loc);
                }

                public Locale ToLocale ()
                {
                        // Returns a new Locale on each call, which the caller then owns.
                        return new Locale (Code, Country);
                }

                private void SetFromLocale (Locale loc)
                {
                        Name = loc.DisplayName;
                        Country = loc.Country;
                        Code = loc.Language;
                        // Uses the format the string constructor parses, so new
                        // Language(x.LocaleString) restores x's code and country.
                        LocaleString = Code + "|" + Country;
                }
        }
}
