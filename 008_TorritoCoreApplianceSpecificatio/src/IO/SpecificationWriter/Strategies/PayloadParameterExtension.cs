using System;
using System.Collections.Generic;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies
{
    internal static class PayloadParameterExtension
    {
        /// <summary>
        /// Fixed Data wins; otherwise the caller's value for the parameter's name is taken, cast to
        /// the parameter's data type. Neither present throws ArgumentException.
        /// </summary>
        public static object GetValue(this PayloadParameter parameter, Dictionary<ParameterName, object> parameters)
        {
            object value = parameter.Data;
            if (value == null
                && (!Enum.TryParse(parameter.Name, out ParameterName name) || parameters == null || !parameters.TryGetValue(name, out value)))
            {
                throw new ArgumentException($"No value for payload parameter {parameter.Name}");
            }
            return parameter.DataType == null
                ? value
                : Convert.ChangeType(value, parameter.DataType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
