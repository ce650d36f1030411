/*
 * Value definition filled by ReadValuesExtension. Nullable references stay null when the DTO omits
 * them, and after that mapping Data holds a string.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class ValueDefinition
    {
        public VariableName? Ref { get; set; }
        public TransformerName? TransformerRef { get; set; }
        public VariableName? NumberValidElementsRef { get; set; }
        public object Data { get; set; }
        public Unit Unit { get; set; }
        public float? Factor { get; set; }
        public DataType DataType { get; set; }
        public DataType? NumberValidElementsRefDataType { get; set; }
        public string LocalizationKey { get; set; }
    }
}
