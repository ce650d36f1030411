/*
 * Reads JSON files embedded in this assembly and deserializes them with Newtonsoft.Json into
 * product lists and accessory counts. Both public methods go through GetMockedData, which finds a
 * resource by name and throws FileNotFoundException when it is absent.
 */
using Torrito.Core.CloudConnection;
using Torrito.Core.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.Model.DataModels;
using System.Reflection;
using System.IO;
using Newtonsoft.Json;
using Torrito.Core.Cloud.DataModels;

namespace Torrito.Core.DomainMapping.ProtocolClients.Factories.Order
{
    public class ConsumableMockFactory
    {
        public async Task<Dictionary<string, List<ProductListItem>>> GetAllProductListInformation()
        {
            // Keys are copied as they are; each DTO list is turned into models with ToModel.
            var productListElements = JsonConvert.DeserializeObject<Dictionary<string, List<ProductListItemDto>>>(await GetMockedData("stock_getAllProductsMock"));
            var result = new Dictionary<string, List<ProductListItem>>();
            foreach(var item in productListElements)
            {
                result.Add(item.Key, item.Value.Select(d => d.ToModel()).ToList());
            }
            return result;
        }

        public async Task<Dictionary<ShopProductAccessTypeEnum, CloudConnection.AcccessoryDTO>> GetAccessoryCount()
        {
            // Each JSON key must parse as a ShopProductAccessTypeEnum name or value for
            // deserialization to succeed.
            var result = JsonConvert.DeserializeObject<Dictionary<ShopProductAccessTypeEnum, CloudConnection.AcccessoryDTO>>(await GetMockedData("stock_accessoryCountMock"));
            return result;
        }

        protected async Task<string> GetMockedData(string jsonName)
        {
            string mockData = string.Empty;
            // Example: for "stock_accessoryCountMock" the name is the assembly name followed by
            // ".ProtocolClients.Factories.Order.stock_accessoryCountMock.json".
            string resourceName = typeof(ConsumableMockFactory).GetTypeInfo().Assembly.GetName().Name + ".ProtocolClients.Factories.Order." + jsonName + ".json";
            using (Stream stream = typeof(ConsumableMockFactory).GetTypeInfo().Assembly.GetManifestResourceStream(resourceName))
            {
                // A null stream means the assembly has no manifest resource with that exact name.
                if (stream == null)
                {
                    throw new FileNotFoundException("There's no testdata for given stockmockdata. Maybe you forgot to set BuildAction to EmbeddedResource?", resourceName);
                }

                using (StreamReader reader = new StreamReader(stream))
                {
                    mockData = await reader.ReadToEndAsync();
                }
            }

            return mockData;
        }
    }
}
