using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels;
using Torrito.Core.Cloud.Extensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Constants;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.CloudConnection
{
    /// <summary>
    /// Consumables: the products of the devices, the accessories in stock and the dishwasher tab count.
    /// </summary>
    public class FurtherCloudClient
    {
        public class TabCount
        {
            public string tabCount { get; set; }
        }

        private readonly IRestClient _restClient;

        public FurtherCloudClient(IRestClient restClient)
        {
            _restClient = restClient;
        }

        public async Task<List<ProductListItem>> GetProductList(string fabricationNumber)
        {
            var resource = CloudResources.Device(fabricationNumber) + CloudResources.Products;
            return (await _restClient.GetAsync(resource)).ReadAs<List<ProductListItemDto>>(resource)?.Select(p => p.ToModel()).ToList()
                ?? new List<ProductListItem>();
        }

        /// <summary>
        /// The products of all devices, keyed by fabrication number.
        /// </summary>
        public async Task<Dictionary<string, List<ProductListItem>>> GetAllProductList()
        {
            var all = (await _restClient.GetAsync(CloudResources.Products)).ReadAs<Dictionary<string, List<ProductListItemDto>>>(CloudResources.Products)
                ?? new Dictionary<string, List<ProductListItemDto>>();
            return all.ToDictionary(p => p.Key, p => p.Value.Select(d => d.ToModel()).ToList());
        }

        public async Task<Dictionary<ShopProductAccessTypeEnum, AcccessoryDTO>> GetAccessoryCount()
        {
            return (await _restClient.GetAsync(CloudResources.Accessories)).ReadAs<Dictionary<ShopProductAccessTypeEnum, AcccessoryDTO>>(CloudResources.Accessories);
        }

        public async Task<TabCount> GetTabCount()
        {
            return (await _restClient.GetAsync(CloudResources.TabCount)).ReadAs<TabCount>(CloudResources.TabCount);
        }

        /// <summary>
        /// True when the cloud took the new count; <paramref name="reorderThreshold"/> is the count
        /// below which a reorder is suggested.
        /// </summary>
        public async Task<bool> SetTabCount(int newTabCount, int reorderThreshold)
        {
            var body = JsonConvert.SerializeObject(new { tabCount = newTabCount.ToString(), threshold = reorderThreshold });
            return (await _restClient.PutAsync(CloudResources.TabCount, body)).IsSuccessStatusCode;
        }
    }

    /// <summary>
    /// How many of an accessory the user has in stock.
    /// </summary>
    public class AcccessoryDTO
    {
        public int Count { get; set; }
    }
}
