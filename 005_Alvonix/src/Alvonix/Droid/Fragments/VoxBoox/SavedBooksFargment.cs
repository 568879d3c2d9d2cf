using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;
using Alvonix.Droid.Activities.VoxBoox;
using Alvonix.Droid.Adapters.VoxBoox;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    /// <summary>
    /// The library's Saved tab: the books saved on the device with their covers and how far they
    /// have been listened to. The list is read again on every resume, so a book starred or unstarred
    /// in BookActivity shows up on return.
    /// </summary>
    public class SavedBooksFargment : ListFragment
    {
        SavedBooksListAdapter _adapter;

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            _adapter = new SavedBooksListAdapter(Activity);
            ListAdapter = _adapter;
            SetEmptyText(Activity.GetText(Resource.String.no_items));
        }

        public override void OnResume()
        {
            base.OnResume();

            SetListShown(false);
            Task.Factory.StartNew(() => Library.LoadSavedBooks()).ContinueWith(t =>
            {
                var activity = Activity;
                if (activity == null)
                    return;

                activity.RunOnUiThread(() =>
                {
                    if (!Utils.IsObjectValid(_adapter))
                        return;

                    _adapter.Clear();
                    if (!t.IsFaulted && t.Result != null)
                        foreach (var book in t.Result)
                            _adapter.Add(book);
                    SetListShown(true);
                });
            });
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // The adapter's row id is the book id, the same extra SearchFragment sends.
            using (var intent = new Intent(Activity, typeof(BookActivity)))
            {
                intent.SetFlags(ActivityFlags.SingleTop);
                intent.PutExtra(BookActivity.BOOK_ID_EXTRA, (int)id);
                Activity.StartActivity(intent);
            }
        }

        public override void OnDestroy()
        {
            if (Utils.IsObjectValid(_adapter))
            {
                _adapter.Dispose();
                _adapter = null;
            }

            base.OnDestroy();
        }
    }
}
