namespace Torrito.Appliances.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Provides access to all WifiNetwork currently available
    /// </summary>
    public class WifiNetworkList
    {
        /// <summary>
        /// List of WifiNetworks currently available
        /// </summary>
        [JsonProperty("Result")]
        public List<WifiNetwork> Items;
    }
}
