// The part of the support v4 Fragment / FragmentActivity stand-in that the app (005) calls beyond
// 002: fragment options menus, joined into the activity's menu after the activity's own items and
// offered an unhandled item after the activity, as Android does.
using System.Linq;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class Fragment
    {
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }
    }

    public partial class FragmentActivity
    {
        public void SupportInvalidateOptionsMenu()
        {
            InvalidateOptionsMenu();
        }

        internal override void DispatchCreateOptionsMenu(IMenu menu)
        {
            foreach (var fragment in SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsAdded))
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
        }

        internal override bool DispatchOptionsItemSelected(IMenuItem item)
        {
            return SupportFragmentManager.Fragments.Where(f => f.HasOptionsMenu && f.IsAdded).Any(f => f.OnOptionsItemSelected(item));
        }
    }
}
