/*
 * Maps a read DTO onto a Read, filling the enum parts, value, relative time and absolute time only
 * where the DTO has them; missing parts keep their defaults.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class ReadDtoExtension
    {
        public static Read ToModel(this ReadDto dto)
        {
            // ToRealModel turns a missing enum list into a null Enums, so this call needs no check
            // of its own.
            var read = new Read {Condition = dto.Condition, Enums = dto.EnumDefinitionList.ToRealModel()};

            if (dto.EnumDefinitionList != null)
            {
                read.ValueMap = dto.EnumDefinitionList.ToModel();
                read.ValueMapReference = dto.EnumDefinitionList.Reference;
            }

            if (dto.ReadValue != null)
                read.Value = dto.ReadValue.ToModel();
            if (dto.TimeRelative != null)
                read.Time = dto.TimeRelative.ToModel();
            if (dto.TimeAbsolute != null)
                read.TimeAbsolute = dto.TimeAbsolute.ToModel();
            return read;
        }
    }
}
