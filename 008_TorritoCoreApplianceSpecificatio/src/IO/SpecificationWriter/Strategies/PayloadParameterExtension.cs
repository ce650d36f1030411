using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies
{
    internal static class PayloadParameterExtension
    {
        /// <summary>
        /// Fixed Data wins; otherwise the caller's value for the parameter's name is taken, cast to
        /// the parameter's data type. With neither, a boolean property is switched: its enum item
        /// for the opposite of the property's value is sent (the device list's one-tap light on or
        /// off, which has no value). Else ArgumentException is thrown.
        /// </summary>
        public static object GetValue(this PayloadParameter parameter, Dictionary<ParameterName, object> parameters, IDomainProperty property = null)
        {
            object value = parameter.Data;
            if (value == null
                && (!Enum.TryParse(parameter.Name, out ParameterName name) || parameters == null || !parameters.TryGetValue(name, out value)))
            {
                value = property is DomainProperty<bool> flag
                    ? parameter.Enums?.Items?.FirstOrDefault(item => item.BoolValue != flag.Value)?.Ordinal
                    : null;
                if (value == null)
                {
                    throw new ArgumentException($"No value for payload parameter {parameter.Name}");
                }
            }
            return parameter.DataType == null
                ? value
                : Convert.ChangeType(value, parameter.DataType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
