/*
 * Keys of a record's property map; after Name = 0, the members number 1 through 8.
 */
namespace Torrito.Telemetry.Model
{
    public enum TelemetryProperty
    {
        Name = 0,
        Screen,
        Category,
        Action,
        Label,
        Value,
        Exception,
        Item,
        SubCategory
    }
}
