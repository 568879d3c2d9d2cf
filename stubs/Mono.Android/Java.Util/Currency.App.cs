// Stand-in for java.util.Currency as the app calls it (005): the currency of a locale's country,
// backed by .NET's region data. A locale without a country has no currency, and GetInstance throws
// as Java does.
using System;
using System.Globalization;

namespace Java.Util
{
    public sealed partial class Currency : Java.Lang.Object
    {
        readonly RegionInfo region;

        Currency(RegionInfo region)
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

        public static Currency GetInstance(Locale locale)
        {
            if (string.IsNullOrEmpty(locale.Country))
                throw new Java.Lang.IllegalArgumentException("Unsupported locale: " + locale.Language);
            return new Currency(new RegionInfo(locale.Country));
        }
    }
}
