using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Startup.Droid.Fragments;
using Torrito.Startup.Enums;
using Torrito.Startup.ViewModels;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Torrito.Startup.Droid.Activities
{
    /// <summary>
    /// The startup flow: the country selection while no country is saved, the login
    /// (<see cref="StartupLoginFragmentsEnum.Login"/>), then the onboarding where the terms of use
    /// and data protection still need accepting, and the app's main view.
    /// </summary>
    [Activity(Label = "StartupLoginActivity")]
    public class StartupLoginActivity : BaseViewModelActivity<CountrySelectionViewModel>
    {
        public StartupLoginActivity() : base(null)
        {
        }

        /// <summary>Opens the startup flow in place of the screens open before it.</summary>
        public static void Show(Context context)
        {
            var intent = new Intent(context, typeof(StartupLoginActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            context.StartActivity(intent);
        }

        /// <summary>The country list while it is offered to pick from.</summary>
        public PickerDialog CountryPicker { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.startup_login_activity);
            var context = GlobalAppContext.Instance;
            ViewModel = new CountrySelectionViewModel(context.SignUpService, context.CountryDetailsRepository, context.Connectivity);
            ViewModel.NoActiveNetworkConnectionEvent += OnNoActiveNetworkConnection;
            ViewModel.LoadingCountryListFailed += (sender, message) => ShowMessage(message);
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.startuplogin_main_contentFrame, new LoginFragment(), StartupLoginFragmentsEnum.Login.ToString())
                .Commit();
            _ = SelectCountryIfNoneIsSavedAsync();
        }

        private async Task SelectCountryIfNoneIsSavedAsync()
        {
            await ViewModel.GetSelectedCountryIndexAsync();
            if (string.IsNullOrEmpty(ViewModel.SelectedCountryCode))
            {
                await SelectCountryAsync();
            }
        }

        /// <summary>Loads the cloud's countries and offers them, the saved one marked; the pick is saved.</summary>
        public async Task SelectCountryAsync()
        {
            await ViewModel.GetCountryListAsync();
            await ShowCountryPickerAsync();
        }

        private async Task ShowCountryPickerAsync()
        {
            if (!ViewModel.IsDataLoaded)
            {
                return;
            }

            var picker = new PickerDialog(this, ViewModel.CountryNames.Select(country => country.CountryNameLocalized).ToArray(), await ViewModel.GetSelectedCountryIndexAsync());
            picker.SetTitle(ViewModel.PageTitle);
            picker.PickerSelected += async (sender, e) =>
            {
                await ViewModel.SetSelectedCountry(ViewModel.CountryNames[e.Selection].CountryCode);
                CountryPicker = null;
                (SupportFragmentManager.FindFragmentByTag(StartupLoginFragmentsEnum.Login.ToString()) as LoginFragment)?.ShowCountry(ViewModel.SelectedCountryCode);
            };
            RunOnUiThread(() =>
            {
                picker.Show();
                CountryPicker = picker;
            });
        }

        /// <summary>Offline, the country list is offered again once the user asks to retry.</summary>
        private void OnNoActiveNetworkConnection(object sender, NoActiveNetworkConnectionEventArguments e)
        {
            new AlertDialog.Builder(this)
                .SetMessage(ViewModel.NoInternetAvailableErrorMessage)
                .SetPositiveButton("APP__NETWORK_FAILURE_BUTTON_RETRY__INFO".Localize(), async (s, args) =>
                {
                    await e.RetryLoadingDataMethod();
                    await ShowCountryPickerAsync();
                })
                .Show();
        }

        /// <summary>Shows an error message with an OK button.</summary>
        public void ShowMessage(string message)
        {
            RunOnUiThread(() => new AlertDialog.Builder(this)
                .SetTitle("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize())
                .SetMessage(message)
                .SetPositiveButton("APP__DIALOG_OK_BUTTON".Localize(), (sender, e) => { })
                .Show());
        }

        /// <summary>
        /// Runs once the user is signed in: the app acts on the new session, then the onboarding
        /// opens where the terms still need accepting, else the app's main view.
        /// </summary>
        public void LoggedIn()
        {
            var application = Application as ModulesApplication;
            application?.LoggedIn();
            Finish();
            if (new OnboardingViewModel().NeedsToAcceptTermsOfUseAndDataProtectionByDate())
            {
                StartActivity(typeof(OnboardingActivity));
            }
            else
            {
                application?.InitializeMainView();
            }
        }
    }
}
