using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Eltadex.Xamarin.Controls
{
    /// <summary>
    /// Builds and shows the app's alert dialogs and returns them, so a button handler can dismiss
    /// its own dialog. A title or message resource id below 1 (int.MinValue, -1) means none; a
    /// button given as default(KeyValuePair) is left out.
    /// </summary>
    public static class Alert
    {
        public static AlertDialog Dialog(Activity act, int titleRes, int messageRes, List<View> views = null,
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonsYesNo = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>),
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonNo = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>),
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonNeutral = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>))
        {
            return Dialog(act, GetString(act, titleRes), GetString(act, messageRes), views, dialogButtonsYesNo, dialogButtonNo, dialogButtonNeutral);
        }

        /// <summary>
        /// The first button is the positive one, the second the negative, the third the neutral.
        /// Several views are stacked in a vertical layout.
        /// </summary>
        public static AlertDialog Dialog(Activity act, string title, string message, List<View> views = null,
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonsYesNo = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>),
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonNo = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>),
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> dialogButtonNeutral = default(KeyValuePair<string, EventHandler<DialogClickEventArgs>>))
        {
            using (var builder = new AlertDialog.Builder(act))
            {
                if (!string.IsNullOrEmpty(title))
                    builder.SetTitle(title);
                if (!string.IsNullOrEmpty(message))
                    builder.SetMessage(message);

                if (views != null && views.Count == 1)
                    builder.SetView(views[0]);
                else if (views != null && views.Count > 1)
                {
                    var layout = new LinearLayout(act) { Orientation = Orientation.Vertical };
                    foreach (var view in views)
                        layout.AddView(view);
                    builder.SetView(layout);
                }

                if (dialogButtonsYesNo.Key != null)
                    builder.SetPositiveButton(dialogButtonsYesNo.Key, dialogButtonsYesNo.Value);
                if (dialogButtonNo.Key != null)
                    builder.SetNegativeButton(dialogButtonNo.Key, dialogButtonNo.Value);
                if (dialogButtonNeutral.Key != null)
                    builder.SetNeutralButton(dialogButtonNeutral.Key, dialogButtonNeutral.Value);

                var dialog = builder.Create();
                dialog.Show();
                return dialog;
            }
        }

        /// <summary>
        /// A message with one button; the button closes the dialog after running onClick, if any.
        /// </summary>
        public static AlertDialog Message(Activity act, int titleRes, int messageRes, string button = "OK", EventHandler<DialogClickEventArgs> onClick = null)
        {
            return Message(act, GetString(act, titleRes), GetString(act, messageRes), button, onClick);
        }

        public static AlertDialog Message(Activity act, int titleRes, string message, string button = "OK", EventHandler<DialogClickEventArgs> onClick = null)
        {
            return Message(act, GetString(act, titleRes), message, button, onClick);
        }

        public static AlertDialog Message(Activity act, string title, string message, string button = "OK", EventHandler<DialogClickEventArgs> onClick = null)
        {
            return Dialog(act, title, message, null, new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(button ?? "OK", onClick));
        }

        /// <summary>
        /// A list to pick one item from; onSelected gets the tapped position. With a selectedIndex
        /// of 0 or more the list shows that item checked and stays open until the caller dismisses
        /// it; otherwise a tap also closes it.
        /// </summary>
        public static AlertDialog Selection(Activity act, string title, string[] items, Action<int> onSelected, int selectedIndex = -1)
        {
            using (var builder = new AlertDialog.Builder(act))
            {
                if (!string.IsNullOrEmpty(title))
                    builder.SetTitle(title);

                EventHandler<DialogClickEventArgs> onClick = (s, e) =>
                {
                    if (onSelected != null)
                        onSelected(e.Which);
                };
                if (selectedIndex >= 0)
                    builder.SetSingleChoiceItems(items, selectedIndex, onClick);
                else
                    builder.SetItems(items, onClick);

                var dialog = builder.Create();
                dialog.Show();
                return dialog;
            }
        }

        private static string GetString(Activity act, int resId)
        {
            return resId > 0 ? act.GetString(resId) : null;
        }
    }
}
