namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the detailed information corresponding to a group.
    /// </summary>
    public class GroupKeyIdDto
    {
        /// <summary>
        /// Cleartext group key. The cleartext group key should be encrypted for each device of this group independently.
        /// </summary>
        [JsonProperty("groupKey")]
        public string Key;

        /// <summary>
        /// Id of this group
        /// </summary>
        [JsonProperty("groupId")]
        public string ID;

        /// <summary>
        /// All devices in this group
        /// </summary>
        [JsonProperty("devices")]
        public GroupDevices[] Devices;
    }
}
