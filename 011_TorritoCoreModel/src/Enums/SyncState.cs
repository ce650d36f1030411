/*
 * Lists synchronization states, stored as a long.
 */
namespace Torrito.Core.Model.Enums
{
    public enum SyncState : long
    {
        Unsynchronized = 0,
        /// <summary>
        /// Implicit values: Synchronizing 1, Synchronized 2, Timeout 3.
        /// </summary>
        Synchronizing,
        Synchronized,
        Timeout
    }
}
