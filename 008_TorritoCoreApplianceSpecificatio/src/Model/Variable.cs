/*
 * A device variable: its request resource and value, response layout, enum name and separate
 * string names, data type and base.
 */
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Variable
    {
        public string ReqResource { get; set; }
        public Response Response { get; set; }
        public VariableName Name { get; set; }
        public string PropertyName { get; set; }
        public string VariableName { get; set; }
        public DataType DataType { get; set; }
        public int Base { get; set; }
        public string ReqValue { get; set; }
    }
}
