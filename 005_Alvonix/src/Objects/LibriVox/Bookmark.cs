/*
 * A saved position in seconds within one section; Book resumes from the bookmark flagged
 * IsLastPosition.
 */
namespace Objects.LibriVox
{
    public class Bookmark
    {
        [SQLite.AutoIncrement, SQLite.PrimaryKey]
        public int Id { get; set; }
        public int BookId { get; set; }
        public int SectionId { get; set; }
        public int Seconds { get; set; }
        public bool IsLastPosition { get; set; }

    }
}
