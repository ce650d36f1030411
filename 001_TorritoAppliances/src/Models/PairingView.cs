namespace Torrito.Appliances.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines a apring View.
    /// </summary>
    public class PairingView
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [JsonProperty("ID")]
        public string ID;

        /// <summary>
        /// Gets or sets the localization strings.
        /// </summary>
        /// <value>
        /// The localization strings.
        /// </value>
        [JsonProperty("Localizations")]
        public List<LocalizableText> Localizations;

        /// <summary>
        /// Gets or sets the image names.
        /// </summary>
        /// <value>
        /// The image names.
        /// </value>
        [JsonProperty("Images")]
        public List<Image> Images;

        /// <summary>
        /// Gets or sets the swipe image names.
        /// </summary>
        /// <value>
        /// The swipe image names.
        /// </value>
        [JsonProperty("Slides")]
        public List<SwipeImageView> SwipeImages;
    }
}
