/*
 * One numbered step of a recipe's formulation. Id, number and text are required, while images,
 * ingredients, settings, timers and utensils are optional and stay null when absent from the JSON.
 */
using Newtonsoft.Json;

namespace Torrito.Core.Recipes.Dto
{
    public class FormulationStep
    {
        [JsonRequired]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }
        [JsonProperty(PropertyName = "ingredients")]
        public Ingredient[] Ingredients { get; set; }
        /// <summary>
        /// JsonRequired here only demands that the key be present, because an int cannot hold null.
        /// </summary>
        [JsonRequired]
        [JsonProperty(PropertyName = "number")]
        public int Number { get; set; }
        [JsonProperty(PropertyName = "previewImage")]
        public string PreviewImage { get; set; }
        [JsonProperty(PropertyName = "settings")]
        public Setting[] Settings { get; set; }
        [JsonRequired]
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
        [JsonProperty(PropertyName = "timers")]
        public Timer[] Timers { get; set; }
        [JsonProperty(PropertyName = "utensils")]
        public string[] Utensils { get; set; }
    }
}
