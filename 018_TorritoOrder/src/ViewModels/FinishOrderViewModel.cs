/*
 * Builds two web shop addresses from a product list. One asks for each product's supply pack where
 * it has one, and the other asks only for the single products. The base address is a localized
 * text, and the product ids are appended as a comma-separated products query. The fabrication
 * number overload looks the appliance up in the global device repository and then reuses the list
 * overload, so an unknown appliance yields addresses with an empty products list. Nothing runs
 * asynchronously, and both overloads return tasks that are already complete.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;

namespace Torrito.Order.ViewModels
{
    /// <summary>
    /// The last step of an order: the web shop addresses for the chosen consumables, once with
    /// their supply packs and once with the single products.
    /// </summary>
    public class FinishOrderViewModel : ViewModelBase
    {
        private string _webShopUrl;
        private string _webShopUrlWithoutSupplyPack;
        private bool _containsSupplyPackageProduct;

        public FinishOrderViewModel(IMainThreadDispatcher mainThreadDispatcher) : base(mainThreadDispatcher)
        {
        }

        public ProductType ProductType { get; set; }

        public string Title => "APP__SHOP_FINISH_ORDER_TITLE__INFO".Localize();
        public string Description => "APP__SHOP_FINISH_ORDER_DESCRIPTION__INFO".Localize();
        public string Hint => "APP__SHOP_FINISH_ORDER_HINT__INFO".Localize();
        public string ContinueButtonTitle => "APP__SHOP_FINISH_ORDER_BUTTON_CONTINUE__INFO".Localize();
        public string ContinueWithouSupplyButtonTitle => "APP__SHOP_FINISH_ORDER_BUTTON_CONTINUE_WITHOUT_SUPPLY_PACK__INFO".Localize();

        /// <summary>
        /// Whether a chosen consumable comes with a supply pack, so the two addresses differ.
        /// </summary>
        public bool ContainsSupplyPackageProduct
        {
            get => _containsSupplyPackageProduct;
            private set => SetProperty(ref _containsSupplyPackageProduct, value);
        }

        public string WebShopUrl
        {
            get => _webShopUrl;
            private set => SetProperty(ref _webShopUrl, value);
        }

        public string WebShopUrlWithoutSupplyPack
        {
            get => _webShopUrlWithoutSupplyPack;
            private set => SetProperty(ref _webShopUrlWithoutSupplyPack, value);
        }

        public Task CreateWebShopUrl(List<ProductListItem> items)
        {
            var shop = "APP__SHOP_WEBSHOP_URL__INFO".Localize();
            // This is true as soon as one item has a non-empty package id.
            ContainsSupplyPackageProduct = items.Any(i => !string.IsNullOrEmpty(i.ProductIdPackage));
            // Each item contributes its package id where present, else its product id. For
            // example, items (A with pack PA) and (B without a pack) give shop?products=PA,B here,
            // while the next line gives shop?products=A,B.
            WebShopUrl = shop + "?products=" + string.Join(",", items.Select(i => i.ProductIdPackage ?? i.ProductId));
            WebShopUrlWithoutSupplyPack = shop + "?products=" + string.Join(",", items.Select(i => i.ProductId));
            // All three properties are already set when the caller receives this completed task.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Orders the consumables the appliance reports.
        /// </summary>
        public Task CreateWebShopUrl(string fabricationNumber)
        {
            // The null-conditional steps make a missing repository, device or product list fall
            // through to an empty list instead of throwing.
            var device = GlobalAppContext.Instance.DeviceRepository?.GetManagedDevice(fabricationNumber)?.Device;
            return CreateWebShopUrl(device?.ProductList ?? new List<ProductListItem>());
        }
    }
}
