namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the SwipeImageView class.
    /// </summary>
    public class SwipeImageView
    {
        /// <summary>
        /// Gets or sets the name of the image.
        /// </summary>
        /// <value>
        /// The name of the image.
        /// </value>
        [JsonProperty("ImageName")]
        public string ImageName;

        /// <summary>
        /// Gets or sets the localization key.
        /// </summary>
        /// <value>
        /// The localization key.
        /// </value>
        [JsonProperty("LocalizationKey")]
        public string LocalizationKey;
    }
}
