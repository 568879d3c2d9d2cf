/*
 * Backs an Android ExpandableListView with a caller-owned Dictionary, held by reference rather
 * than copied. Every position lookup walks the dictionary with ElementAt, so a lookup costs time
 * linear in the group index. Positions stay valid only while the enumeration order is unchanged.
 * ItemRemoved and ItemChanged edit or inspect that dictionary and call NotifyDataSetChanged so the
 * list view reads it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Eltadex.Xamarin.Controls
{
    /// <summary>
    /// Groups and their children, in the dictionary's order; the row views come from
    /// GetGroupViewFunc and GetChildViewFunc.
    /// </summary>
    public class ExpandableListAdapter<TGroup, TChild> : BaseExpandableListAdapter
    {
        protected Dictionary<TGroup, List<TChild>> _items;
        protected Activity Context;
        protected LayoutInflater Inflater { get; private set; }

        public Func<int, int, bool, View, ViewGroup, View> GetChildViewFunc { get; set; }
        public Func<int, bool, View, ViewGroup, View> GetGroupViewFunc { get; set; }

        public override int GroupCount
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Ids are positions, and positions shift when ItemRemoved drops a group or a child, so
        /// they cannot be reported as stable.
        /// </summary>
        public override bool HasStableIds
        {
            get { return false; }
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // A groupPosition at or beyond GroupCount makes ElementAt throw
            // ArgumentOutOfRangeException.
            return _items.ElementAt(groupPosition).Value.Count;
        }

        /// <summary>
        /// Groups and children that are not Java objects give null here; read them from _items.
        /// </summary>
        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return _items.ElementAt(groupPosition).Key as Java.Lang.Object;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return _items.ElementAt(groupPosition).Value[childPosition] as Java.Lang.Object;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            // Only the child index is used, so the second child of group 0 and the second child of
            // group 3 both get id 1.
            return childPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            // Throws on the first group row drawn if no delegate was assigned, so both Funcs must
            // be set before the list draws rows.
            if (GetGroupViewFunc == null)
                throw new ArgumentNullException("GetGroupViewFunc");

            return GetGroupViewFunc(groupPosition, isExpanded, convertView, parent);
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            if (GetChildViewFunc == null)
                throw new ArgumentNullException("GetChildViewFunc");

            return GetChildViewFunc(groupPosition, childPosition, isLastChild, convertView, parent);
        }

        /// <summary>
        /// Removes the child from its group, dropping the group once empty; false when not found.
        /// </summary>
        public virtual bool ItemRemoved(TChild item)
        {
            foreach (var group in _items)
            {
                // List.Remove drops only the first equal item. For example, {A:[x], B:[x,y]} loses
                // x from A, A is then dropped as empty, and B keeps its x.
                if (!group.Value.Remove(item))
                    continue;

                if (group.Value.Count == 0)
                    _items.Remove(group.Key);
                NotifyDataSetChanged();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Redraws the rows; true when the child is in the list.
        /// </summary>
        public virtual bool ItemChanged(TChild item)
        {
            // Notifies even when the item is absent, so the list redraws either way.
            NotifyDataSetChanged();
            return _items.Values.Any(t => t.Contains(item));
        }

        /// <summary>
        /// This runtime wrapping constructor sets none of _items, Context or Inflater.
        /// </summary>
        public ExpandableListAdapter(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public ExpandableListAdapter(Activity ctx, Dictionary<TGroup, List<TChild>> items)
            : base()
        {
            // A null items argument gives an empty dictionary, so GroupCount is 0.
            _items = items ?? new Dictionary<TGroup, List<TChild>>();
            Context = ctx;
            // A null ctx throws NullReferenceException here.
            Inflater = Context.LayoutInflater;
        }
    }
}
