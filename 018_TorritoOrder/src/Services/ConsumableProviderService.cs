/*
 * Fetches every appliance's product list from the cloud in one call and flattens it into rows for
 * the consumables screen. Appliances come in key order, and the key is passed to each row as its
 * fabrication number. Products are filtered to AllowedProducts, and an appliance with no allowed
 * products gets no header. Every header and row gets the same checkedChanged command, which
 * ConsumablesOverviewViewModel uses to keep headers and rows in step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection;
using Torrito.Core.Model.Enums;
using Torrito.Order.ViewModels.Consumables;

namespace Torrito.Order.Services
{
    /// <summary>
    /// Builds the consumables list from the products the cloud reports for the user's appliances:
    /// per appliance a header with a check box, then its consumables.
    /// </summary>
    public class ConsumableProviderService : IConsumableProviderService
    {
        readonly IRestClient _restClient;

        public ConsumableProviderService(IRestClient restClient)
        {
            _restClient = restClient;
        }

        /// <summary>
        /// Only these access types reach the list, and any other product the cloud reports is
        /// dropped. Contains scans this list once per product.
        /// </summary>
        public List<ShopProductAccessTypeEnum> AllowedProducts { get; } = new List<ShopProductAccessTypeEnum>
        {
            ShopProductAccessTypeEnum.TwinDosType1UltraPhase,
            ShopProductAccessTypeEnum.TwinDosType2UltraPhase,
            ShopProductAccessTypeEnum.DishWasherPowerDisc,
            ShopProductAccessTypeEnum.DishwasherSaltHome,
            ShopProductAccessTypeEnum.DishwasherRinseAidHome,
            ShopProductAccessTypeEnum.DishwasherTabsHome,
            ShopProductAccessTypeEnum.Descaler,
            ShopProductAccessTypeEnum.CleaningTabs,
            ShopProductAccessTypeEnum.DustHoodActivCarbonFilter,
            ShopProductAccessTypeEnum.DustHoodGreaseFilter,
            ShopProductAccessTypeEnum.AutomaticDescalingCartridgeForCVA
        };

        public async Task<List<ViewModelBase>> GetConsumables(ICommand checkedChanged)
        {
            // A new FurtherCloudClient is made on each call around the shared REST client.
            var productsByDevice = await new FurtherCloudClient(_restClient).GetAllProductList();
            var items = new List<ViewModelBase>();
            // Ordering by key keeps the sections in the same order between loads of the same data.
            foreach (var device in productsByDevice.OrderBy(d => d.Key))
            {
                var consumables = device.Value
                    .Where(p => AllowedProducts.Contains(p.AccessType))
                    .Select(p => new ConsumableViewModel(device.Key, p, checkedChanged))
                    .ToList();
                if (consumables.Count == 0)
                {
                    continue;
                }

                // The header starts checked only when every row starts checked, that is, when each
                // fill level is under ConsumableViewModel.ReorderThreshold; for example, levels 10
                // and 15 give a checked header, while 10 and 35 give an unchecked one. The header
                // must come before its rows, because the overview finds a section as the rows that
                // follow a header.
                items.Add(new ConsumableHeaderWithCheckboxViewModel(device.Key, consumables.All(c => c.IsChecked), checkedChanged));
                items.AddRange(consumables);
            }

            return items;
        }
    }
}
