/*
 * Wraps C# delegates as Android listener objects, so lambdas can be passed where Java listener
 * interfaces are expected. Each class derives from Java.Lang.Object so it can cross into Java. It
 * keeps the delegate given to its constructor and calls it from the interface method, usually with
 * only the view and the position.
 */
using System;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace Eltadex.Xamarin.Controls.Listeners
{
    public class Click : Java.Lang.Object, View.IOnClickListener
    {
        private readonly Action<View> _action;

        public Click(Action<View> clickAction)
        {
            _action = clickAction;
        }

        public void OnClick(View v)
        {
            _action(v);
        }
    }

    public class ItemClick : Java.Lang.Object, AdapterView.IOnItemClickListener
    {
        private readonly Action<View, int> _action;

        public ItemClick(Action<View, int> clickAction)
        {
            _action = clickAction;
        }

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            _action(view, position);
        }
    }

    public class ItemLongClick : Java.Lang.Object, AdapterView.IOnItemLongClickListener
    {
        private readonly Action<View, int> _action;

        public ItemLongClick(Action<View, int> clickAction)
        {
            _action = clickAction;
        }

        public bool OnItemLongClick(AdapterView parent, View view, int position, long id)
        {
            _action(view, position);
            // Returning true marks the long press as handled, so Android does not also deliver a
            // normal click.
            return true;
        }
    }

    public class ItemSelected : Java.Lang.Object, AdapterView.IOnItemSelectedListener
    {
        private readonly Action<View, int> _action;
        private readonly Action<AdapterView> _actionNothing;

        public ItemSelected(Action<View, int> selectAction, Action<AdapterView> nothingSelectedAction = null)
        {
            _action = selectAction;
            _actionNothing = nothingSelectedAction;
        }

        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            // The position is passed on minus one: position 0 reaches the action as -1, and
            // position 3 as 2.
            _action(view, position - 1);
        }

        public void OnNothingSelected(AdapterView parent)
        {
            // The nothing-selected action is optional; without it the event is ignored.
            if (_actionNothing != null)
                _actionNothing(parent);
        }
    }

    public class PageChange : ViewPager.SimpleOnPageChangeListener
    {
        private readonly Action<int> _pageSelected;

        public PageChange(Action<int> pageSelected)
        {
            _pageSelected = pageSelected;
        }

        public override void OnPageSelected(int p0)
        {
            // Runs the base handling, then forwards the index of the newly selected page.
            base.OnPageSelected(p0);

            _pageSelected(p0);
        }
    }
}
