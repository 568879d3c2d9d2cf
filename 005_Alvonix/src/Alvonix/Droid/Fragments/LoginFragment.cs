/*
 * Builds the login screen and passes each button's action to the hosting LaunchActivity, which
 * carries out the login or registration. The Facebook button sets a flag on the activity and then
 * starts the login with RegisterWithFacebook as the callback. The guest button registers a
 * generated user, and the login button validates its input locally before calling Login. OnResume
 * plays a card-flip animation on the view.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Controls.Listeners;
using Eltadex.Xamarin.Infrastructure;
using static Eltadex.Xamarin.Instances;
using static Objects.Enums;
using Objects.Mobile;
using Alvonix.Droid.Activities;

namespace Alvonix.Droid.Fragments
{
	public class LoginFragment : Android.Support.V4.App.Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var vLogin = inflater.Inflate(Resource.Layout.fragment_login, container, false);
			// The cast requires the host to be a LaunchActivity.
			var actLogin = (LaunchActivity)Activity;

			// The using blocks release only the managed button wrappers after the handlers are
			// attached.
			using (var btnLoginWithFacebook = vLogin.FindViewById<Button>(Resource.Id.bLoginFacebook))
			{
				btnLoginWithFacebook.Click += (s, e) =>
				{
					actLogin.IsRegisteringWithFacebook = true;
					Eltadex.Xamarin.Instances.Facebook.Login(Activity, true, actLogin.RegisterWithFacebook);
				};
				// Pulses the button's opacity between 0.4 and 1 over 1500 ms, with int.MaxValue
				// passed as the repeat value.
				btnLoginWithFacebook.AnimateOpacity(int.MaxValue, 0.4f, 1f, 1500);
			}

			using (var btnLoginAsGuest = vLogin.FindViewById<Button>(Resource.Id.bLoginGuest))
				btnLoginAsGuest.Click += (s, e) =>
				{
					// The guest email's local part and the password come from separate
					// GetGuidLowerNoHyphen calls, and the name fields are left empty.
					actLogin.Register(new MobileUser
					{
						Email = MobileUser.GetGuidLowerNoHyphen() + "@guests.example",
						Password = MobileUser.GetGuidLowerNoHyphen(),
						Gender = true,
						LoginMethod = LoginMethod.Guest,
						FirstName = string.Empty,
						LastName = string.Empty
					});
				};

			using (var btnLogin = vLogin.FindViewById<Button>(Resource.Id.bLogin))
				btnLogin.Click += (s, e) =>
				{
					string email, password;

					using (var textBoxEmail = vLogin.FindViewById<EditText>(Resource.Id.etLoginEmail)) {
						email = textBoxEmail.Text;
					}
					using (var textBoxPassword = vLogin.FindViewById<EditText>(Resource.Id.etLoginPassword))
					{
						password = textBoxPassword.Text;
					}

					// An invalid email or an empty password shows the failure message without
					// calling the activity; otherwise Login is called with true as its second
					// argument.
					if (!email.IsEmailValid() || string.IsNullOrEmpty(password))
					{
						Eltadex.Xamarin.Controls.Alert.Message(Activity, "", GetString(Resource.String.globalschanged_loginfailed));
					}
					else
					{
						actLogin.Login(new MobileUser { Email = email, Password = password }, true);
					}
				};

			using (var btnRegister = vLogin.FindViewById<Button>(Resource.Id.bGotoRegister))
				btnRegister.SetOnClickListener(new Click(v => actLogin.ShowRegisterFragment()));

			return vLogin;
		}

		public override void OnResume()
		{
			using(var animation = global::Android.Views.Animations.AnimationUtils.LoadAnimation(this.Activity, Droid.Resource.Animation.card_flip_left_out))
				this.View.StartAnimation(animation);
			base.OnResume();
		}
	}
}
