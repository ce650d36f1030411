namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represent the Wi-Fi-Network
    /// </summary>
    public class WifiNetworkCredentialsResult
    {
        /// <summary>
        /// Gets or sets the success.
        /// </summary>
        /// <value>The success.</value>
        [JsonProperty("Success")]
        public WifiNetwork Success;

        /// <summary>
        /// Gets or sets the failure.
        /// </summary>
        /// <value>The failure.</value>
        [JsonProperty("Failure")]
        public WifiNetwork Failure;
    }
}
