using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text.Method;
using Android.Content;

using Alvonix.Droid.Activities;

using Fragment = Android.Support.V4.App.Fragment;

namespace Alvonix.Droid.Fragments
{
  /// <summary>
  /// Represents the "Help" section's "about" fragment.
  /// </summary>
  public class HelpAboutFragment : Fragment
  {
    /// <summary>
    /// The id of the "about" fragment.
    /// </summary>
    public const int ID_TAG = 2;

    /// <summary>
    /// Initializes the fragment's UI.
    /// </summary>
    /// <param name="inflater">The LayoutInflater.</param>
    /// <param name="container">The container.</param>
    /// <param name="savedInstanceState">The savedInstanceState.</param>
    /// <returns>The fragment's view.</returns>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      var view = inflater.Inflate(Resource.Layout.HelpAboutLayout, container, false);

      using (var tvEula = view.FindViewById<TextView>(Resource.Id.tvEula))
        tvEula.MovementMethod = LinkMovementMethod.Instance;

      using (var tvPrivacyPolicy = view.FindViewById<TextView>(Resource.Id.tvPrivacyPolicy))
        tvPrivacyPolicy.MovementMethod = LinkMovementMethod.Instance;

      // The line reads as the app name, "Version", the installed version, "Build" and the
      // installed build, joined by single spaces.
      using (var tvInstalled = view.FindViewById<TextView>(Resource.Id.tvInstalled))
        tvInstalled.Text = string.Join(" ", new object[] { Activity.GetString(Resource.String.alvonix), "Version", AlvonixActivity.AppSettings.InstalledVersion, "Build", AlvonixActivity.AppSettings.InstalledBuild });

      return view;
    }
  }
}
