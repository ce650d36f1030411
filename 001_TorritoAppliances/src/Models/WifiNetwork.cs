namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a Wifi network
    /// </summary>
    public class WifiNetwork
    {
        /// <summary>
        /// SSID of the network
        /// </summary>
        [JsonProperty("SSID")]
        public string SSID;

        /// <summary>
        /// Gets or sets the network password.
        /// </summary>
        /// <value>The network password.</value>
        [JsonProperty("Key")]
        public string Password { get; set; }

        /// <summary>
        /// Security
        /// </summary>
        [JsonProperty("Sec")]
        public WifiSecurityProtocol? Security;

        /// <summary>
        /// Signal Strength
        /// </summary>
        [JsonProperty("RSSI")]
        public int? RSSI;
    }
}
