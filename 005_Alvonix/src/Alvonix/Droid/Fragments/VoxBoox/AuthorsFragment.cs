using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using Objects.LibriVox;

namespace Alvonix.Droid.Fragments.VoxBoox
{
    /// <summary>
    /// The library's Authors tab: every LibriVox author by last name (Library.GetAllAuthors, which
    /// answers from the database cache when it is big enough). Tapping an author lists the author's
    /// books in a SearchFragment in the same place.
    /// </summary>
    public class AuthorsFragment : ListFragment
    {
        ArrayAdapter<string> _adapter;
        List<Author> _authors = new List<Author>();

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            _adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleListItem1);
            ListAdapter = _adapter;
            SetEmptyText(Activity.GetText(Resource.String.no_items));
            SetListShown(false);

            Task.Factory.StartNew(() => new Library().GetAllAuthors()).ContinueWith(t =>
            {
                var activity = Activity;
                if (activity == null)
                    return;

                activity.RunOnUiThread(() =>
                {
                    if (!Utils.IsObjectValid(_adapter))
                        return;

                    // A failed request gives null, which shows the empty text.
                    if (!t.IsFaulted && t.Result != null)
                    {
                        _authors = t.Result.OrderBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        foreach (var author in _authors)
                            _adapter.Add(author.GetName());
                    }
                    SetListShown(true);
                });
            });
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // The feed searches authors by last name.
            var fragment = new SearchFragment() { Arguments = new Bundle() };
            fragment.Arguments.PutInt(SearchFragment.SEARCH_MODE_ARGUMENT, (int)Library.SearchMode.Author);
            fragment.Arguments.PutString(SearchFragment.SEARCH_DATA_ARGUMENT, _authors[position].LastName);

            Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.FragmentHolder, fragment).Commit();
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
