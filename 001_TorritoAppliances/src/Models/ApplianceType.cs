namespace Torrito.Appliances.Models
{
    using System.Collections.Generic;
    using Torrito.Core.Model.Enums;
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the appliance type .
    /// </summary>
    public class ApplianceType
    {
        /// <summary>
        /// Gets or sets the appliance type enums.
        /// </summary>
        /// <value>
        /// The appliance type enums.
        /// </value>
        [JsonProperty("ApplianceTypeEnum")]
        public HashSet<DeviceTypeEnum> ApplianceTypeEnums;

        /// <summary>
        /// Gets or sets the appliance sub type enum.
        /// </summary>
        /// <value>
        /// The appliance sub type enum.
        /// </value>
        [JsonProperty("ApplianceSubTypeEnum")]
        public DeviceSubTypeEnum ApplianceSubTypeEnum;

        /// <summary>
        /// Gets or sets the localization key.
        /// </summary>
        /// <value>
        /// The localization key.
        /// </value>
        [JsonProperty("LocalizationKey")]
        public string LocalizationKey;

        /// <summary>
        /// Gets or sets the models.
        /// </summary>
        /// <value>
        /// The models.
        /// </value>
        [JsonProperty("Models")]
        public List<ModelType> Models;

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
