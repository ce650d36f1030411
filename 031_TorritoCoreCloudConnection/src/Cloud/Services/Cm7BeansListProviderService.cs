using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.Model.Model.Cm7BeansList;

namespace Torrito.Core.Cloud.Services
{
    /// <summary>
    /// The coffee beans come from the cloud's Beans resource, a JSON list of
    /// { name, materialIds, localizations: [{ code, title, description, imageUrl }] }; the first
    /// answer is kept.
    /// </summary>
    public class Cm7BeansListProviderService : ICm7BeansListProviderService
    {
        private readonly IRestClient _restClient;
        private IList<Cm7BeansListItem> _beans;

        public Cm7BeansListProviderService(IRestClient restClient)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
        }

        public async Task<IList<Cm7BeansListItem>> GetBeansWithLocalizationsAsync()
        {
            if (_beans == null)
            {
                _beans = (await _restClient.GetAsync(CloudResources.Beans).ConfigureAwait(false))
                    .ReadAs<List<Cm7BeansListItem>>(CloudResources.Beans) ?? new List<Cm7BeansListItem>();
            }
            return _beans;
        }
    }
}
