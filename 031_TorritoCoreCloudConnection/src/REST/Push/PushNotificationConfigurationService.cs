/*
 * Keeps the app's push token and the per-device push settings in step with the cloud.
 * AddUpdatePushToken first records the token in the session store with an unsynchronized flag.
 * Only when a session exists does it send the token, in a background task that sets the flag on
 * success. The other members are single GET or PUT calls on the Push resources. The session store
 * is the shared state: PushTokenIsSynchronized tells whether the last token reached the cloud.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Model.Push;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Logging;

namespace Torrito.Core.CloudConnection.REST.Push
{
    /// <summary>
    /// Which push messages each device sends to this app, kept in the cloud.
    /// </summary>
    public class PushNotificationConfigurationService : IPushNotificationConfigurationService
    {
        private readonly IRestClient _restClient;
        private readonly ISessionStore _sessionStore;

        public PushNotificationConfigurationService(IRestClient restClient, ISessionStore sessionStore)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            _sessionStore = sessionStore ?? throw new ArgumentNullException(nameof(sessionStore));
        }

        /// <summary>
        /// Keeps the token; it is sent once a session exists, and marked as synchronized after that.
        /// </summary>
        public void AddUpdatePushToken(string pushToken)
        {
            // A null or empty token is dropped without touching the stored one, so the previous
            // token stays.
            if (string.IsNullOrEmpty(pushToken))
            {
                return;
            }
            _sessionStore.PushToken = pushToken;
            // The flag is cleared before any send is tried, so it stays false when there is no
            // session or the PUT fails.
            _sessionStore.PushTokenIsSynchronized = false;
            if (!_sessionStore.SessionExists)
            {
                return;
            }
            var body = JsonConvert.SerializeObject(new PushConfiguration { PushToken = pushToken, AppConfig = PushConfiguration.PushApp.TorritoProAtMobileAndroid });
            // The method returns before the PUT completes; any exception, including a network
            // failure, is only logged and never reaches the caller.
            Task.Run(async () =>
            {
                try
                {
                    (await _restClient.PutAsync(CloudResources.PushToken, body)).EnsureSuccess(CloudResources.PushToken);
                    _sessionStore.PushTokenIsSynchronized = true;
                }
                catch (Exception e)
                {
                    LogService.Instance.Error(nameof(PushNotificationConfigurationService), $"Push token not sent: {e.Message}");
                }
            });
        }

        public async Task<List<PushConfigurationDevice>> GetPushConfiguration()
        {
            return (await _restClient.GetAsync(CloudResources.Push)).ReadAs<List<PushConfigurationDevice>>(CloudResources.Push);
        }

        public async Task PutPushConfigurationForDevice(string fabricationNumber, bool hasInformationPushMessageEnabled, bool hasErrorPushMessageEnabled)
        {
            // For fabrication number 000000000001 the resource is Push/000000000001/; IsAvailable
            // is always sent as true.
            var resource = CloudResources.Push + fabricationNumber + "/";
            var body = JsonConvert.SerializeObject(new PushConfigurationDevice(fabricationNumber)
            {
                HasInformationPushMessageEnabled = hasInformationPushMessageEnabled,
                HasErrorPushMessageEnabled = hasErrorPushMessageEnabled,
                IsAvailable = true
            });
            (await _restClient.PutAsync(resource, body)).EnsureSuccess(resource);
        }

        public async Task<bool> CheckForPermissionAsync()
        {
            var response = await _restClient.GetAsync(CloudResources.PushToken);
            // A success status with an empty or whitespace body still returns false; only a
            // success status with content counts as permission.
            return response.IsSuccessStatusCode && !string.IsNullOrWhiteSpace(response.Body);
        }
    }
}
