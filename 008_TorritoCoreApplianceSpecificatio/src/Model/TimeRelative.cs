/*
 * Relative time split into TimeDefinitions for hours, minutes and seconds.
 */
namespace Torrito.Core.ApplianceSpecification.Model
{
    public class TimeRelative
    {
        public TimeDefinition Hours { get; set; }
        public TimeDefinition Minutes { get; set; }
        public TimeDefinition Seconds { get; set; }
    }
}
