/*
 * Builds a preference screen where the user picks the text-cleanup settings for a project and
 * returns them to the caller as a MobileProjectTextEditingOptions. OnCreate resets the stored
 * preferences to defaults, loads the layout, registers this activity as the change listener, and
 * seeds the page and line-count entries by calling OnPreferenceChange directly. OnPreferenceChange
 * parses each edit into _options and refreshes the entry's title. Tapping any entry first checks
 * the user's AllowEditing feature flag and offers the store instead when it is missing. The Save
 * menu item hands _options back with Result.Ok, and every other menu item cancels.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Android.Libs.AnalyticsV2;
using Eltadex.Xamarin.Android.Libs.GoogleAnalyticsV2.Tracking;
using Eltadex.Xamarin.Controls;
using Objects;
using static Objects.Enums;
using Objects.Mobile;
using Alvonix.Droid.Views;

namespace Alvonix.Droid.Activities
{
    [Activity(Label = "@string/projectTextEditingOptions_title", Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProjectTextEditingOptionsActivity : PreferenceActivity, global::Android.Preferences.Preference.IOnPreferenceChangeListener
    {
        #region Constants

        /// <summary>
        /// Used in AddToAudioBookActivityCode, do not change!
        /// </summary>
        public const int REQUEST_CODE = 9382;
        /// <summary>
        /// Event category sent to the tracker by the "not allowed" dialog when it is shown and when
        /// its OK button sends the user to the store.
        /// </summary>
        private const string ANALYTICS_CATEGORY = "store_advanced_options_popup";

        #endregion

        #region Fields

        /// <summary>
        /// Holds the options built up by OnPreferenceChange; it exists only for this activity
        /// instance and is returned unchanged in form when Save is chosen.
        /// </summary>
        private readonly MobileProjectTextEditingOptions _options = new MobileProjectTextEditingOptions();

        #endregion

        #region Methods

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Runs before AddPreferencesFromResource so the inflated preferences show the reset
            // defaults rather than values left over from a previous visit.
            InitiatePreferences();

            AddPreferencesFromResource(Resource.Layout.ProjectTextEditingOptions);

            using (var p = FindPreference("projectTextEditingOptions_option_parentheses"))
            {
                p.OnPreferenceChangeListener = this;
            }

            using (var p = FindPreference("projectTextEditingOptions_option_curly_brackets"))
            {
                p.OnPreferenceChangeListener = this;
            }

            using (var p = FindPreference("projectTextEditingOptions_option_angle_brackets"))
            {
                p.OnPreferenceChangeListener = this;
            }

            using (var p = FindPreference("projectTextEditingOptions_option_square_brackets"))
            {
                p.OnPreferenceChangeListener = this;
            }

            using (var p = FindPreference("projectTextEditingOptions_option_links"))
            {
                p.OnPreferenceChangeListener = this;
            }

            using (var p = FindPreference("projectTextEditingOptions_to_page"))
            {
                p.OnPreferenceChangeListener = this;

                // Seeding with int.MaxValue sets EndAtPage to 2147483647, and OnPreferenceChange
                // shows the "end" string in the title instead of that number; the stored text
                // value stays the empty string from InitiatePreferences.
                OnPreferenceChange(p, int.MaxValue);
            }

            using (var p = FindPreference("projectTextEditingOptions_from_page"))
            {
                p.OnPreferenceChangeListener = this;

                // Seeds StartFromPage with 1 to match the "1" stored by InitiatePreferences and
                // formats the title with it.
                OnPreferenceChange(p, 1);
            }
            {
                // The same integer array, turned into strings, serves as both labels and values,
                // so whatever the user picks can be parsed back as an Int16 in OnPreferenceChange.
                string[] values = Resources.GetIntArray(Resource.Array.projectTextEditingOptions_lines_array).Select(t => t.ToString()).ToArray();

                using (var p = (ListPreference) FindPreference("projectTextEditingOptions_lines_top"))
                {
                    p.SetEntries(values);
                    p.SetEntryValues(values);
                    p.OnPreferenceChangeListener = this;

                    // Seeds the top and bottom line counts with 0, which matches the "0" written
                    // in InitiatePreferences.
                    OnPreferenceChange(p, 0);
                }

                using (var p = (ListPreference) FindPreference("projectTextEditingOptions_lines_bottom"))
                {
                    p.SetEntries(values);
                    p.SetEntryValues(values);
                    p.OnPreferenceChangeListener = this;

                    OnPreferenceChange(p, 0);
                }
            }
        }

        /// <summary>
        /// Returns false and does nothing when the user may edit. Otherwise it shows a dialog and
        /// returns true so the caller can swallow the click. OK opens the store and records a "yes"
        /// event, and Cancel only closes; both then finish the activity with Result.Canceled.
        /// </summary>
        private bool ShowNotAvailableDialog(bool isAllowedToUse)
        {
            if (isAllowedToUse)
                return false;

            var viewHelpDialog = new AlvonixDialogView(this);
            viewHelpDialog.SetTitle(Resource.String.textEditingOptionsAdvance_not_allowed_title);
            viewHelpDialog.SetContent(Resource.String.textEditingOptionsAdvance_not_allowed_message, true);
            viewHelpDialog.SetPositiveButton(Resource.String.ok, () =>
                                                                 {
                                                                     StoreActivity.Start(this, StoreActivity.Referrer.AdvancedEditingOptionsDialog);
                                                                     EasyTracker.Tracker.SendEventAsync(ANALYTICS_CATEGORY, "yes", "", 0L);

                                                                     SetResult(Result.Canceled);
                                                                     Finish();
                                                                 });
            viewHelpDialog.SetNegativeButton(Resource.String.cancel, () =>
                                                                     {
                                                                         SetResult(Result.Canceled);
                                                                         Finish();
                                                                     });

            viewHelpDialog.ShowAsDialog();
            EasyTracker.Tracker.SendEventAsync(ANALYTICS_CATEGORY, "displayed", "", 0L);

            return true;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Item id 1 is Save and id 2 is Close; OnOptionsItemSelected tells them apart only by
            // id 1.
            menu.Add(1, 1, 1, Resource.String.save)
                    .SetIcon(Resource.Drawable.Action_Ok_Light)
                    .SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);

            menu.Add(1, 2, 2, Resource.String.close)
                    .SetIcon(Android.Resource.Drawable.IcMenuClose)
                    .SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPreferenceTreeClick(PreferenceScreen preferenceScreen, Preference preference)
        {
            // When the dialog is shown, returning true consumes the click, so the tapped
            // preference's editor never opens.
            if (ShowNotAvailableDialog(MobileUser.Get().EnabledFeatures.HasFlag(UserSpecialFeatures.AllowEditing)))
                return true;

            return base.OnPreferenceTreeClick(preferenceScreen, preference);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Save returns _options to the caller through SetDataObject on the result. Any other
            // id, including Close, finishes with Result.Canceled.
            if (item.ItemId == 1)
            {
                SetResult(Result.Ok, _options.SetDataObject());
                Finish();
            }
            else
            {
                SetResult(Result.Canceled);
                Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnStart()
        {
            // Pairs with ActivityStop in OnStop so the tracker records the time this screen is
            // visible.
            EasyTracker.Instance.ActivityStart(this);
            base.OnStart();
        }

        protected override void OnStop()
        {
            EasyTracker.Instance.ActivityStop(this);
            base.OnStop();
        }

        /// <summary>
        /// Writes defaults for all nine keys and commits them synchronously, so each visit starts
        /// from page 1, no end page, no trimmed lines and all removal options off.
        /// </summary>
        private void InitiatePreferences()
        {
            using (var editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit())
            {
                editor.PutString("projectTextEditingOptions_from_page", "1");
                editor.PutString("projectTextEditingOptions_to_page", "");
                editor.PutString("projectTextEditingOptions_lines_top", "0");
                editor.PutString("projectTextEditingOptions_lines_bottom", "0");
                editor.PutBoolean("projectTextEditingOptions_option_parentheses", false);
                editor.PutBoolean("projectTextEditingOptions_option_curly_brackets", false);
                editor.PutBoolean("projectTextEditingOptions_option_angle_brackets", false);
                editor.PutBoolean("projectTextEditingOptions_option_square_brackets", false);
                editor.PutBoolean("projectTextEditingOptions_option_links", false);
                editor.Commit();
            }
        }

        /// <summary>
        /// Serves both user edits and the seeding calls in OnCreate, dispatching on the preference
        /// key. Page and line keys parse the value as a number and, on success, update the title
        /// and the matching _options field; on failure they show a toast and leave _options
        /// unchanged. Checkbox keys map to one TextEditingOptions flag each.
        /// </summary>
        public bool OnPreferenceChange(Preference preference, Java.Lang.Object newValue)
        {
            switch (preference.Key)
            {
                case "projectTextEditingOptions_from_page":
                    Int32 dWhereToStart;
                    if (Int32.TryParse(newValue.ToString(), out dWhereToStart))
                    {
                        preference.Title = string.Format(GetString(Resource.String.projectTextEditingOptions_from_page_title), newValue);
                        _options.StartFromPage = dWhereToStart;
                    }
                    else
                        using (var toast = Toast.MakeText(this, Resource.String.projectTextEditingOptions_invalid_value, ToastLength.Long))
                            toast.Show();

                    break;

                case "projectTextEditingOptions_to_page":
                    Int32 dUpTo;
                    if (Int32.TryParse(newValue.ToString(), out dUpTo))
                    {
                        // For example, a to-page value of 12 gives a title built from "12", while
                        // int.MaxValue gives the "end" string.
                        preference.Title = string.Format(GetString(Resource.String.projectTextEditingOptions_to_page_title), dUpTo == Int32.MaxValue ? GetString(Resource.String.end) : newValue);
                        _options.EndAtPage = dUpTo;
                    }
                    else
                        using (var toast = Toast.MakeText(this, Resource.String.projectTextEditingOptions_invalid_value, ToastLength.Long))
                            toast.Show();

                    break;

                case "projectTextEditingOptions_lines_top":
                    Int16 topLines;
                    // Line counts parse as Int16, so values beyond 32767 take the invalid-value
                    // toast path.
                    if (Int16.TryParse(newValue.ToString(), out topLines))
                    {
                        preference.Title = string.Format(GetString(Resource.String.projectTextEditingOptions_lines_top_title), newValue);
                        _options.TopLinesToRemoveFromPage = topLines;
                    }
                    else
                        using (var toast = Toast.MakeText(this, Resource.String.projectTextEditingOptions_invalid_value, ToastLength.Long))
                            toast.Show();
                    break;

                case "projectTextEditingOptions_lines_bottom":
                    Int16 bottomLines;
                    if (Int16.TryParse(newValue.ToString(), out bottomLines))
                    {
                        preference.Title = string.Format(GetString(Resource.String.projectTextEditingOptions_lines_bottom_title), newValue);
                        _options.BottomLinesToRemoveFromPage = bottomLines;
                    }
                    else
                        using (var toast = Toast.MakeText(this, Resource.String.projectTextEditingOptions_invalid_value, ToastLength.Long))
                            toast.Show();
                    break;

                case "projectTextEditingOptions_option_parentheses":
                    SetOption(newValue, TextEditingOptions.RemoveTextInsideParentheses);
                    break;

                case "projectTextEditingOptions_option_curly_brackets":
                    SetOption(newValue, TextEditingOptions.RemoveTextInsideCurlyBrackets);
                    break;

                case "projectTextEditingOptions_option_angle_brackets":
                    SetOption(newValue, TextEditingOptions.RemoveTextInsideAngleBrackets);
                    break;

                case "projectTextEditingOptions_option_square_brackets":
                    SetOption(newValue, TextEditingOptions.RemoveTextInsideSquareBrackets);
                    break;

                case "projectTextEditingOptions_option_links":
                    SetOption(newValue, TextEditingOptions.RemoveLinks);
                    break;
            }

            // Both Java wrappers are released here after use, for user edits and for the seeding
            // calls alike.
            newValue.Dispose();
            preference.Dispose();

            // Returning true in every case lets the preference keep the new value, including text
            // that failed to parse and left _options as it was.
            return true;
        }


        /// <summary>
        /// A true value adds the flag with OR. A false value applies XOR, which removes the flag
        /// only when it was already set.
        /// </summary>
        private void SetOption(Java.Lang.Object newValue, TextEditingOptions opt)
        {
            if (Convert.ToBoolean(newValue))
                _options.RemoveTextOptions |= opt;
            else
                _options.RemoveTextOptions ^= opt;
        }

        #endregion
    }
}
