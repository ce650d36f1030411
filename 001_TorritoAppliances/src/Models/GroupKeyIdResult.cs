namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Result from GroupRegister
    /// </summary>
    public class GroupKeyIdResult
    {
        /// <summary>
        /// Successful result
        /// </summary>
        [JsonProperty("Success")]
        public LocalGroupKeyIdDto Success;

        /// <summary>
        /// Failed result
        /// </summary>
        [JsonProperty("Failure")]
        public LocalGroupKeyIdDto Failure;
    }
}
