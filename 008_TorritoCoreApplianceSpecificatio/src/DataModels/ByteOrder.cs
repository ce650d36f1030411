/*
 * Byte order of a response value, held in Response.ByteOrder.
 */
namespace Torrito.Core.ApplianceSpecification.DataModels
{
    public enum ByteOrder
    {
        msb,
        lsb
    }
}
