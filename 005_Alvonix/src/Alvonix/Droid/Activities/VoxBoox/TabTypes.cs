namespace Alvonix.Droid.Activities.VoxBoox
{
    /// <summary>
    /// The VoxBoox tabs, stored in each action bar tab's tag as int. Listen to Authors are the
    /// book's tabs (BookActivity); SavedBooks to AuthorsLibrary are the library's (LibraryActivity).
    /// </summary>
    public enum TabTypes
    {
        Listen,
        Details,
        Genre,
        Authors,
        SavedBooks,
        Search,
        AuthorsLibrary
    }
}
