using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Eltadex.Xamarin.Infrastructure;
using static Objects.Enums;
using Objects.Mobile;
using Alvonix.Droid.Activities;

namespace Alvonix.Droid.Fragments
{
	/// <summary>
	/// Registration with an email and a password, shown in place of LoginFragment. The host must be
	/// LaunchActivity, which sends the new user to the server; back returns to the login form.
	/// </summary>
	public class RegisterFragment : Android.Support.V4.App.Fragment
	{
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var actLogin = (LaunchActivity)Activity;

			var vRegister = new LinearLayout(Activity) { Orientation = Orientation.Vertical };

			var txtFirstName = AddField(vRegister, "First name", InputTypes.ClassText | InputTypes.TextVariationPersonName);
			var txtLastName = AddField(vRegister, "Last name", InputTypes.ClassText | InputTypes.TextVariationPersonName);
			var txtEmail = AddField(vRegister, "Email", InputTypes.ClassText | InputTypes.TextVariationEmailAddress);
			var txtPassword = AddField(vRegister, "Password", InputTypes.ClassText | InputTypes.TextVariationPassword);

			var btnRegister = new Button(Activity) { Text = GetString(Resource.String.submit) };
			btnRegister.Click += (s, e) =>
			{
				string email = txtEmail.Text, password = txtPassword.Text;

				// The same rule as the login form: a valid email and a password.
				if (!email.IsEmailValid() || string.IsNullOrEmpty(password))
				{
					Eltadex.Xamarin.Controls.Alert.Message(Activity, "", GetString(Resource.String.invalidEmail));
				}
				else
				{
					txtPassword.HideKeyboard();
					actLogin.Register(new MobileUser
					{
						Email = email,
						Password = password,
						Gender = true,
						LoginMethod = LoginMethod.Normal,
						FirstName = txtFirstName.Text,
						LastName = txtLastName.Text
					});
				}
			};
			vRegister.AddView(btnRegister, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

			return vRegister;
		}

		private EditText AddField(LinearLayout layout, string hint, InputTypes inputType)
		{
			var field = new EditText(Activity) { Hint = hint, InputType = inputType, Text = string.Empty };
			field.SetSingleLine(true);
			layout.AddView(field, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
			return field;
		}
	}
}
