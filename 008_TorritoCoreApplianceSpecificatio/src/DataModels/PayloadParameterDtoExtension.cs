/*
 * Converts a list of payload-parameter DTOs into PayloadParameter objects, one per DTO and in the
 * same order. Data type, format, range and enum conversion are left to their own extension
 * methods.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class PayloadParameterDtoExtension
    {
        public static List<PayloadParameter> ToModel(this List<PayloadParameterDto> dtoList)
        {
            var parameterList = new List<PayloadParameter>();
            // An empty input list gives an empty result list.
            foreach (var dto in dtoList)
            {
                // Name holds the ToString text of the parameter name.
                var parameter = new PayloadParameter
                {
                    DataType = dto.DataType.ToType(),
                    Format = dto.Format.ToModel(),
                    Range = dto.Range.ToModel(),
                    Enums = dto.EnumDefinitionList.ToDomainModel(),
                    JsonPath = dto.JsonPath,
                    Data = dto.Data,
                    Name = dto.ParameterName.ToString(),
                    
                };
                parameterList.Add(parameter);
            }
            return parameterList;
        }
    }
}
