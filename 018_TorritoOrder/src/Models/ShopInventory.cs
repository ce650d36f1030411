using System.Collections.Generic;

namespace Torrito.Order.Models
{
    /// <summary>
    /// The foreign shop's products, keyed by locale ("language-COUNTRY", e.g. "en-GB").
    /// </summary>
    public class ShopInventory
    {
        public Dictionary<string, List<ShopProduct>> Items { get; set; } = new Dictionary<string, List<ShopProduct>>();
    }

    public class ShopProduct
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public ShopProductImage Image { get; set; }

        public ShopProductPacking Packing { get; set; }
    }

    /// <summary>
    /// Id is the name of the product's picture.
    /// </summary>
    public class ShopProductImage
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// Amount pieces of Size Unit each, e.g. 3 x 250 ml.
    /// </summary>
    public class ShopProductPacking
    {
        public int Amount { get; set; }

        public string Size { get; set; }

        public string Unit { get; set; }
    }
}
