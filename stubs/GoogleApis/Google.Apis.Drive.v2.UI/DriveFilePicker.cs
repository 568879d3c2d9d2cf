// Stand-in for the wrapper library's DriveFilePicker (Google.Apis.Drive.v2.UI): a list of Drive
// files, one row per file (the file_picker_list_item layout the library shares with Eltadex), that
// hands the tapped file to the caller.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Controls.Listeners;
using DriveFile = Google.Apis.Drive.v2.Data.File;
using Fragment = Android.Support.V4.App.Fragment;

namespace Google.Apis.Drive.v2.UI
{
    public partial class DriveFilePicker : Fragment
    {
        readonly List<DriveFile> _files;
        readonly Action<DriveFile> _onPicked;

        /// <summary>
        /// The access token is the one the files were listed with; picking needs no other.
        /// </summary>
        public DriveFilePicker(List<DriveFile> files, string accessToken, Action<DriveFile> onPicked)
        {
            _files = files ?? new List<DriveFile>();
            AccessToken = accessToken;
            _onPicked = onPicked;
        }

        public string AccessToken { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var adapter = new ListViewAdapter<DriveFile>(Activity, _files);
            adapter.GetViewFunction = (position, convertView, parent) =>
            {
                var view = convertView ?? inflater.Inflate(global::Google.Apis.Resource.Layout.file_picker_list_item, parent, false);
                var file = _files[position];

                view.FindViewById<TextView>(global::Google.Apis.Resource.Id.file_picker_text).Text = file.Title;
                view.FindViewById<ImageView>(global::Google.Apis.Resource.Id.file_picker_image).SetImageResource(
                    file.MimeType != null && file.MimeType.StartsWith("image/") ? global::Google.Apis.Resource.Drawable.file : global::Google.Apis.Resource.Drawable.ic_document);
                return view;
            };

            var list = new ListView(Activity) { Adapter = adapter };
            list.OnItemClickListener = new ItemClick((v, position) =>
            {
                if (_onPicked != null)
                    _onPicked(_files[position]);
            });
            return list;
        }
    }
}
