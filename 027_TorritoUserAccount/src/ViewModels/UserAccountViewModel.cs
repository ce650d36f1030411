using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Telemetry;
using Torrito.UserAccount.Enums;
using Torrito.UserAccount.Helpers.Validation;

namespace Torrito.UserAccount.ViewModels
{
    /// <summary>
    /// The user form: reads and writes the user's data by field name and validates what is entered.
    /// </summary>
    public class UserAccountViewModel : ViewModelBase
    {
        readonly IUserAccountLayoutService _userAccountLayoutService;
        readonly IUserAccountDataService _userAccountDataService;
        readonly ISignUpService _signUpService;
        readonly ICountryDetailsRepository _countryDetailsRepository;
        readonly IConnectivity _connectivity;
        readonly IPlatformHelper _platformHelper;
        readonly ISessionStore _sessionStore;
        readonly ITelemetryService _telemetryService;

        User _user = new User();

        public UserAccountViewModel(IUserAccountLayoutService userAccountLayoutService,
                                    IUserAccountDataService userAccountDataService,
                                    ISignUpService signUpService,
                                    ICountryDetailsRepository countryDetailsRepository,
                                    IConnectivity connectivity,
                                    IPlatformHelper platformHelper,
                                    IMainThreadDispatcher mainThreadDispatcher,
                                    ISessionStore sessionStore,
                                    ITelemetryService telemetryService)
            : base(mainThreadDispatcher)
        {
            _userAccountLayoutService = userAccountLayoutService;
            _userAccountDataService = userAccountDataService;
            _signUpService = signUpService;
            _countryDetailsRepository = countryDetailsRepository;
            _connectivity = connectivity;
            _platformHelper = platformHelper;
            _sessionStore = sessionStore;
            _telemetryService = telemetryService;
        }

        public User User
        {
            get { return _user; }
            set { SetProperty(ref _user, value); }
        }

        public List<CustomerTitleItem> CustomerTitles { get; set; }

        public List<ExclusiveListItem> ExclusiveListValues { get; set; }

        /// <summary>
        /// The result of checking the last password entered; invalid until one is entered.
        /// </summary>
        public ValidationResult PasswordValidationResult { get; private set; }

        /// <summary>
        /// Every mandatory field of the form holds a value, and a password field of the form a
        /// password that keeps the rules.
        /// </summary>
        public bool IsUserDataValidated
        {
            get
            {
                return LayoutItems.SelectMany(section => section.Value).All(formField => formField.FieldType == UserFormFieldTypeEnum.Password
                    ? PasswordValidationResult.IsValid
                    : !formField.Mandatory || !string.IsNullOrWhiteSpace(GetProperty(formField.ModelName)?.GetValue(User)?.ToString()));
            }
        }

        /// <summary>
        /// The form's mode: which fields it shows (the password only at sign-up) and what it sends.
        /// </summary>
        public UserFormLayoutModeEnum LayoutMode { get; set; }

        /// <summary>
        /// The form's sections, each a title and its fields, as the layout service gives them for
        /// the mode.
        /// </summary>
        public IList<KeyValuePair<string, List<UserFormField>>> LayoutItems { get; private set; } = new List<KeyValuePair<string, List<UserFormField>>>();

        /// <summary>
        /// Raised once the cloud has taken the new user (sign-up) or the changed data (my data).
        /// </summary>
        public event EventHandler UserSaved;

        public string UserAccountCreateHeaderTitle => "APP__START_CREATE_ACCOUNT_HEADER__INFO".Localize();

        public string UserAccountCreateButtonTitle => "APP__START_CREATE_ACCOUNT_FINISH__INFO".Localize();

        public string EditButtonTitle => "APP__USER_ACCOUNT_EDIT__INFO".Localize();

        public string SaveButtonTitle => "APP__USER_ACCOUNT_SAVE__INFO".Localize();

        public string ImprintTitle => "APP__IMPRINT__INFO".Localize();

        public string DataPrivacyTitle => "APP__DATA_PRIVACY__INFO".Localize();

        /// <summary>
        /// Lays out the form for the mode and, unless a new user signs up, loads the signed-in
        /// user's data; without a network the no-connection event carries this method as the
        /// retry action.
        /// </summary>
        public async Task LoadUserAsync()
        {
            if (!_connectivity.NetworkConnectionAvailable)
            {
                TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments { RetryLoadingDataMethod = LoadUserAsync, NavigateBack = NavigateBackModeEnum.NavigateToPreviousPage });
                return;
            }

            IsDataLoaded = false;
            IsDataLoading = true;
            try
            {
                var signUp = LayoutMode == UserFormLayoutModeEnum.CREATE_NEW;
                LayoutItems = await _userAccountLayoutService.GetLayoutItemsAsync(signUp ? UserFormFieldAvailabilityEnum.Signup : UserFormFieldAvailabilityEnum.ViewEditAccount);
                User = signUp ? User : await _userAccountDataService.GetCustomerProfileAsync() ?? new User();
                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException exception)
            {
                IsDataLoading = false;
                OnErrorOccured(this, new ErrorEventArgs("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize(), exception));
            }
        }

        /// <summary>
        /// The form's own check before anything is sent: every mandatory field filled and the
        /// password keeping the rules.
        /// </summary>
        public Task<bool> ValidateUserAddressAsync()
        {
            return Task.FromResult(IsUserDataValidated);
        }

        /// <summary>
        /// Registers the entered user with the cloud, in the chosen country and its language; a
        /// refusal is reported through ErrorOccured.
        /// </summary>
        public Task RegisterUserAsync()
        {
            var locale = _countryDetailsRepository.GetLocales();
            User.CountryCode = locale.CountryCode;
            User.LanguageCode = locale.LanguageCode;
            return SendAsync(() => _signUpService.RegisterUserAsync(User));
        }

        /// <summary>
        /// Saves the signed-in user's changed data to the cloud and reads it back; a refusal is
        /// reported through ErrorOccured.
        /// </summary>
        public async Task SaveUserAsync()
        {
            if (await SendAsync(() => _userAccountDataService.UpdateCustomerProfileAsync(User)))
            {
                await LoadUserAsync();
            }
        }

        private async Task<bool> SendAsync(Func<Task> send)
        {
            IsDataLoading = true;
            try
            {
                await send();
            }
            catch (BaseException exception)
            {
                OnErrorOccured(this, new ErrorEventArgs("APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize(), exception));
                return false;
            }
            finally
            {
                IsDataLoading = false;
            }

            UserSaved?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The value of the user's property named by the form field; with exclusiveList the selected
        /// key of the user's exclusive list.
        /// </summary>
        public T GetUserPropertyData<T>(string modelName, bool exclusiveList = false)
        {
            object value = exclusiveList ? User.ExclusiveListSelectedValue?.SelectedValue : GetProperty(modelName)?.GetValue(User);
            return value is T typed ? typed : default(T);
        }

        public void SetUserPropertyData(string modelName, object value, bool exclusiveList = false)
        {
            if (exclusiveList)
            {
                if (User.ExclusiveListSelectedValue == null)
                {
                    User.ExclusiveListSelectedValue = new ExclusiveListField();
                }

                User.ExclusiveListSelectedValue.SelectedValue = value as string;
                return;
            }

            GetProperty(modelName)?.SetValue(User, value);
            if (modelName == nameof(User.Password))
            {
                PasswordValidationResult = ((value as string) ?? string.Empty).IsValidPassword();
                OnPropertyChanged(nameof(PasswordValidationResult));
            }

            OnPropertyChanged(nameof(IsUserDataValidated));
        }

        /// <summary>
        /// Sets the title key chosen from CustomerTitles.
        /// </summary>
        public void SetUserPropertyDataWithTitleChange(string modelName, string value)
        {
            SetUserPropertyData(modelName, value);
        }

        /// <summary>
        /// The user's property for a form field's model name, mapped through the user's ModelNames
        /// when it names one; null when the user has no such property.
        /// </summary>
        PropertyInfo GetProperty(string modelName)
        {
            if (string.IsNullOrEmpty(modelName))
            {
                return null;
            }

            string mapped = null;
            User.ModelNames?.TryGetValue(modelName, out mapped);
            return typeof(User).GetProperty(mapped ?? modelName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
