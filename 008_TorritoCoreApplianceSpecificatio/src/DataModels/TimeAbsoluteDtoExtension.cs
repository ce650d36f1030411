/*
 * Converts an absolute-time DTO into a TimeAbsolute whose hours, minutes and seconds are each a
 * TimeDefinition with a variable reference, an optional transformer reference and an array index.
 * A null dto gives null; otherwise all three parts are set, even when the DTO lacks them.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class TimeAbsoluteDtoExtension
    {
        public static TimeAbsolute ToModel(this TimeAbsoluteDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            var retVal = new TimeAbsolute();

            var hours = new TimeDefinition();
            var minutes = new TimeDefinition();
            var seconds = new TimeDefinition();

            // A missing part keeps null references and ArrayIndex 0. For a DTO with only Minutes
            // at index 3, Hours and Seconds come out as null, null, 0, and Minutes.ArrayIndex is
            // 3.
            if (dto.Hours != null)
            {
                hours.Reference = dto.Hours.Reference ?? default(VariableName?);
                hours.TransformerReference = dto.Hours.TransformerReference ?? default(TransformerName?);
                hours.ArrayIndex = dto.Hours?.ArrayIndex ?? default(ushort);
            }

            if (dto.Minutes != null)
            {
                minutes.Reference = dto.Minutes.Reference ?? default(VariableName?);
                minutes.TransformerReference = dto.Minutes.TransformerReference ?? default(TransformerName?);
                minutes.ArrayIndex = dto.Minutes?.ArrayIndex ?? default(ushort);
            }

            if (dto.Seconds != null)
            {
                seconds.Reference = dto.Seconds.Reference ?? default(VariableName?);
                seconds.TransformerReference = dto.Seconds.TransformerReference ?? default(TransformerName?);
                seconds.ArrayIndex = dto.Seconds?.ArrayIndex ?? default(ushort);
            }

            retVal.Hours = hours;
            retVal.Minutes = minutes;
            retVal.Seconds = seconds;

            return retVal;
        }
    }
}
