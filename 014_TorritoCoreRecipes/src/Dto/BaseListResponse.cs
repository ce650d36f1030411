/*
 * Base for paged list responses: a data array plus links and meta objects. All three carry
 * JsonRequired, so deserialization fails when any of them is missing or null.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public abstract class BaseListResponse<TModel> where TModel : class
    {
        [JsonRequired]
        [JsonProperty(PropertyName = "data")]
        public TModel[] Data { get; set; }
        [JsonRequired]
        [JsonProperty(PropertyName = "links")]
        public Links Links { get; set; }
        [JsonRequired]
        [JsonProperty(PropertyName = "meta")]
        public Meta Meta { get; set; }
    }
}
