/*
 * Plugs Json.NET into RestSharp as its response deserializer.
 */
using System.Globalization;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;

namespace Eltadex.Serialization
{
    public class RestSharpJsonDeserializer : IDeserializer
    {
        public string RootElement { get; set; }
        public string Namespace { get; set; }
        public string DateFormat { get; set; }
        public CultureInfo Culture { get; set; }

        public RestSharpJsonDeserializer()
        {
            Culture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Converts the raw response body to T using JsonConvert with Json.NET's default settings.
        /// </summary>
        public T Deserialize<T>(IRestResponse response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
    }
}
