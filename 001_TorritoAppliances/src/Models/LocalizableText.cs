namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the localizable text.
    /// </summary>
    public class LocalizableText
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
        /// Gets or sets the localization key.
        /// </summary>
        /// <value>
        /// The localization key.
        /// </value>
        [JsonProperty("LocalizationKey")]
        public string LocalizationKey;
    }
}
