/*
 * Builds the list of coffee-bean products a device can show, each paired with a title, description
 * and image in the first system language that has a text for it. GetBeansListAsync calls
 * GetBeansProductsAsync to fetch the device's product lists from the cloud and keep only the bean
 * products. It then matches each product to a bean entry from the provider service by material id
 * and looks up a localization through ConvertedLocale. Products with no bean entry or no matching
 * localization are left out of the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Appliances.Services.Cm7
{
    public class BeansListService : IBeansListService
    {
        /// <summary>
        /// Returned by ConvertedLocale only for a null, empty or whitespace system language, so
        /// such an entry is matched against this code.
        /// </summary>
        private const string DefaultLanguage = "de_sx";
        private readonly IRestClient _restClient;
        private readonly ICm7BeansListProviderService _providerService;
        private readonly IPlatformHelper _platformHelper;
        private readonly IShopService _shopService;

        public BeansListService(IRestClient restClient,
            ICm7BeansListProviderService providerService,
            IPlatformHelper platformHelper,
            IShopService shopService)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            _providerService = providerService ?? throw new ArgumentNullException(nameof(providerService));
            _platformHelper = platformHelper ?? throw new ArgumentNullException(nameof(platformHelper));
            _shopService = shopService ?? throw new ArgumentNullException(nameof(shopService));
        }

        public async Task<IList<BeansListItemViewModel>> GetBeansListAsync(Core.Cloud.DataModels.Device.Device device)
        {
            // The method never returns null; if either source is missing or empty, the caller gets
            // this empty list.
            var beanList = new List<BeansListItemViewModel>();
            var systemLanguages = _platformHelper.GetSystemLanguages(false);
            var products = await GetBeansProductsAsync(device).ConfigureAwait(false);
            var beansWithLocalizations = await _providerService.GetBeansWithLocalizationsAsync().ConfigureAwait(false);

            if (products?.Any() != true || beansWithLocalizations?.Any() != true)
            {
                return beanList;
            }

            foreach (var product in products)
            {
                // The first bean entry whose MaterialIds contains the product id wins, so a
                // product claimed by several entries takes the earliest one in provider order.
                var bean = beansWithLocalizations.FirstOrDefault(item => item.MaterialIds?.Contains(product.ProductId) == true);

                Core.Model.Model.Cm7BeansList.Cm7BeansListLocalization localization = null;
                // System languages are tried in their given order and the loop stops at the first
                // hit, so earlier languages take priority; a null bean leaves localization null
                // for every language.
                for (int i = 0; localization == null && i < systemLanguages.Count; i++)
                {
                    var language = ConvertedLocale(systemLanguages[i]);
                    if (language != null)
                    {
                        localization = bean?.Localizations?.FirstOrDefault(item => item.Code == language);
                    }
                }

                // Products with no text in any system language are dropped silently rather than
                // shown without a title.
                if (localization != null)
                {
                    beanList.Add(new BeansListItemViewModel(product, localization.Title, localization.Description,
                        localization.ImageUrl, _shopService));
                }
            }

            return beanList;
        }

        /// <summary>
        /// Normalizes a platform locale into the lowercase-language, uppercase-region form compared
        /// against Localization.Code, for example "de-ch" becomes "de_ch", splits into "de" and
        /// "ch", and returns "de_CH".
        /// </summary>
        private string ConvertedLocale(string locale)
        {
            if (string.IsNullOrWhiteSpace(locale))
            {
                return DefaultLanguage;
            }

            locale = locale.Replace("-", "_");
            var splittedLocale = locale.Split('_');
            // A bare language such as "en" or a three-part tag such as "zh_Hans_CN" gives null,
            // and the caller then skips that language.
            if (splittedLocale.Length != 2)
            {
                return null;
            }

            return splittedLocale[0] + "_" + splittedLocale[1].ToUpper();
        }

        /// <summary>
        /// Flattens every product list the device reports into one list that keeps only items whose
        /// AccessType is Cm7Beans, in the order the lists and items arrive.
        /// </summary>
        public async Task<IList<ProductListItem>> GetBeansProductsAsync(Core.Cloud.DataModels.Device.Device device)
        {
            var restConnectionService = CloudDeviceConnectionFactory.GetNewConnection(_restClient, device);

            var allProductLists = await restConnectionService.GetAllProductListInformation();

            var beanProductList = new List<ProductListItem>();
            foreach (var productList in allProductLists)
            {
                // An entry whose list is null is skipped so the inner loop never enumerates null.
                if (productList.Value == null)
                {
                    continue;
                }

                foreach (var product in productList.Value)
                {
                    if (product.AccessType == ShopProductAccessTypeEnum.Cm7Beans)
                    {
                        beanProductList.Add(product);
                    }
                }
            }

            return beanProductList;
        }
    }
}
