/*
 * Describes an author record read from the LibriVox feed and also stored as a SQLite row, keyed by
 * the feed's own id.
 */
using Newtonsoft.Json;

namespace Objects.LibriVox
{
    public class Author
    {
        [JsonProperty("id"), SQLite.PrimaryKey]
        public int Id { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("dob")]
        public int YearOfBirth { get; set; }

        [JsonProperty("dod")]
        public int YearOfDeath { get; set; }

        /// <summary>
        /// Formats the name as last name first, so LastName "B" and FirstName "A" give "B, A".
        /// </summary>
        public string GetName(){return string.Format("{0}, {1}", LastName, FirstName);}
    }
}
