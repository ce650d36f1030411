namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Provides access to the tan response object
    /// </summary>
    public class TanDto
    {
        /// <summary>
        /// Cleartext tan returned by the group register.
        /// </summary>
        [JsonProperty("TAN")]
        public string Tan;
    }
}
