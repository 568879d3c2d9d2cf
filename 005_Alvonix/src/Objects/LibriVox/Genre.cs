/*
 * Genre of one book; LocalId is the local key, so the same feed Id can be stored once per book and
 * linked by BookId.
 */
using Newtonsoft.Json;

namespace Objects.LibriVox
{
    public class Genre
    {
        [JsonIgnore, SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int LocalId { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonIgnore]
        public int BookId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
