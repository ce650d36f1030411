namespace Torrito.Appliances.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the type of the model .
    /// </summary>
    public class ModelType
    {
        /// <summary>
        /// Gets or sets the names.
        /// </summary>
        /// <value>
        /// The names.
        /// </value>
        [JsonProperty("ModelName")]
        public List<string> Names;

        /// <summary>
        /// Gets or sets the views.
        /// </summary>
        /// <value>
        /// The views.
        /// </value>
        [JsonProperty("Views")]
        public List<PairingView> Views;
    }
}
