using System.Threading.Tasks;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;

namespace Torrito.Appliances.Services
{
    public interface IGroupRegisterService
    {
        /// <summary>
        /// process the ApplianceCloudGroup Mode, if the Group Registration is true and a valid Group is available
        /// </summary>
        /// <param name="applianceHostName">the Appliance Hostname(required)</param>
        /// <param name="hostType">the HostType (required)</param>
        /// <param name="group">the Group information(optional)</param>
        /// <param name="retryCount">number of Retries(optional)</param>
        /// <returns>true if the ApplianceCloudGroup Mode enabled</returns>
        Task<(bool isValid, bool cloudIsReachable, ApplianceGroup group)> ProcessApplianceCloudGroupModeIfNecassary(string applianceHostName, HostType hostType, ApplianceGroup group = null, int retryCount = 1);

        /// <summary>
        /// get the ApplianceGroup information from the Cloud or create a new one
        /// </summary>
        /// <param name="retryCount">count of Retries</param>
        /// <returns>the ApplianceGroup</returns>
        Task<ApplianceGroup> GetOrCreateGroupAsync(int retryCount = 1);

        /// <summary>
        /// register an Appliance Group in the Cloud
        /// </summary>
        /// <param name="applianceHostname">the applianceHostname(required)</param>
        /// <param name="group">the group(optional)</param>
        /// <param name="retryCount">the count of Retries(optional)</param> 
        /// <param name="hostType">the HostType </param> 
        /// <returns>true if the appliance group is registered in the cloud</returns>
        Task<(bool IsSuccess, bool IsAlreadyPaired)> RegisterApplianceGroupInCloud(string applianceHostname, ApplianceGroup group, HostType hostType, int retryCount = 1);

        /// <summary>Enable the ApplianceGroupMode</summary>
        /// <param name="group">the group(optional)</param>
        /// <param name="applianceBaseURL">the applianceBaseUrl(optional)</param> 
        /// <param name="retryCount">the count of Retries(optional)</param> 
        /// <returns>true if the ApplianceGroupMode enabled</returns>
        Task<bool> EnableApplianceGroupMode(string applianceBaseURL, ApplianceGroup group, int retryCount = 1);

        /// <summary>
        /// Fetch a Torrito@Home-Group-Data from the Torrito-Cloud
        /// </summary>
        /// <param name="retryCount">the count of retries(optional)</param>
        /// <returns>A Torrito@Home-Group or an Error</returns>
        Task<(bool IsSuccess, ApplianceGroup Group)> GetGroupFromCloudAsync(int retryCount = 1);
    }
}
