/*
 * Converts a relative-time DTO into a TimeRelative built from three TimeDefinitions for hours,
 * minutes and seconds, each holding a variable reference, an optional transformer reference and an
 * array index. A null dto returns null; otherwise no part of the result is null, even when the DTO
 * omits it.
 */
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public static class TimeRelativeDtoExtension
    {
        public static TimeRelative ToModel(this TimeRelativeDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            var retVal = new TimeRelative();

            var hours = new TimeDefinition();
            var minutes = new TimeDefinition();
            var seconds = new TimeDefinition();

            // An absent part leaves Reference and TransformerReference null and ArrayIndex 0. With
            // only Hours present at index 2, Hours.ArrayIndex is 2, while Minutes and Seconds stay
            // null, null, 0.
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
