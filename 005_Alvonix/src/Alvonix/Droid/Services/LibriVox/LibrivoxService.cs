using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Eltadex.Xamarin.Services;
using Objects.LibriVox;

namespace Alvonix.Droid.Services.LibriVox
{
    /// <summary>
    /// Holds the VoxBoox book being looked at, so BookActivity and its tabs share one loaded copy.
    /// LibraryActivity starts it as well as binding it, so it outlives BookActivity; ProjectsActivity
    /// stops it when the app quits. Loading, saving and deleting run off the UI thread and report
    /// through the events, which are raised on that worker thread.
    /// </summary>
    [Service]
    public class LibrivoxService : Service
    {
        private const string LOG_TAG = "Alvonix.LibrivoxService";

        private Binder<LibrivoxService> _binder;

        /// <summary>
        /// The book of the last successful SetBook; null until one has loaded.
        /// </summary>
        public Book Book { get; private set; }

        /// <summary>
        /// Raised after SetBook with the loaded book, or with null when it could not be loaded.
        /// </summary>
        public event EventHandler<Book> OnBookSet;

        /// <summary>
        /// Raised after SaveBook or DeleteBook; the book's IsFromDB tells which state it is in now.
        /// </summary>
        public event EventHandler<Book> OnBookDatabaseOperation;

        /// <summary>
        /// One binder per live service, the same pattern as MediaPlayerService.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            if (_binder == null || _binder.Service == null)
            {
                _binder = new Binder<LibrivoxService>
                {
                    Service = this
                };
            }

            return _binder;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Log.Debug(LOG_TAG, "Destroying");

            if (_binder != null && _binder.Handle != IntPtr.Zero)
            {
                _binder.Dispose();
                _binder = null;
            }

            Book = null;
        }

        /// <summary>
        /// Loads the book from the database, or from the LibriVox feed when it is not saved. Asking
        /// again for the current book hands it back at once, so a new intent for the same book does
        /// not load it again.
        /// </summary>
        public void SetBook(int bookId)
        {
            var current = Book;
            if (current != null && current.Id == bookId)
            {
                Raise(OnBookSet, current);
                return;
            }

            Task.Factory.StartNew(() =>
            {
                Book book = null;
                try
                {
                    book = Book.Load(bookId);
                }
                catch (Exception ex)
                {
                    // A book the feed does not answer for fails inside Load; it is reported as null.
                    Log.Warn(LOG_TAG, "Book " + bookId + " could not be loaded: " + ex.Message);
                }

                if (book != null)
                    Book = book;

                Raise(OnBookSet, book);
            });
        }

        /// <summary>
        /// Saves the current book with its sections, genres, bookmarks and authors, and caches its
        /// cover (Book.Save).
        /// </summary>
        public void SaveBook()
        {
            var book = Book;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    book.Save();
                }
                catch (Exception ex)
                {
                    AlvonixApp.LogExceptionOnServer(ex, "Unable to save book: " + book.Id);
                }

                Raise(OnBookDatabaseOperation, book);
            });
        }

        /// <summary>
        /// Removes the current book and its downloaded sections from the device (Book.Delete).
        /// </summary>
        public void DeleteBook()
        {
            var book = Book;
            Task.Factory.StartNew(() =>
            {
                book.Delete();
                Raise(OnBookDatabaseOperation, book);
            });
        }

        private void Raise(EventHandler<Book> handler, Book book)
        {
            if (handler != null)
                handler(this, book);
        }
    }
}
