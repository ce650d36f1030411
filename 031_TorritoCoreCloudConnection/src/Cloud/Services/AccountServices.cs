/*
 * Gathers thin services over the REST client for login, sign-up, shop quotes, the user profile,
 * device registration and host network settings. Each builds a resource path, serialises its
 * request object to JSON with Json.NET and either reads the answer into a model with ReadAs or
 * checks it with EnsureSuccess. Login and logout also write the session store, and the
 * device-registration service keeps the last list of unregistered devices it read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Model;
using Torrito.Core.PlatformDependent.Interfaces;

namespace Torrito.Core.Cloud.Services
{
    /// <summary>
    /// Logs in, logs out and changes the password, keeping the session store in step with the
    /// cloud.
    /// </summary>
    public class LoginService : ILoginService
    {
        private readonly IRestClient _restClient;
        private readonly ISessionStore _sessionStore;

        public LoginService(IRestClient restClient, ISessionStore sessionStore)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
        }

        public async Task LoginAsync(string email, string password)
        {
            var credentials = JsonConvert.SerializeObject(new UserLoginCredentials { Email = email, Password = password });
            var response = await _restClient.PostAsync(CloudResources.Login, credentials, callerHandlesUnauthorized: true);
            var token = response.ReadAs<AppTokenProperties>(CloudResources.Login);
            // The session keeps the locale already in the store, so a country picked before login
            // survives.
            _sessionStore.SaveSession(email, token.AppToken, token.AppTokenValidity, _sessionStore.Locale);
        }

        /// <summary>
        /// The session is deleted even when the cloud cannot be told; a refusal by the cloud is
        /// thrown afterwards as a RestResponseException.
        /// </summary>
        public void Logout(bool notifyCloud)
        {
            RestResponse response = null;
            try
            {
                // Without a stored session no delete is sent, but the session is still deleted
                // below.
                if (notifyCloud && _sessionStore.SessionExists)
                {
                    // Run on the thread pool and waited on, so this method stays synchronous.
                    response = Task.Run(() => _restClient.DeleteAsync(CloudResources.Login, callerHandlesUnauthorized: true)).GetAwaiter().GetResult();
                }
            }
            finally
            {
                _sessionStore.DeleteSession();
            }
            // The status is checked only after the session is gone; a network failure instead
            // throws out of the try with the session already deleted.
            response?.EnsureSuccess(CloudResources.Login);
        }

        public async Task ChangePasswordAsync(string oldPassword, string newPassword)
        {
            // The email comes from the stored session, not from the caller.
            var body = JsonConvert.SerializeObject(new UserLoginCredentials { Email = _sessionStore.Email, OldPassword = oldPassword, NewPassword = newPassword });
            (await _restClient.PutAsync(CloudResources.Password, body, callerHandlesUnauthorized: true)).EnsureSuccess(CloudResources.Password);
        }
    }

    public class SignUpService : ISignUpService
    {
        private readonly IRestClient _restClient;

        public SignUpService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task<UserForm> GetUserFormAsync(string locale)
        {
            // The locale becomes a path segment: "de-CH" asks for the UserForm resource followed
            // by "de-CH/".
            var resource = CloudResources.UserForm + locale + "/";
            return (await _restClient.GetInsecureAsync(resource)).ReadAs<UserForm>(resource);
        }

        public async Task RegisterUserAsync(User user)
        {
            (await _restClient.PostAsync(CloudResources.SignUp, JsonConvert.SerializeObject(user), callerHandlesUnauthorized: true)).EnsureSuccess(CloudResources.SignUp);
        }
    }

    /// <summary>
    /// Sends a quote request built from contact data and product counts.
    /// </summary>
    public class ShopService : IShopService
    {
        private const string QuoteRequest = "Shop/QuoteRequest/";
        private readonly IRestClient _restClient;

        public ShopService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task RequestQuoteAsync(IDictionary<string, object> contact, IDictionary<string, int> products)
        {
            // Both dictionaries are serialised as given under Contact and Products.
            var body = JsonConvert.SerializeObject(new { Contact = contact, Products = products });
            (await _restClient.PostAsync(QuoteRequest, body)).EnsureSuccess(QuoteRequest);
        }
    }

    /// <summary>
    /// Reads and writes the signed-in user's profile and checks a user's credentials.
    /// </summary>
    public class UserAccountDataService : IUserAccountDataService
    {
        private readonly IRestClient _restClient;

        public UserAccountDataService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task<User> GetCustomerProfileAsync()
        {
            return (await _restClient.GetAsync(CloudResources.User)).ReadAs<User>(CloudResources.User);
        }

        public async Task UpdateCustomerProfileAsync(User user)
        {
            (await _restClient.PutAsync(CloudResources.User, JsonConvert.SerializeObject(user))).EnsureSuccess(CloudResources.User);
        }

        public async Task<bool> CheckCustomerLogin(string email, string password, string locale)
        {
            var body = JsonConvert.SerializeObject(new { Email = email, Password = password, Locale = locale });
            (await _restClient.PostAsync(CloudResources.UserCheck, body, callerHandlesUnauthorized: true)).EnsureSuccess(CloudResources.UserCheck);
            // Only reached once EnsureSuccess accepted the answer.
            return true;
        }
    }

    /// <summary>
    /// Lists the devices the cloud holds as not yet registered and registers one by fabrication
    /// number and purchase date.
    /// </summary>
    public class SAPHostRegistrationService : ISAPHostRegistrationService
    {
        private readonly IRestClient _restClient;
        /// <summary>
        /// Null until the first read; afterwards the same list instance is handed to every caller
        /// until a reload replaces it.
        /// </summary>
        private List<Device> _unregistered;

        public SAPHostRegistrationService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        /// <summary>
        /// The list read last is handed back unless a reload is asked for.
        /// </summary>
        public async Task<List<Device>> GetUnregisteredDevices(bool forceReload)
        {
            if (_unregistered == null || forceReload)
            {
                var response = await _restClient.GetAsync(CloudResources.Registration);
                // A null answer becomes an empty list, which is still kept, so later calls do not
                // read again without a reload.
                _unregistered = response.ReadAs<List<DeviceDto>>(CloudResources.Registration)?.Select(d => d.ToModel()).ToList() ?? new List<Device>();
            }
            return _unregistered;
        }

        public async Task RegisterDevice(string fabricationNumber, DateTime dateOfPurchase)
        {
            // Only the date part is sent, as year-month-day, so the time of day is dropped.
            var body = JsonConvert.SerializeObject(new { FabricationNumber = fabricationNumber, DateOfPurchase = dateOfPurchase.ToString("yyyy-MM-dd") });
            (await _restClient.PostAsync(CloudResources.Registration, body)).EnsureSuccess(CloudResources.Registration);
        }
    }

    public class HostNetworkSettingsService : IHostNetworkSettingsService
    {
        private readonly IRestClient _restClient;

        public HostNetworkSettingsService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task<HostNetworkSettings> GetHostNetworkSettingsAsync(string hostName)
        {
            // Both settings methods address the same "NetworkSettings/" child of the host, and
            // remote access uses the sibling "RemoteAccess/".
            var resource = CloudResources.Host(hostName) + "NetworkSettings/";
            return (await _restClient.GetAsync(resource)).ReadAs<HostNetworkSettings>(resource);
        }

        public async Task SetHostNetworkSettingsAsync(HostNetworkSettings settings, string hostName)
        {
            var resource = CloudResources.Host(hostName) + "NetworkSettings/";
            (await _restClient.PutAsync(resource, JsonConvert.SerializeObject(settings))).EnsureSuccess(resource);
        }

        public async Task<RemoteAccess> GetRemoteAccessAsync(string hostName)
        {
            var resource = CloudResources.Host(hostName) + "RemoteAccess/";
            return (await _restClient.GetAsync(resource)).ReadAs<RemoteAccess>(resource);
        }
    }
}
