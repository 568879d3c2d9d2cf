// Stand-in for the options menu part of the support v4 fragments: fragments that called
// SetHasOptionsMenu(true) add their items after the activity's, and get a picked item when the
// activity did not take it.
using System.Linq;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class Fragment
    {
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
    }

    public partial class FragmentActivity
    {
        internal override bool DispatchCreateOptionsMenu(IMenu menu)
        {
            var show = base.DispatchCreateOptionsMenu(menu);
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsAdded))
            {
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
                fragment.OnPrepareOptionsMenu(menu);
            }
            return show;
        }

        internal override bool DispatchOptionsItemSelected(IMenuItem item)
        {
            if (base.DispatchOptionsItemSelected(item))
                return true;
            return SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsAdded).Any(f => f.OnOptionsItemSelected(item));
        }
    }
}
