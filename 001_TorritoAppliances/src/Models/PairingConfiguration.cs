namespace Torrito.Appliances.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Represent the information necessary for Pairing.
    /// </summary>
    public class PairingConfiguration
    {
        /// <summary>
        /// Gets or sets the appliances configurations.
        /// </summary>
        /// <value>
        /// The appliances.
        /// </value>
        public List<ApplianceType> AppliancesConfigurations { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PairingConfiguration"/> class.
        /// </summary>
        /// <param name="applianceConfig">The appliance configuration.</param>
        public PairingConfiguration(List<ApplianceType> applianceConfig)
        {
            // The list is stored by reference as given, without copying or a null check, so
            // changes made by the caller are seen here.
            this.AppliancesConfigurations = applianceConfig;
        }
    }
}
