namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the dto for a group key and group id.
    /// </summary>
    public class HostGroupKeyIdDto
    {
        /// <summary>
        /// Gets or sets the host with an appended port optionally.
        /// </summary>
        /// <example>192.168.3.5:50080.</example>
        [JsonProperty("host")]
        public string Host { get; set; }

        /// <summary>
        /// Gets or sets the group identifier."/>
        /// </summary>
        [JsonProperty("groupId")]
        public string GroupId { get; set; }

        /// <summary>
        /// Gets or sets the group key.
        /// </summary>
        [JsonProperty("groupKey")]
        public string GroupKey { get; set; }
    }
}
