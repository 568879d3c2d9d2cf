/*
 * Binds a list of projects to rows showing each project's name. The row background, text
 * background and text colour alternate with the row's even or odd index, and the text padding is
 * set once in the constructor.
 */
using Android.App;
using Android.Views;
using Objects.Mobile;
using Android.Widget;
using System.Collections.Generic;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Infrastructure;

namespace Alvonix.Droid.Adapters
{
    public class ProjectsListAdapter : ListViewAdapter<MobileProject>
    {
        private readonly int _textSidePadding;
        private readonly int _textTopBottomPadding;


        public ProjectsListAdapter(Activity ctx, List<MobileProject> items) 
            : base(ctx, items)
        {
            // The 7 dp side padding and 4 dp top and bottom padding are converted to pixels once
            // with DpToPixels and then reused for every row.
            _textSidePadding = Context.Resources.DisplayMetrics.DpToPixels(7);
            _textTopBottomPadding = Context.Resources.DisplayMetrics.DpToPixels(4);

            GetViewFunction = (i, convertView, viewGroup) =>
            {
                // A recycled row is reused as it is, and a new one is inflated only when none is
                // passed in.
                var view = convertView as LinearLayout ?? (LinearLayout)Inflater.Inflate(Resource.Layout.project_list_item, null);

                var entry = items[i];
                // Row 0 counts as even, so the first row takes the even style.
                var even = i % 2 == 0;

                view.SetBackgroundResource(even ? Resource.Drawable.EvenListItemOuterBackground : Resource.Drawable.OddListItemOuterBackground);
                // The using block disposes the TextView object once its text, background, padding
                // and colour have been set.
                using (var tvName = view.FindViewById<TextView>(Resource.Id.tvProjectName))
                {
                    tvName.Text = entry.Name;
                    tvName.SetBackgroundResource(even ? Resource.Drawable.EvenListItemInnerBackground : Resource.Drawable.OddListItemInnerBackground);
                    tvName.SetPadding(_textSidePadding, _textTopBottomPadding, _textSidePadding, _textTopBottomPadding);
                    tvName.SetTextColor(Context.Resources.GetColor(even ? Resource.Color.EvenListItencColors : Resource.Color.OddListItemColors));
                }

                return view;
            };
        }
    }
}
