/*
 * A generic list adapter that holds its items in a List and leaves view creation to a delegate the
 * caller supplies. The indexer and Count read the list directly. GetView passes its arguments on
 * to GetViewFunction, which must be assigned before the list first draws.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Eltadex.Xamarin.Controls
{
    public class ListViewAdapter<T> : BaseAdapter<T>
    {
        public List<T> Items { get; protected set; }
        protected Activity Context;
        protected const int VIEW_HOLDER_TAG = -519;
        protected LayoutInflater Inflater { get; private set; }

        public override T this[int position]
        {
            get { return Items[position]; }
        }

        public override int Count
        {
            get { return Items.Count; }
        }

        public override long GetItemId(int position)
        {
            // Ids are just positions, so an item's id changes when it moves.
            return position;
        }

        public Func<int, View, ViewGroup, View> GetViewFunction { get; set; }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Throws instead of returning a blank view when no delegate has been set.
            if (GetViewFunction == null)
                throw new ArgumentNullException("GetViewFunction");

            return GetViewFunction(position, convertView, parent);
        }

        public ListViewAdapter(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public ListViewAdapter(Activity ctx, List<T> items)
            : base()
        {
            // A null list becomes an empty one, so Count is 0 instead of throwing.
            Items = items ?? new List<T>();
            Context = ctx;
            Inflater = Context.LayoutInflater;
        }
    }
}
