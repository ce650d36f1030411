using Torrito.Core.ApplianceSpecification.IO.SpecificationWriter.Strategies;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationWriter
{
    /// <summary>
    /// Picks how a rest action is sent: DOP2 resources as a DOP2 message, all others as a JSON
    /// request to the device's cloud resource.
    /// </summary>
    internal class WriteStrategyFactory
    {
        private const string Dop2Marker = "/DOP2/";

        private IRestClient RestClient { get; }

        public WriteStrategyFactory(IRestClient restClient)
        {
            RestClient = restClient;
        }

        public IWriteStrategy Create(Rest restAction)
        {
            if (restAction.Resource != null && restAction.Resource.Contains(Dop2Marker))
            {
                return new Dop2WriteStrategy(RestClient);
            }
            return new CloudWriteStrategy(RestClient);
        }
    }
}
