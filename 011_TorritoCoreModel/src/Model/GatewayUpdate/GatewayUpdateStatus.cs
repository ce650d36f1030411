/*
 * Tracks a gateway update: NotStarted is 0, InProgress 1, Failed 2.
 */
namespace Torrito.Core.Model.Model.GatewayUpdate
{
    public enum GatewayUpdateStatus
    {
        NotStarted = 0,
        InProgress,
        Failed
    }
}
