/*
 * ProductListItemDto holds one consumable as the cloud's JSON describes it. ToModel copies each of
 * its five values unchanged into a new ProductListItem, with no conversion or check.
 */
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Cloud.DataModels
{
    /// <summary>
    /// A consumable of a device as the cloud sends it (JSON).
    /// </summary>
    public class ProductListItemDto
    {
        public ShopProductAccessTypeEnum AccessType { get; set; }

        public string ProductId { get; set; }

        public string ProductIdPackage { get; set; }

        public float Level { get; set; }

        public CoffeeMakerStateEnum State { get; set; }

        public ProductListItem ToModel() => new ProductListItem
        {
            AccessType = AccessType,
            ProductId = ProductId,
            ProductIdPackage = ProductIdPackage,
            Level = Level,
            State = State
        };
    }
}
