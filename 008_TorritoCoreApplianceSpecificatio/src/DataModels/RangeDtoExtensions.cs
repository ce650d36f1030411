/*
 * Copies the minimum, maximum and step size of a range DTO into a Range.
 */
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class RangeDtoExtensions
    {
        public static Range ToModel(this RangeDto dto)
        {
            return new Range()
            {
                MaxValue = dto.MaxValue,
                MinValue = dto.MinValue,
                StepSize = dto.StepSize
            };
        }
    }
}
