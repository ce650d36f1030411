/*
 * Base view model for consumable tiles on the status tab: it keeps the shop product item, picks a
 * localized title by the item's access type and exposes a reorder command for the owner to set. By
 * default it prefers column 1 and no full span.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;
using System.Windows.Input;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status
{
    public class ConsumableItemViewModel : ViewModelBase, IColumnPreferring
    {
        private int _preferredColumn = 1;
        private bool _prefersFullSpan;
        public int PreferredColumn { get => this._preferredColumn; set => this._preferredColumn = value; }

        public static string ReorderButtonTitle => "APP__GENERIC_ORDER__INFO".Localize();
        public ICommand ReorderButtonCommand { get; set; }
        public ProductListItem Item { get; }
        /// <summary>
        /// Cleaning powder, descaler and cleaning tabs each get their own title; any other access
        /// type, and a missing item, fall back to the generic consumable title.
        /// </summary>
        public string Title
	    {
		    get
		    {
			    var title = string.Empty;
			    if (this.Item != null)
			    {
				    switch (this.Item.AccessType)
				    {
					case ShopProductAccessTypeEnum.CleaningPowder:
						title = "APP__SHOP_CONNECT_TITLE_CLEANING_POWDER__INFO".Localize();
						break;
					case ShopProductAccessTypeEnum.Descaler:
						title = "APP__SHOP_CONNECT_TITLE_DECALCIFICATION_TABLETS__INFO".Localize();
						break;
					case ShopProductAccessTypeEnum.CleaningTabs:
						title = "APP__SHOP_CONNECT_TITLE_CLEANING_TABLETS__INFO".Localize();
						break;
					default:
						title = "APP__CM7_CONSUMABLE_1__INFO".Localize();
						break;
				    }
			    }
			    else
			    {
				    title = "APP__CM7_CONSUMABLE_1__INFO".Localize();
			    }
			    return title;
		    }
	    }

        public bool PrefersFullSpan { get => this._prefersFullSpan; set => this._prefersFullSpan = value; }

        public ConsumableItemViewModel(ProductListItem item) : base(null)
	    {
		    this.Item = item;
	    }

        /// <summary>
        /// Leaves Item null, so Title returns the generic consumable text.
        /// </summary>
        public ConsumableItemViewModel() : base(null)
        {
        }
    }
}
