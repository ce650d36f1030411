/*
 * Contract for a service that returns a ShopInventory on request.
 */
using Torrito.Order.Models;

namespace Torrito.Order.Services
{
    public interface IShopInventoryService
    {
        ShopInventory GetInventory();
    }
}
