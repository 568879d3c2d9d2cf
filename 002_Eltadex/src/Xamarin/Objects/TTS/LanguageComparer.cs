using System.Collections.Generic;

namespace Eltadex.Xamarin.Objects.TTS
{
        /// <summary>
        /// Treats languages as equal by code and country only, ignoring the display name.
        /// </summary>
        internal class LanguageComparer : IEqualityComparer<Language>
        {
                #region IEqualityComparer Members

                public bool Equals (Language x, Language y)
                {
                        return x.Country == y.Country && x.Code == y.Code;
                }

                // If Equals() returns true for a pair of objects 
                // then GetHashCode() must return the same value for these objects.
                public int GetHashCode (Language obj)
                {
                        // Both Country and Code must be non-null or this throws.
                        return obj.Country.GetHashCode () + obj.Code.GetHashCode ();
                }

                #endregion
        }
}
