using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Telemetry;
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
        /// An e-mail address and a valid password are entered.
        /// </summary>
        public bool IsUserDataValidated
        {
            get { return !string.IsNullOrWhiteSpace(User.Email) && PasswordValidationResult.IsValid; }
        }

        /// <summary>
        /// The form's sections, each a title and its fields, one field for each of the user's
        /// properties that the form shows.
        /// </summary>
        public IList<KeyValuePair<string, List<UserFormField>>> LayoutItems { get; } = new List<KeyValuePair<string, List<UserFormField>>>
        {
            Section("APP__USER_ACCOUNT_SECTION_LOGIN__INFO",
                Field(nameof(User.Email), UserFormFieldTypeEnum.EMail),
                Field(nameof(User.Password), UserFormFieldTypeEnum.Password)),
            Section("APP__USER_ACCOUNT_SECTION_PERSON__INFO",
                Field(nameof(User.FirstName), UserFormFieldTypeEnum.Text),
                Field(nameof(User.LastName), UserFormFieldTypeEnum.Text),
                Field(nameof(User.Birthdate), UserFormFieldTypeEnum.Date),
                Field(nameof(User.MobilePhone), UserFormFieldTypeEnum.PhoneNumber)),
            Section("APP__USER_ACCOUNT_SECTION_ADDRESS__INFO",
                Field(nameof(User.Street), UserFormFieldTypeEnum.Text),
                Field(nameof(User.HouseNumber), UserFormFieldTypeEnum.Text),
                Field(nameof(User.ZipCode), UserFormFieldTypeEnum.Text),
                Field(nameof(User.City), UserFormFieldTypeEnum.Text)),
            Section("APP__USER_ACCOUNT_SECTION_NOTIFICATIONS__INFO",
                Field(nameof(User.GetNewsletter), UserFormFieldTypeEnum.Boolean))
        };

        public string UserAccountCreateHeaderTitle => "APP__START_CREATE_ACCOUNT_HEADER__INFO".Localize();

        public string UserAccountCreateButtonTitle => "APP__START_CREATE_ACCOUNT_FINISH__INFO".Localize();

        public string ImprintTitle => "APP__IMPRINT__INFO".Localize();

        public string DataPrivacyTitle => "APP__DATA_PRIVACY__INFO".Localize();

        /// <summary>
        /// Loads the signed-in user's data; without a network the no-connection event carries this
        /// method as the retry action.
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
            User = await _userAccountDataService.GetCustomerProfileAsync() ?? new User();
            IsDataLoading = false;
            IsDataLoaded = true;
        }

        /// <summary>
        /// The address check before registering: the form's own validation of what is entered.
        /// </summary>
        public Task<bool> ValidateUserAddressAsync()
        {
            return Task.FromResult(IsUserDataValidated);
        }

        /// <summary>
        /// Registers the entered user. The sign-up service offers no call to send the data to, so
        /// nothing is sent.
        /// </summary>
        public Task RegisterUserAsync()
        {
            return Task.CompletedTask;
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

        static KeyValuePair<string, List<UserFormField>> Section(string titleKey, params UserFormField[] fields)
        {
            return new KeyValuePair<string, List<UserFormField>>(titleKey.Localize(), fields.ToList());
        }

        static UserFormField Field(string modelName, UserFormFieldTypeEnum type)
        {
            return new UserFormField { ModelName = modelName, Label = ("APP__USER_ACCOUNT_" + modelName.ToUpperInvariant() + "__INFO").Localize(), FieldType = type };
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
