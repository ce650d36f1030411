/*
 * Cloud connection states; by declaration order, Connected is 1 and Pending is 2.
 */
namespace Torrito.Core.Model.Enums
{
    public enum CloudStatusEnum
    {
        NotConnected = 0,
        Connected,
        Pending
    }
}
