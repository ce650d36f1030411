namespace Torrito.Core.CloudConnection.REST.Interfaces
{
    /// <summary>
    /// The device's network state: the app asks it before it calls the cloud.
    /// </summary>
    public interface IConnectivity
    {
        bool NetworkConnectionAvailable { get; }
    }

    /// <summary>
    /// Values the cloud reports for a host's connection.
    /// </summary>
    public static class Connectivity
    {
        /// <summary>
        /// The cloud status of a host's remote access (RemoteAccess.CloudStatus).
        /// </summary>
        public static class RemoteAccessState
        {
            public const int NotConnected = 0;
            public const int Connected = 1;
        }
    }
}
