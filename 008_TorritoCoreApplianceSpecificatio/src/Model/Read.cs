/*
 * How a value is read: an optional condition and value map, or an enum, value or time definition,
 * such as those built by ReadValuesExtension and the time extensions.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Read
    {
        public string Condition { get; set; }
        public Dictionary<long, string> ValueMap { get; set; }
        public VariableName? ValueMapReference { get; set; }
        public EnumsDefinition Enums { get; set; }
        public ValueDefinition Value { get; set; }
        public TimeRelative Time { get; set; }
        public TimeAbsolute TimeAbsolute { get; set; }
    }
}
