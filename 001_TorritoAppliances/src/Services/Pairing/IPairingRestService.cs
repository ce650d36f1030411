using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Appliances.Services.Pairing
{
    public interface IPairingRestService
    {
        /// <summary>
		///  fetch wifi networks from appliance
		/// </summary>
		/// <returns>:
		/// <valid>true</valid><network list></network >,
		/// <valid>false</valid><empty list></empty>
		///  </returns >
		/// applianceBaseURL the appliance BaseUrl(required)
        ///  
        Task<(bool valid, List<WifiNetwork> networks)> GetWifiNetworks(string applianceBaseURL);

        /// <summary>
		/// send wifi credentials to appliance
		/// </summary>
		/// <returns ></returns >
		/// applianceBaseURL the appliance BaseUrl(required)
        ///  
        Task<bool> SendWifiCredentials(string applianceBaseURL, WifiNetwork targetNetwork);

        /// <summary>
		/// send Tan to appliance
		/// </summary>
		/// <returns >'true' when successful or 'false' on error</returns >
		/// applianceBaseURL the appliance BaseUrl(required)
        ///  
        Task<bool> SendTanToAppliance(string applianceBaseURL, string tan, HostType hostType);

        /// <summary>
		///  get Update Information
		/// </summary>
		/// <returns >'true' when successful or 'false' on error</returns >
		/// applianceBaseURL the appliance BaseUrl(required)
        ///  
        Task<(bool success, UpdateInformation updateInformation)> GetUpdateInformation(string applianceBaseURL, ApplianceGroup group);

        /// <summary>
        /// start an Appliance Update
        /// </summary>
        /// <returns >'true' when successful or 'false' on error</returns >
        /// applianceBaseURL the appliance BaseUrl(required)
        ///  
        Task<bool> StartApplianceUpdate(string applianceBaseURL, ApplianceGroup group);

        /// <summary>
		/// get the TAN from cloud
		/// </summary>
        /// 
        Task<(bool success, string tan)> GetTanFromCloud();
        /// <summary>
		/// get all the Appliances from the Torrito Cloud 
		/// </summary>
        /// 
        Task<(bool success, IList<Host> hosts)> GetHostsFromCloud();

        /// <summary>
		/// get a List of GroupKeyIdDto from Torrito@Home Cloud for the actual tenant
		/// </summary>
		///  <returns>a List of GroupKeyIdDto or empty list on error</returns>
        ///  
        Task<(bool success, List<GroupKeyIdDto> groupKeyIdList)> GetGroupListFromCloud();

        /// <summary>
        /// Enable the Appliance Group Mode
        /// </summary>
        /// <param name="group">the group(required)</param>
        /// <param name="applianceBaseURL">the applianceBaseUrl(required)</param>
        /// <returns>true or false</returns>
        ///  
        Task<bool> EnableApplianceGroupMode(string applianceBaseURL, ApplianceGroup group);

        /// <summary>
        /// register an Appliance Group in thr cloud
        /// </summary>
        /// <param name="applianceHostname">the applianceHostname(required)</param>
        /// <param name="group">the group(required)</param>
        /// <param name="hostType">the hostType of the Appliance (required)</param>
        /// <returns>true or false</returns>
        ///  
        Task<(bool IsSuccess, bool IsAlreadyPaired)> RegisterApplianceGroupInCloud(string applianceHostname, ApplianceGroup group, HostType hostType);
    }
}
