/*
 * RestSharp deserializer for the LibriVox feed that rewrites the response text before Json.NET
 * parses it. Blank or non-numeric birth and death years become "0" so that they fit int
 * properties. The feed's outer object is then trimmed away: for Book down to the first object
 * starting with "id", otherwise down to the array inside "books" or "authors". Null values in the
 * JSON leave properties at their defaults.
 */
using System;
using RestSharp.Deserializers;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Objects.LibriVox
{
    public class DeSerializer : IDeserializer
    {
        private const string BOOKS = "{\"books\":";
        private const string AUTHORS = "{\"authors\":";
        private const string SINGLE_BOOK = "{\"id\"";

        public T Deserialize<T>(RestSharp.IRestResponse response)
        {            
            // A value such as "dob":"c. 1850" starts with a non-digit and becomes "dob":"0";
            // values beginning with a digit are left unchanged.
            response.Content = response.Content.Replace("\"dod\":\"\"", "\"dod\":\"0\"").Replace("\"dob\":\"\"", "\"dob\":\"0\"");
            response.Content = Regex.Replace(response.Content, "\"dod\":\"\\D.*?\"", "\"dod\":\"0\"");
            response.Content = Regex.Replace(response.Content, "\"dob\":\"\\D.*?\"", "\"dob\":\"0\"");

            if (typeof(T) == typeof(Book))
            {
                // Keeps the text from the first {"id" and drops the last two characters, so
                // {"books":[{"id"...}]} becomes the single object {"id"...}.
                response.Content = response.Content.Substring(response.Content.IndexOf(SINGLE_BOOK));
                response.Content = response.Content.Substring(0, response.Content.Length - 2);
            }
            else if (response.Content.StartsWith(BOOKS))
                response.Content = response.Content.Substring(BOOKS.Length, response.Content.Length - BOOKS.Length - 1);
            else if (response.Content.StartsWith(AUTHORS))
                response.Content = response.Content.Substring(AUTHORS.Length, response.Content.Length - AUTHORS.Length - 1);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(response.Content,
                new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        public DeSerializer()
        {
            Culture = System.Globalization.CultureInfo.InvariantCulture;
        }

        #region Properties

        /// <summary>
        /// Culture and the other properties belong to IDeserializer; Deserialize itself does not
        /// read them.
        /// </summary>
        public System.Globalization.CultureInfo Culture { get; set; }

        public string RootElement { get; set; }

        public string Namespace { get; set; }

        public string DateFormat { get; set; }

        #endregion
    }
}
