namespace Torrito.Appliances.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the Image.
    /// </summary>
    public class Image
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
        /// Gets or sets the name of the image.
        /// </summary>
        /// <value>
        /// The name of the image.
        /// </value>
        [JsonProperty("ImageName")]
        public string ImageName;
    }
}
