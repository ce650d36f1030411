/*
 * Loads the inventory embedded in this assembly as a manifest resource and deserializes the whole
 * JSON text into ShopInventory. Nothing is cached, so each call reads and parses the resource
 * again.
 */
using System.IO;
using Newtonsoft.Json;
using Torrito.Order.Models;

namespace Torrito.Order.Services
{
    /// <summary>
    /// Reads the shop inventory that ships with the app (Resources/ShopInventory.json).
    /// </summary>
    public class ShopInventoryService : IShopInventoryService
    {
        public ShopInventory GetInventory()
        {
            using (var stream = typeof(ShopInventoryService).Assembly.GetManifestResourceStream("Torrito.Order.ShopInventory.json"))
            {
                // A missing resource gives null rather than an exception, so callers must handle
                // null.
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<ShopInventory>(reader.ReadToEnd());
                }
            }
        }
    }
}
