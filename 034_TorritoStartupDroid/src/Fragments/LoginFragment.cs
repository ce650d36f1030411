/*
 * Sign-in screen of the startup flow. OnCreateView inflates the layout, shows the saved country
 * and wires three taps: the country label asks the host activity to pick a country, the login
 * button runs LoginAsync, and the register button opens the user-account screen in sign-up mode.
 * LoginAsync hands the typed e-mail and password to the shared login service. It reports success
 * or a refused login back to the host, which must be a StartupLoginActivity for these callbacks to
 * reach anything.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.DataModels;
using Torrito.Startup.Droid.Activities;
using Torrito.UserAccount.Droid.Activities;

namespace Torrito.Startup.Droid.Fragments
{
    /// <summary>
    /// The login: the chosen country (a tap offers the countries again), e-mail and password, and
    /// the button that signs in through the app's login service (a refusal shows the cloud's
    /// message), and the sign-up button that opens the user form for a new user.
    /// </summary>
    public class LoginFragment : Android.Support.V4.App.Fragment
    {
        private TextView _country;
        private EditText _email;
        private EditText _password;
        private Button _login;

        /// <summary>
        /// The `as` cast gives null under any other host activity, so every handler that goes
        /// through this property needs a StartupLoginActivity host.
        /// </summary>
        private StartupLoginActivity StartupActivity => Activity as StartupLoginActivity;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.startup_login_fragment, container, false);
            _country = view.FindViewById<TextView>(Resource.Id.login_headline_country);
            _country.Click += async (sender, e) => await StartupActivity.SelectCountryAsync();
            // A missing repository or missing locales yields null through the `?.` chain, which
            // ShowCountry turns into an empty label.
            ShowCountry(GlobalAppContext.Instance.CountryDetailsRepository?.GetLocales()?.CountryCode);
            _email = view.FindViewById<EditText>(Resource.Id.login_email_edittext);
            _password = view.FindViewById<EditText>(Resource.Id.login_password_edittext);
            _login = view.FindViewById<Button>(Resource.Id.login_confirm);
            _login.Text = "APP__START_LIST_ENTRY2__INFO".Localize();
            _login.Click += async (sender, e) => await LoginAsync();
            var register = view.FindViewById<Button>(Resource.Id.login_registerButton);
            register.Text = "APP__START_CREATE_ACCOUNT_HEADER__INFO".Localize();
            register.Click += (sender, e) => StartActivity(UserAccountActivity.CreateIntent(Activity, UserAccountFragmentMode.SignUp));
            return view;
        }

        /// <summary>Shows the name of the country with this code, nothing for none.</summary>
        public void ShowCountry(string countryCode)
        {
            // Before OnCreateView has run, _country is still null and the call does nothing; the
            // view then shows the country itself when it is created.
            if (_country != null)
            {
                // The whole key is upper-cased after formatting, so a code given as "de" or "DE"
                // gives the same localization key.
                _country.Text = string.IsNullOrEmpty(countryCode) ? null : string.Format(Country.CountryNameLocalizedString, countryCode).ToUpper().Localize();
            }
        }

        private async System.Threading.Tasks.Task LoginAsync()
        {
            // The button stays disabled during the await, so a second tap cannot start a second
            // login while the first is running.
            _login.Enabled = false;
            try
            {
                await GlobalAppContext.Instance.LoginService.LoginAsync(_email.Text, _password.Text);
            }
            catch (BaseException exception)
            {
                // The localized message is preferred; a null or empty one falls back to the
                // exception's Message.
                StartupActivity.ShowMessage(string.IsNullOrEmpty(exception.LocalizedMessage) ? exception.Message : exception.LocalizedMessage);
                // A refused login ends here, so LoggedIn is never reached; the finally block still
                // runs first.
                return;
            }
            finally
            {
                // This runs on success, on a BaseException, and on any other exception, which then
                // propagates out of the click handler.
                _login.Enabled = true;
            }

            // Reached only when the login service returned without throwing.
            StartupActivity.LoggedIn();
        }
    }
}
