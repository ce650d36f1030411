using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.DataModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.CM7
{
    /// <summary>
    /// One coffee bean product of the beans tab, with its title, description and image in the
    /// user's language.
    /// </summary>
    public class BeansListItemViewModel
    {
        private readonly IShopService _shopService;

        public BeansListItemViewModel(ProductListItem product, string title, string description, string imageUrl, IShopService shopService)
        {
            Product = product;
            Title = title;
            Description = description;
            ImageUrl = imageUrl;
            _shopService = shopService;
        }

        public ProductListItem Product { get; }

        public string Title { get; }

        public string Description { get; }

        public string ImageUrl { get; }
    }
}
