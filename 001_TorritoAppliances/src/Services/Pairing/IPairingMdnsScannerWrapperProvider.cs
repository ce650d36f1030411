namespace Torrito.Appliances.Services.Pairing
{
    /// <summary>
    /// a separate interface to call <see  cref="IMDNSScannerService"/>
    // </br> solves forvard declaration problem in ios
    /// </summary>
    public interface IPairingMdnsScannerWrapperProvider
    {
        /// <summary>
        /// create an instance of <see  cref="IPairingMdnsScannerWrapper"/>
        /// </summary>
        /// <returns></returns>
        IPairingMdnsScannerWrapper CreateMdnsScannerWrapper();
        
    }
}
