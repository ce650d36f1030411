/*
 * Maps a write DTO onto a Write, always copying the condition and, only when present, the required
 * value and REST actions; absent parts keep their defaults.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class WriteDtoExtension
    {
        public static Write ToModel(this WriteDto dto)
        {
            var write = new Write {Condition = dto.Condition};

            if (dto.RequiredValue != null)
                write.ReqValue = dto.RequiredValue.Value;

            if (dto.Rest != null)
                write.RestActions = dto.Rest.ToModel();

            return write;
        }
    }
}
