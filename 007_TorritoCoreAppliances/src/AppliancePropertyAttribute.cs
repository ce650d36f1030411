/*
 * Holds a generic wrapper that carries one appliance value with its visibility, writability and
 * localization keys. It also holds two attributes that tag model members with an
 * AppliancePropertyType or ApplianceActionType, and a holder for an appliance that may be absent.
 * Model classes put one attribute on each ApplianceProperty or ApplianceAction member, and the
 * attribute only stores that enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Enums;
using Torrito.Core.Domain.Model;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Appliances.Model.Actions;
using Torrito.Core.Appliances.Model.Devices;
using Torrito.Core.Appliances.Model.Properties;
using Torrito.Core.Appliances.Model.Results;
using Torrito.Core.Appliances.Identification;

namespace Torrito.Core.Appliances
{
    /// <summary>
    /// The models build their visible field lists from IsVisible, and the extras checks read
    /// IsWritable and Value.
    /// </summary>
    public class ApplianceProperty<T>
    {
        public T Value { set; get; }
        public Decimal FactorizedValue { set; get; }
        public Boolean IsVisible { set; get; }
        public Boolean IsWritable { set; get; }
        public String LocalizationKey { set; get; }
        public String LabelLocalizationKey { set; get; }

        /// <summary>
        /// Maps each possible value to its own localization key.
        /// </summary>
        public Dictionary<T, String> PossibleValuesLocalizationKeys { get; set; }
    }

    [AppliancePropertyAttribute(AppliancePropertyType.DialogOvenGourmentUnitsAbsorbed)]
    [AttributeUsage(AttributeTargets.All)]
    public class AppliancePropertyAttribute : Attribute
    {
        public AppliancePropertyType AppliancePropertyType { get; private set; }

        public AppliancePropertyAttribute(AppliancePropertyType appliancePropertyType)
        {
            AppliancePropertyType = appliancePropertyType;
        }
    }

    [ApplianceActionAttribute(ApplianceActionType.Reserved)]
    [AttributeUsage(AttributeTargets.All)]
    public class ApplianceActionAttribute : Attribute
    {
        public ApplianceActionType ApplianceActionType { get; private set; }

        public ApplianceActionAttribute(ApplianceActionType applianceActionType)
        {
            ApplianceActionType = applianceActionType;
        }
    }

    public class NullableAppliance
    {
        public NullableAppliance(Appliance appliance)
        {
            Appliance = appliance;
        }

        public NullableAppliance() { }

        public Appliance Appliance { get; set; }
        public Boolean HasAppliance { get { return Appliance != null; } }

        /// <summary>
        /// Follows the Try pattern: the out value is always assigned, null when absent, and the
        /// return value equals HasAppliance.
        /// </summary>
        public Boolean TryGetAppliance(out Appliance appliance)
        {
            appliance = Appliance;
            return HasAppliance;
        }
    }
}
