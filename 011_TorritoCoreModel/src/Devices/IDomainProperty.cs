/*
 * Interfaces for device property metadata: writability, visibility, REST actions, a scaling
 * factor, localization keys, possible values and unit. The typed interface adds a Value of type T,
 * and the user interface adds a value the user entered. IEnumValue gives the string form of an
 * enum value.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.Model.Devices
{
    public interface IDomainProperty
    {
        bool IsWritable { get; set; }
        bool IsVisible { get; set; }
        List<Rest> RestActions { get; set; }
        decimal Factor { get; set; }
        string LocalizationKey { get; set; }
        string LabelLocalizationKey { get; set; }
        List<object> PossibleValues { get; set; }
        List<string> PossibleLocalizedValues { get; set; }
        Unit Unit { get; set; }
    }

    public interface IDomainTypedProperty<T> : IDomainProperty
    {
        T Value { get; set; }
        /// <summary>
        /// The new modifier hides the untyped base members, so implementers must supply both
        /// versions.
        /// </summary>
        new List<T> PossibleValues { get; set; }
        Dictionary<T, string> PossibleValuesLocalizationKeys { get; set; }
        new List<string> PossibleLocalizedValues { get; }
    }

    /// <summary>
    /// for writable typed values
    /// </summary>
    public interface IDomainUserTypedProperty<T> : IDomainTypedProperty<T>, IDomainProperty
    {
        T UserValue { get; set; }
        bool HasUserValue { get; }
    }

    public interface IEnumValue
    {
        string GetEnumString();
    }
}
