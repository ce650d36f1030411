namespace Torrito.Appliances.Pairing.MDNS.Model
{
    /// <summary>
    /// The state of the connection between an appliance and the Torrito Cloud
    /// </summary>
    public enum ApplianceToCloudConnectionState
    {
        /// <summary>
        /// Etablishment of a connect to Cloud Service failed
        /// </summary>
        NotConnected = 0,

        /// <summary>
        /// Connect to cloud service is already etablished
        /// </summary>
        Connected = 1,

        /// <summary>
        /// Connection etablishment is running
        /// </summary>
        Connecting = 2,

        /// <summary>
        /// undefined value
        /// </summary>
        Undefined = int.MaxValue,
    }
}
