/*
 * Feeds an expandable list where each group is one MobileStatus and its children are the project
 * files in that status, each row labelled with the page name and a 1-based number. CreateDataset
 * builds the status-to-list dictionary the constructor takes. The view callbacks and GetChildId
 * find entries by their position in that dictionary's enumeration through ElementAt. ItemRemoved
 * and ItemChanged search by LocalId on the calling thread but make every edit to the shared
 * dictionary inside RunOnUiThread, checking again there before changing it. Every inflated row is
 * kept in _lViews so Dispose can release it.
 */
using System;
using System.Collections.Generic;
using Objects.Mobile;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Widget;
using Alvonix.Objects.Converter;
using Eltadex.Xamarin.Controls;
using Alvonix.Droid.Fragments;

namespace Alvonix.Droid.Adapters
{
    public class ProjectFilesExpendableAdapter : ExpandableListAdapter<MobileProjectFile.MobileStatus, MobileProjectFile>
    {
        #region members

        /// <summary>
        /// Prefix of each child row's text, which is this value, a space, then the file's number.
        /// </summary>
        private readonly string _pageName;
        /// <summary>
        /// Header text per status; it must hold a key for every status in the dataset, because the
        /// indexer throws on a missing key.
        /// </summary>
        private readonly Dictionary<MobileProjectFile.MobileStatus, string> _mobileStatusesStrings;
        /// <summary>
        /// Collects every row view either callback inflates, so Dispose can release them together
        /// with the adapter.
        /// </summary>
        private readonly List<LinearLayout> _lViews = new List<LinearLayout>();

        #endregion

        public static Dictionary<MobileProjectFile.MobileStatus, List<MobileProjectFile>> CreateDataset(IEnumerable<MobileProjectFile> files)
        {
            // Sorting before grouping inserts the groups into the dictionary in ascending
            // LocalStatus order, and the stable sort keeps each file list in its input order.
            return files.OrderBy(t => t.LocalStatus)
                .GroupBy(t => t.LocalStatus)
                .ToDictionary(t => t.Key, t => t.ToList());
        }

        #region ctor

        public ProjectFilesExpendableAdapter(Activity ctx, Dictionary<MobileProjectFile.MobileStatus, List<MobileProjectFile>> items,
            string pageName, Dictionary<MobileProjectFile.MobileStatus, string> statusesStrings) : 
            base(ctx, items)
        {
            _pageName = pageName;
            _mobileStatusesStrings = statusesStrings;

            GetChildViewFunc = (groupPosition, childPosition, isLastChild, convertView, parent) =>
            {
                var view = convertView as LinearLayout;
                // The group is picked by its position in the dictionary's enumeration, and the
                // child by its index in that group's list.
                var item = _items.ElementAt(groupPosition).Value[childPosition];

                if (view == null)
                {
                    view = (LinearLayout)Inflater.Inflate(Resource.Layout.file_item, null);
                    _lViews.Add(view);
                }

                // The number counts across all groups, sorted by LocalId: with LocalIds 5, 9 and
                // 12, the file with 9 gets 2. A file that is no longer present gets 0, since
                // FindIndex gives -1.
                Task.Factory.StartNew(() =>
                {
                    int index = _items.SelectMany(t => t.Value)
                        .OrderBy(t => t.LocalId)
                        .ToList()
                        .FindIndex(i => i.LocalId == item.LocalId) + 1;

                    Context.RunOnUiThread(() =>
                    {
                        // The view may have been disposed, for example by Dispose, before this
                        // callback runs, so the text is left alone.
                        if (view.Handle == IntPtr.Zero)
                            return;
                        // Offline TTS files get the localized offline label in parentheses after
                        // the number.
                        using (var filename = view.FindViewById<TextView>(Resource.Id.tvFileName))
                            filename.Text = string.Concat(_pageName, " ", index, item.IsOfflineTTS ? (" (" + Context.GetString(Resource.String.TTS_ttsOffline) + ")") : "");
                    });
                });

                return view;
            };

            GetGroupViewFunc = (groupPosition, isExpanded, convertView, parent) =>
            {
                var view = convertView as LinearLayout;
                var kvp = _items.ElementAt(groupPosition);

                if (view == null)
                {
                    //Inflate the layout of each group item
                    view = (LinearLayout)Inflater.Inflate(Resource.Layout.file_group_item, null);
                    _lViews.Add(view);
                }

                // Header text comes from the status strings given to the constructor, and the icon
                // comes from ProjectFilesFragment's status-to-image mapping.
                using (var groupName = view.FindViewById<TextView>(Resource.Id.tvProjectStatus))
                    groupName.Text = _mobileStatusesStrings[kvp.Key];
                using (var icon = view.FindViewById<ImageView>(Resource.Id.svFileStatus))
                    icon.SetImageResource(ProjectFilesFragment.GetFileStatusImageResource(kvp.Key));

                return view;
            };
        }
        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // Releases the tracked row views before the base adapter is disposed, then clears the
            // list.
            foreach (var view in _lViews)
                view.Dispose();

            _lViews.Clear();
            base.Dispose(disposing);
        }

        #endregion

        #region overrides

        public override long GetChildId(int groupPosition, int childPosition)
        {
            // LocalId serves as the child id, so a file keeps its id when it moves between groups.
            return _items.ElementAt(groupPosition).Value[childPosition].LocalId;
        }

        /// <summary>
        /// Returns true as soon as a match is found, although the removal itself runs later on the
        /// UI thread.
        /// </summary>
        public override bool ItemRemoved(MobileProjectFile item)
        {
            foreach (var group in _items)
            {
                var potentialList = group.Value;

                var itemToRemove = potentialList.FirstOrDefault(t => t.LocalId == item.LocalId);
                if (itemToRemove != null)
                {
                    Context.RunOnUiThread(() =>
                    {
                        //for fast double click (in short time request action X couple times, this might lead to exception, cus the thread is not the same)
                        if (!_items.ContainsKey(group.Key) || _items[group.Key].All(t => t.LocalId != item.LocalId))
                            return;

                        _items[group.Key].Remove(itemToRemove);
                        // A group left empty is dropped, so no header without children remains.
                        if (group.Value.Count == 0)
                        {
                            _items.Remove(group.Key);
                        }

                        NotifyDataSetChanged();
                    });
                    return true;
                }
            }

            return false;
        }

        public override bool ItemChanged(MobileProjectFile item)
        {
            MobileProjectFile oldItem = null;

            // KeyValuePair is a struct, so it is made nullable, and null means no group held the
            // file.
            KeyValuePair<MobileProjectFile.MobileStatus, List<MobileProjectFile>>? oldGroup = null;
            foreach (var group in _items)
            {
                var potentialList = group.Value;
                if ((oldItem = potentialList.FirstOrDefault(t => t.LocalId == item.LocalId)) != null)
                {
                    oldGroup = @group;
                    break;
                }   
            }

            // Every edit happens on the UI thread. The old entry is removed only if its group
            // still exists and still holds a file with this LocalId, since another queued update
            // may already have moved it.
            Context.RunOnUiThread(() =>
            {
                if (oldGroup != null)
                {
                    if (_items.ContainsKey(oldGroup.Value.Key))
                    {
                        if (_items[oldGroup.Value.Key].Any(t => item.LocalId == t.LocalId))
                        {
                            _items[oldGroup.Value.Key].Remove(oldItem);
                            if (oldGroup.Value.Value.Count == 0)
                            {
                                _items.Remove(oldGroup.Value.Key);
                            }
                        }
                    }
                }

                // The file goes back in under its current status unless it is still being
                // converted and is neither ready nor failed. In that case it stays out of the
                // list.
                if ((item.IsReady() || item.IsFailed()) || !Converter.Get().IsBeingConverted(item))
                {
                    var status = item.LocalStatus;
                    if (!_items.ContainsKey(status))
                        _items.Add(status, new List<MobileProjectFile>());
                    // The duplicate check compares Id, not the LocalId used for the lookups above.
                    if (_items[status].Count == 0 || _items[status].All(i => i.Id != item.Id))
                        _items[status].Add(item);
                }

                if (Handle != IntPtr.Zero)
                {
                    //may have been closed in the meanwhile
                    NotifyDataSetChanged();
                }
            });

            // Returns false on every path, even when the file was found and re-added.
            return false;
        }
        #endregion
    }
}
