using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Cloud.DataModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.Core.Model.Model.Push;

namespace Torrito.Core.Cloud.Interfaces
{
    /// <summary>
    /// Signs the user in and out and changes the password.
    /// </summary>
    public interface ILoginService
    {
        /// <summary>
        /// Gets a token from the cloud and saves the session; a refused login throws a RestResponseException.
        /// </summary>
        Task LoginAsync(string email, string password);

        /// <summary>
        /// Deletes the session; with <paramref name="notifyCloud"/> the cloud is told first.
        /// </summary>
        void Logout(bool notifyCloud);

        Task ChangePasswordAsync(string oldPassword, string newPassword);
    }

    /// <summary>
    /// Creating an account: the cloud's user form and the registration of a new user.
    /// </summary>
    public interface ISignUpService
    {
        /// <summary>
        /// The user form the cloud lays out for the locale (language-country), its sections and fields.
        /// </summary>
        Task<UserForm> GetUserFormAsync(string locale);

        /// <summary>
        /// Creates the account of the user with the password entered; a refusal throws a RestResponseException.
        /// </summary>
        Task RegisterUserAsync(User user);
    }

    /// <summary>
    /// The shop's offer: quote requests of the foreign order.
    /// </summary>
    public interface IShopService
    {
        /// <summary>
        /// Sends the quote request: the contact entries by field name and the products (id to
        /// count); a refusal throws a RestResponseException.
        /// </summary>
        Task RequestQuoteAsync(IDictionary<string, object> contact, IDictionary<string, int> products);
    }

    public interface IUserAccountDataService
    {
        Task<User> GetCustomerProfileAsync();

        /// <summary>
        /// Saves the signed-in user's changed data; a refusal throws a RestResponseException.
        /// </summary>
        Task UpdateCustomerProfileAsync(User user);

        /// <summary>
        /// True when the cloud accepts the password for the e-mail address.
        /// </summary>
        Task<bool> CheckCustomerLogin(string email, string password, string locale);
    }

    /// <summary>
    /// The countries the cloud serves and the one the user picked.
    /// </summary>
    public interface ICountryDetailsRepository
    {
        Task<List<Country>> GetAvailableCountriesAsync();

        /// <summary>
        /// Saves the country with this code, in its default language, as the user's locale.
        /// </summary>
        Task SaveSelectedCountry(string countryCode);

        /// <summary>
        /// The code of the picked country, or null when none is picked.
        /// </summary>
        Task<string> GetSelectedCountryAsync();

        CountryLocale GetLocales();
    }

    public interface IPushNotificationConfigurationService
    {
        /// <summary>
        /// Sends the device's push token to the cloud once a session exists.
        /// </summary>
        void AddUpdatePushToken(string pushToken);

        Task<List<PushConfigurationDevice>> GetPushConfiguration();

        Task PutPushConfigurationForDevice(string fabricationNumber, bool hasInformationPushMessageEnabled, bool hasErrorPushMessageEnabled);

        /// <summary>
        /// True when the cloud holds a push token for this app, so messages can reach it.
        /// </summary>
        Task<bool> CheckForPermissionAsync();
    }

    /// <summary>
    /// The cloud environment the app talks to.
    /// </summary>
    public interface IEnvironmentService
    {
        CloudStage CloudStage { get; }

        /// <summary>
        /// Base address of the cloud's REST interface, ending with '/'.
        /// </summary>
        string RestUrl { get; }

        string RestRecipesUrl { get; }

        void LoadCloudStage(CloudStage stage);

        void PersistUserCloudStage(CloudStage stage);
    }
}

namespace Torrito.Core.CloudConnection.REST.Interfaces
{
    /// <summary>
    /// Registers appliances for the maker's service (warranty) records.
    /// </summary>
    public interface ISAPHostRegistrationService
    {
        Task<List<Device>> GetUnregisteredDevices(bool forceReload);

        Task RegisterDevice(string fabricationNumber, DateTime dateOfPurchase);
    }

    public interface IHostNetworkSettingsService
    {
        Task<HostNetworkSettings> GetHostNetworkSettingsAsync(string hostName);

        Task SetHostNetworkSettingsAsync(HostNetworkSettings settings, string hostName);

        Task<RemoteAccess> GetRemoteAccessAsync(string hostName);
    }
}

namespace Torrito.Core.Cloud
{
    /// <summary>
    /// The cloud environment (stage) the app talks to.
    /// </summary>
    public enum CloudStage
    {
        Production,
        Staging,
        Development
    }
}
