namespace Torrito.Appliances.Models.Pairing
{
    using System.Collections.Generic;
    using Torrito.Appliances.Pairing.MDNS.Model;
    using Torrito.Core.Model.Enums;

    /// <summary>
    /// Defines the model for appliance selection page.
    /// </summary>
    public class ApplianceSelection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplianceSelection"/> class.
        /// </summary>
        /// <param name="name">The name of the appliance.</param>
        /// <param name="typeEnums">The Torrito appliance type enum.</param>
        /// <param name="hostType">Type of the host.</param>
        /// <param name="subTypeEnum">The Torrito appliance sub type enum.</param>
        public ApplianceSelection(string name, HashSet<DeviceTypeEnum> typeEnums, HostType hostType, DeviceSubTypeEnum subTypeEnum = default(DeviceSubTypeEnum))
        {
            // The type set is stored by reference, not copied, so changes made by the caller after
            // construction show up here.
            this.ApplianceName = name;
            this.TypeEnums = typeEnums;
            this.HostType = hostType;
            // When no sub type is given, it defaults to the enum's zero value.
            this.SubTypeEnum = subTypeEnum;
        }

        /// <summary>
        /// Gets the name of the appliance.
        /// </summary>
        public string ApplianceName { get; private set; }

        /// <summary>
        /// Gets the corresponding model name of this appliance.
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// Gets the Torrito appliance type enum.
        /// </summary>
        public HashSet<DeviceTypeEnum> TypeEnums { get; private set; }

        /// <summary>
        /// Gets the Torrito appliance sub type enum.
        /// </summary>
        public DeviceSubTypeEnum SubTypeEnum { get; private set; }

        /// <summary>
        /// Get the appliance's host type.
        /// </summary>
        public HostType HostType { get; private set; }
    }
}
