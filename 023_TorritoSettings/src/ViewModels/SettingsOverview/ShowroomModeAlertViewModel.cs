/*
 * Checks a password against the signed-in customer's account before showroom mode is used, and
 * holds the localized texts for that dialog. CheckCustomerLogin loads the customer profile, reads
 * the locale from the country details repository, and passes email, password and locale to the
 * user account data service. Failures are not thrown to the caller: they return false and raise
 * one of two events the view subscribes to.
 */
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class ShowroomModeAlertViewModel : ViewModelBase
    {
        readonly IUserAccountDataService _userAccountDataService;
        readonly ICountryDetailsRepository _countryDetailsRepository;
        readonly IUserAccountLayoutService _userAccountLayoutService;
        readonly IPlatformHelper _platformHelper;

        /// <summary>
        /// Raised with the cloud error's localized message, or its plain message when none is
        /// localized.
        /// </summary>
        public event EventHandler<string> PasswordValidationFaild;

        /// <summary>
        /// Raised with NoInternetAvailableErrorMessage for any other exception during the check.
        /// </summary>
        public event EventHandler<string> NoInternetConnection;

        // Showroom Mode Dialog
        public string DialogSignOutDescription => Localize("APP__SETTINGS_SIGN_OUT_ALERT_DESCRIPTION__INFO");
        public string DialogSignOutButtonTitle => Localize("APP__SETTINGS_SIGN_OUT_ALERT_BUTTON_LABEL2__INFO");
        public string DialogSignOutCancelButtonTitle => Localize("APP__SETTINGS_SIGN_OUT_ALERT_BUTTON_LABEL1__INFO");

        // General Dialog
        public string DialogOkButtonTitle => Localize("APP__DIALOG_OK_BUTTON");

        public string RequestErrorTitle => Localize("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO");

        public string AuthenticationErrorTitle => Localize("APP__APPLIANCE_LIST_AUTHENTICATION_ERROR__INFO");

        public string ShowroomModeAlertDescription => Localize("APP__TRADE_FAIR_PERMISSION_ALERT_VIEW_MESSAGE__INFO");
        /// <summary>
        /// Public fields, so these two texts are localized once when the view model is created,
        /// unlike the properties above.
        /// </summary>
        public string SettingsShowroomAlertTitle = Localize("APP__TRADE_FAIR_PERMISSION_ALERT_VIEW_TITLE__INFO");
        public string SettingsShowroomAlertPasswordPlaceholder = Localize("APP__FIRMWARE_LOGIN_TEXT_LABEL2_ANDROID__INFO");
        /// <summary>
        /// All four services are required; a null argument throws ArgumentNullException.
        /// </summary>
        public ShowroomModeAlertViewModel(IUserAccountDataService userAccountDataService, IUserAccountLayoutService userAccountLayoutService, ICountryDetailsRepository countryDetailsRepository, IPlatformHelper platformHelper)
        {
            _userAccountDataService = userAccountDataService ?? throw new ArgumentNullException(nameof(userAccountDataService));
            _userAccountLayoutService = userAccountLayoutService ?? throw new ArgumentNullException(nameof(userAccountLayoutService));
            _countryDetailsRepository = countryDetailsRepository ?? throw new ArgumentNullException(nameof(countryDetailsRepository));
            _platformHelper = platformHelper ?? throw new ArgumentNullException(nameof(platformHelper));
        }

        public async Task<bool> CheckCustomerLogin(string password)
        {
            try
            {
                var user = await _userAccountDataService.GetCustomerProfileAsync();
                var locale = GetLocales();

                // A missing profile passes a null email on to the service rather than failing
                // here.
                return await _userAccountDataService.CheckCustomerLogin(user?.Email, password, locale);
            }
            catch (CloudException cex)
            {
                PasswordValidationFaild?.Invoke(this, cex?.LocalizedMessage ?? cex.Message);

                return false;
            }
            catch (Exception)
            {
                // Any non-cloud exception, including one from reading locales, is reported as no
                // internet connection.
                NoInternetConnection?.Invoke(this, NoInternetAvailableErrorMessage);

                return false;
            }
        }
    /// <summary>
    /// Turns the repository's locale value into the string the login check expects, using its
    /// ToString.
    /// </summary>
    private string GetLocales()
        {
            return _countryDetailsRepository.GetLocales().ToString();
        }
    }
}
