using Android.OS;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls;
using Eltadex.Xamarin.Infrastructure;

using static Objects.Enums;
using Objects.Mobile;

using Alvonix.Droid.Activities;

using DialogInterface = Android.Content.IDialogInterface;
using Fragment = Android.Support.V4.App.Fragment;

namespace Alvonix.Droid.Fragments
{
  /// <summary>
  /// Allows us to contact the developer.
  /// </summary>
  public class HelpContactFragment : Fragment
  {
    /// <summary>
    /// The id of the "contact" fragment.
    /// </summary>
    public const int ID_TAG = 1;

    /// <summary>
    /// The minimum length a message has to be.
    /// </summary>
    private const int MINIMUM_MESSAGE_LENGTH = 10;

    /// <summary>
    /// A call to the OnCreate event.
    /// </summary>
    /// <param name="savedInstanceState">The state to recover from.</param>
    public override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      // This flag is needed so the fragment gets OnCreateOptionsMenu and can add the submit item.
      HasOptionsMenu = true;
    }

    /// <summary>
    /// Initializes the fragment's UI.
    /// </summary>
    /// <param name="inflater">The LayoutInflater.</param>
    /// <param name="grp">The container.</param>
    /// <param name="bundle">The savedInstanceState.</param>
    /// <returns>The fragment's view.</returns>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup grp, Bundle bundle)
    {
      var v = inflater.Inflate(Resource.Layout.HelpContactLayout, grp, false);

      // Grab the spinner.
      Spinner type = v.FindViewById<Spinner>(Resource.Id.spType);
      // The spinner positions follow the ticket_topics array order, and SubmitTicket casts a
      // position straight to Ticket.Type.
      ArrayAdapter adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.ticket_topics, Resource.Layout.spinner_text);
      adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
      type.Adapter = adapter;
      
      // make it orange-ish.
      if ((int)Android.OS.Build.VERSION.SdkInt >= (int)Android.OS.BuildVersionCodes.Honeycomb)
      {
        // The background drawable is tinted only on Honeycomb and later.
        type.Background.SetColorFilter(Resources.GetColor(Resource.Color.primary), Android.Graphics.PorterDuff.Mode.Multiply);
      }

      // Get rid of the controls.
      adapter.Dispose();
      type.Dispose();

      return v;
    }

    /// <summary>
    /// When the menu is created, we add a submit button for the contact form.
    /// </summary>
    /// <param name="menu">The menu.</param>
    /// <param name="inflater">The menu inflater.</param>
    public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
    {
      menu.Add(1, 1, 1, Resource.String.submit)
        .SetIcon(Android.Resource.Drawable.IcMenuSend)
        .SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);
    }

    /// <summary>
    /// Submits a ticket.
    /// </summary>
    /// <returns><c>true</c> if all the fields are correct, <c>false</c> otherwise.</returns>
    private bool SubmitTicket()
    {
      string email = Activity.FindViewById<EditText>(Resource.Id.evEmail).Text;
      string message = Activity.FindViewById<EditText>(Resource.Id.evMessage).Text;
      Ticket.Type reason = (Ticket.Type)Activity.FindViewById<Spinner>(Resource.Id.spType).SelectedItemPosition;
      reason = reason == Ticket.Type.CopyrightsInfringement ? Ticket.Type.Bug : reason;
      // int.MinValue marks that there is no error. When both checks fail, the message-length error
      // overwrites the e-mail error, so only one alert is shown.
      int errorMessage = int.MinValue;

      // Validate email
      if (!email.IsEmailValid())
      {
        errorMessage = Resource.String.invalidEmail;
      }
      
      // Validate message length
      if(message.Length < MINIMUM_MESSAGE_LENGTH)
      {
        errorMessage = Resource.String.messageMinimumLength;
      }

      // If there was a problem, show a message and don't allow to submit.
      if (errorMessage != int.MinValue)
      {
        Alert.Message(Activity, int.MinValue, errorMessage, "OK", (System.EventHandler<Android.Content.DialogClickEventArgs>)null);
        return false;
      }

      // Create the ticket.
      MobileTicket ticket = new MobileTicket()
      {
        Email = email,
        Message = message,
        Type = reason
      };

      // Do stuff.
      ((AlvonixActivity)Activity).ShowActionBarLoading = true;
      // The continuation can run off the UI thread, so all view work is posted through
      // RunOnUiThread.
      ticket.Submit().ContinueWith(t =>
      {
        string returnMessage = Activity.GetString(Resource.String.invalidTicket);
        // Only a returned ticket with a positive Id counts as success; anything else shows the
        // invalidTicket message.
        bool isSuccess = t.Result != null && t.Result.Id > 0;

        if (isSuccess)
        {
          returnMessage = string.Format(Activity.GetString(Resource.String.ticketOk), t.Result.Id);
        }

        Activity.RunOnUiThread(() =>
        {
          // Notify the user.
          Alert.Message(Activity, -1, returnMessage, "OK",
            (o, i) =>
            {
              if (isSuccess)
              {
                // The activity is closed only after a successful submission, once the user
                // dismisses the alert.
                Activity.Finish();
              }
            });
          ((AlvonixActivity)Activity).ShowActionBarLoading = false;
        });
      });

      return true;
    }

    /// <summary>
    /// When a menu item has been selected, check if it was the submit button's.
    /// If it was, submit/check the ticket's data.
    /// </summary>
    /// <param name="item">The item.</param>
    /// <returns>True if it the submit button, false otherwise.</returns>
    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      if (item.ItemId == 1)
      {
        Activity.HideKeyboard();
        // A successful submission disables the item so the ticket cannot be sent twice; after a
        // validation failure it stays enabled.
        item.SetEnabled(!SubmitTicket());
      }

      return base.OnOptionsItemSelected(item);
    }
  }
}
