namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Provides information about current groups and their devices
    /// </summary>
    public class GroupDevices
    {
        /// <summary>
        /// The fabrication number of the device.
        /// </summary>
        [JsonProperty("fabNr")]
        public string FabricationNumber;

        /// <summary>
        /// The device name.
        /// </summary>
        [JsonProperty("deviceName")]
        public string Name;

        /// <summary>
        /// The device type.
        /// </summary>
        [JsonProperty("deviceType")]
        public int Type;
    }
}
