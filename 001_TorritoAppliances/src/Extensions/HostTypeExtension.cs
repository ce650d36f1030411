namespace Torrito.Appliances.Extensions
{
    using Torrito.Appliances.Pairing.MDNS.Model;

    /// <summary>
    /// HostType extension.
    /// </summary>
    public static class HostTypeExtension
    {
        /// <summary>
        /// Converts the host type number to a pairing host type.
        /// </summary>
        /// <param name="hostTypeInt">Number of the host type.</param>
        /// <returns>The matching host type, or unrecognized.</returns>
        public static HostType ToPairingHostType(this int hostTypeInt)
        {
            // Only 2, 3 and 4 are mapped; any other number, including 0, 1 and negative values,
            // becomes Unrecognized rather than throwing.
            switch (hostTypeInt)
            {
                case 2:
                    return HostType.XGW3000;
                case 3:
                    return HostType.Appliance;
                case 4:
                    return HostType.Qivicon;
                default:
                    return HostType.Unrecognized;
            }
        }
    }
}
