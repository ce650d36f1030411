/*
 * Factory that returns a new PairingMdnsScannerWrapper on each call.
 */
namespace Torrito.Appliances.Services.Pairing
{
    public class PairingMdnsScannerWrapperProvider : IPairingMdnsScannerWrapperProvider
    {
        public IPairingMdnsScannerWrapper CreateMdnsScannerWrapper()
        {
            return new PairingMdnsScannerWrapper();
        }
    }
}
