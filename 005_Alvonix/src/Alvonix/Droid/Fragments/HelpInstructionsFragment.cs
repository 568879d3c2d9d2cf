using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using Fragment = Android.Support.V4.App.Fragment;

namespace Alvonix.Droid.Fragments
{
  /// <summary>
  /// Represents the "Help" section's "instructions" fragment.
  /// </summary>
  public class HelpInstructionsFragment : Fragment
  {
    /// <summary>
    /// The id of the "instructions" fragment.
    /// </summary>
    public const int ID_TAG = 0;


    /// <summary>
    /// A call to the OnCreate event.
    /// </summary>
    /// <param name="p0">The state to recover from.</param>
    public override void OnCreate(Bundle p0)
    {
      base.OnCreate(p0);
    }

    /// <summary>
    /// Initializes the fragment's UI.
    /// </summary>
    /// <param name="inflater">The LayoutInflater.</param>
    /// <param name="p1">The container.</param>
    /// <param name="p2">The savedInstanceState.</param>
    /// <returns>The fragment's view.</returns>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
    {
      LinearLayout view = (LinearLayout)inflater.Inflate(Resource.Layout.HelpInstructionsLayout, p1, false);

      // Disposing releases only the managed wrapper; the WebView stays attached to the layout and
      // keeps loading.
      using (WebView wv = new WebView(Activity))
      {
        wv.LoadUrl("http://www.reader-help.example/instructions.html");
        (view).AddView(wv);
      }
      
      return view;
    }
  }
}
