using System;
using Torrito.Core.Cloud.Interfaces;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationReader.Strategies
{
    /// <summary>
    /// Picks how a specification resource is read: DOP2 resources through the DOP2 client, all
    /// others from the device object that the cloud sent.
    /// </summary>
    internal class ReadStrategyFactory
    {
        private const string Dop2Marker = "/DOP2/";
        private const string DopMarker = "/DOP";

        private IRestClient RestClient { get; }

        public ReadStrategyFactory(IRestClient restClient)
        {
            RestClient = restClient;
        }

        /// <summary>
        /// The resource may carry the request value appended, e.g. "/DOP2/2/15865".
        /// </summary>
        public IReadStrategy Create(string resource)
        {
            if (resource.Contains(Dop2Marker))
            {
                return new Dop2ReadStrategy(RestClient);
            }
            if (resource.Contains(DopMarker))
            {
                throw new NotSupportedException($"No read strategy for the DOP resource {resource}");
            }
            return new CloudReadStrategy();
        }
    }
}
