/*
 * One product entry with its shop access type, product and package IDs, a float fill level and a
 * consumable state.
 */
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.DataModels
{
    public class ProductListItem
    {
        public ShopProductAccessTypeEnum AccessType { get; set; }
        public string ProductId { get; set; }
        public string ProductIdPackage { get; set; }
        public float Level { get; set; }
        public CoffeeMakerStateEnum State { get; set; }
    }
}
