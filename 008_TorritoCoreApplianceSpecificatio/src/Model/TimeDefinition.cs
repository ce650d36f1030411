/*
 * One part of a time value. ArrayIndex is 0 both when the DTO gives no index and when it gives
 * zero.
 */
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class TimeDefinition
    {
        public VariableName? Reference { get; set; }
        public TransformerName? TransformerReference { get; set; }
        public int ArrayIndex { get; set; }
    }
}
