/*
 * Absolute time split into TimeDefinitions for hours, minutes and seconds.
 */
namespace Torrito.Core.ApplianceSpecification.Model
{
    public class TimeAbsolute
    {
        public TimeDefinition Hours { get; set; }
        public TimeDefinition Minutes { get; set; }
        public TimeDefinition Seconds { get; set; }
    }
}
