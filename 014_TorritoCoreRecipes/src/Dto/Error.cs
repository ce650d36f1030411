/*
 * Error body from the service: the code must be present and non-null, while the message is
 * optional.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class Error
    {
        [JsonProperty(Required = Required.Always, PropertyName = "code")]
        public string Code { get; set; }
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
