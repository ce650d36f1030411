/*
 * Finds or creates an appliance group key pair and registers it with the cloud, wrapping each
 * pairing REST call in a retry loop. ProcessApplianceCloudGroupModeIfNecassary drives the normal
 * path: with no group given, it calls GetOrCreateGroupAsync, which reads the cloud list through
 * GetGroupFromCloudAsync and generates a group only when the cloud answered without a valid one,
 * then registers that group through RegisterApplianceGroupInCloud. EnableApplianceGroupMode is a
 * separate call against an appliance URL. Each loop stops at the first success and logs through
 * LogFailure when every attempt fails or retryCount is zero or below.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.Services.Pairing;
using Torrito.Logging;

namespace Torrito.Appliances.Services
{
    /// <summary>
    /// Service for group based device registration.
    /// </summary>
    public class GroupRegisterService : IGroupRegisterService
    {
        /// <summary>
        /// Supplies the random hex strings for newly generated groups; set only in the constructor.
        /// </summary>
        private ICryptographyService _cryptoService;
        /// <summary>
        /// Carries every network call; the retry loops repeat its calls back to back with no delay
        /// between attempts.
        /// </summary>
        private IPairingRestService _restService;

        public GroupRegisterService(ICryptographyService cryptoService, IPairingRestService restService)
        {
            _cryptoService = cryptoService;
            _restService = restService;
        }

        /// <inheritdoc />
        public async Task<(bool isValid, bool cloudIsReachable, ApplianceGroup group)> ProcessApplianceCloudGroupModeIfNecassary(
            string applianceHostName,
            HostType hostType,
            ApplianceGroup group = null,
            int retryCount = 1)
        {
            // A group passed in is returned as success with no cloud call; only a null group
            // triggers lookup and registration.
            if (group == null)
            {
                var newGroup = await GetOrCreateGroupAsync(retryCount);
                if (newGroup == null)
                {
                    // Reached when the group list could not be fetched within retryCount attempts,
                    // so nothing is registered.
                    return (IsSuccess: false, IsAlreadyPaired: false, Group: null);
                }
                // Registration gets a retry count of 1, so it runs once whatever retryCount the
                // caller gave; the group is returned even when registration fails.
                var (isSuccess, isAlreadyPaired) = await RegisterApplianceGroupInCloud(applianceHostName, newGroup, hostType, 1);
                return (IsSuccess: isSuccess, IsAlreadyPaired: isAlreadyPaired, Group: newGroup);
            }
            return (IsSuccess: true, IsAlreadyPaired: true, Group: group);
        }

        /// <inheritdoc />
        public async Task<ApplianceGroup> GetOrCreateGroupAsync(int retryCount = 1)
        {
            var (isSuccess, group) = await GetGroupFromCloudAsync(retryCount);
            if (!isSuccess)
            {
                return null;
            }
            // A null group here means the cloud answered without a valid entry, so a fresh one is
            // built from GenerateRandomHexString(16) for the ID and GenerateRandomHexString(128)
            // for the key; it reaches the cloud only when registered later.
            return group ?? new ApplianceGroup(_cryptoService.GenerateRandomHexString(16), _cryptoService.GenerateRandomHexString(128));
        }

        /// <inheritdoc />
        public async Task<(bool IsSuccess, bool IsAlreadyPaired)> RegisterApplianceGroupInCloud(
            string applianceHostname,
            ApplianceGroup group,
            HostType hostType,
            int retryCount = 1)
        {
            var isAlreadyPaired = false;
            // With retryCount 3 and failures reporting IsAlreadyPaired true, true, then false, the
            // result is (false, false): only the last failed attempt's flag survives. A success
            // reports IsAlreadyPaired as true.
            for (int i = 0; i < retryCount; i++)
            {
                var result = await _restService.RegisterApplianceGroupInCloud(applianceHostname, group, hostType);
                if (result.IsSuccess)
                {
                    return (IsSuccess: true, IsAlreadyPaired: true);
                }
                else
                {
                    isAlreadyPaired = result.IsAlreadyPaired;
                }
            }
            LogFailure();
            return (IsSuccess: false, IsAlreadyPaired: isAlreadyPaired);
        }

        /// <inheritdoc />
        public async Task<bool> EnableApplianceGroupMode(string applianceBaseURL, ApplianceGroup group, int retryCount = 1)
        {
            // Same retry pattern: the first true ends the loop; a retryCount of 0 or less skips
            // the loop and returns false after logging.
            for (int i = 0; i < retryCount; i++)
            {
                if (await _restService.EnableApplianceGroupMode(applianceBaseURL, group))
                {
                    return true;
                }
            }
            LogFailure();
            return false;
        }

        /// <inheritdoc />
        public async Task<(bool IsSuccess, ApplianceGroup Group)> GetGroupFromCloudAsync(int retryCount = 1)
        {
            // Only a failed list fetch is retried; once a fetch succeeds, the method returns with
            // or without a group.
            for (int i = 0; i < retryCount; i++)
            {
                var (isSuccess, list) = await _restService.GetGroupListFromCloud();
                if (isSuccess)
                {
                    foreach (GroupKeyIdDto groupIDKeyPair in list)
                    {
                        // The first entry that passes ApplianceGroup.IsValid wins and later ones
                        // are not inspected; an empty or all-invalid list gives (true, null),
                        // which makes GetOrCreateGroupAsync generate a new group.
                        if (ApplianceGroup.IsValid(groupIDKeyPair.ID, groupIDKeyPair.Key))
                        {
                            return (IsSuccess: true, new ApplianceGroup(groupIDKeyPair.ID, groupIDKeyPair.Key));
                        }
                    }
                    return (IsSuccess: true, null);
                }
            }
            LogFailure();
            return (IsSuccess: false, null);
        }

        /// <summary>
        /// CallerMemberName fills in the calling method, so a failed EnableApplianceGroupMode logs
        /// "EnableApplianceGroupMode failed." under the runtime type's full name.
        /// </summary>
        private void LogFailure([CallerMemberNameAttribute] string callerName = null) =>
            LogService.Instance.Error(GetType().FullName, $"{callerName} failed.");
    }
}
