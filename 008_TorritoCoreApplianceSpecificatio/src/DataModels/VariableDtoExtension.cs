/*
 * Maps a variable DTO onto a Variable, taking the request resource and value from ReqValue and
 * converting RespValue through its ToModel extension.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class VariableDtoExtension
    {
        public static Variable ToModel(this VariableDto dto)
        {
            // ReqValue, RespValue and VariableName must be non-null. The property and variable
            // names are both derived from the same VariableName text.
            return new Variable
                       {
                           Name = dto.VariableName,
                           DataType = dto.DataType,
                           ReqResource = dto.ReqValue.Resource,
                           ReqValue = dto.ReqValue.Value,
                           Response = dto.RespValue.ToModel(),
                           PropertyName = dto.VariableName.ToString().ToPropertyName(),
                           VariableName = dto.VariableName.ToString().ToVariableName()
                       };
        }
    }
}
