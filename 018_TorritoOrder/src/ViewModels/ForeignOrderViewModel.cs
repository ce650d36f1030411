/*
 * Builds the foreign-shop product list for the current locale and tracks which products the user
 * has picked and favoured. Loading reads the inventory, splits it into a favourites section and a
 * full inventory section, and attaches handlers to every item. Count changes are stored in
 * _selectedProducts, and favourite changes in _favouredProducts, which is then written to storage;
 * both handlers then call TriggerReload. New items take their counts from _selectedProducts, so
 * selections survive rebuilds until ClearProducts empties it.
 */
namespace Torrito.Order.ViewModels
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading.Tasks;
	using Torrito.Application.Base;
	using Torrito.Application.Base.ObjectModel;
	using Torrito.Application.Base.Services;
	using Torrito.Application.Base.StatedLoading;
	using Torrito.Application.Base.StringLocalizationExtensions;
	using Torrito.Application.Base.ViewModels;
	using Torrito.Order.Models;
	using Torrito.Order.Services;
	using Torrito.Order.ViewModels.ForeignOrder;

	public class ForeignOrderViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<INotifyPropertyChanged>>
	{
		/// <summary>
		/// Storage key for the persisted list of favourite product Ids; the other two constants
		/// only key the section dictionary.
		/// </summary>
		private const string FavouredProductsKey = "FavouredProductsKey";
		private const string Favourites = "favourites";
		private const string Inventory = "inventory";

		private ISerializationService _serializationService;
		private ShopInventoryService _shopInventoryService;

		/// <summary>
		/// Product Id to chosen count; entries set back to zero stay in the dictionary.
		/// </summary>
		private Dictionary<string, int> _selectedProducts = new Dictionary<string, int>();
		/// <summary>
		/// Product Id to favourite flag: non-favourites seen while loading are kept as false, while
		/// products the user unfavours are removed.
		/// </summary>
		private Dictionary<string, bool> _favouredProducts = new Dictionary<string, bool>();

		public bool ShouldReload { get; set; } = true;

		public ForeignOrderViewModel(ISerializationService serializationService)
		{
			this._serializationService = serializationService;
			this._shopInventoryService = new ShopInventoryService();
		}

		public string Title
		{
			get { return "APP__FOREIGN_SHOP_TITLE".Localize(); }
		}

		public string EmptyTitleText
		{
			get { return "APP__FOREIGN_SHOP_EMPTY_TITLE".Localize(); }
		}

		public string EmptyInfoText
		{
			get { return "APP__FOREIGN_SHOP_EMPTY_DESCRIPTION".Localize(); }
		}

		public string AddToBasketButton
		{
			get { return "APP__FOREIGN_SHOP_NEXT_BUTTON".Localize(); }
		}

		public bool ActionButtonEnabled
		{
			// True when at least one product has a count above zero; its change is announced by
			// hand from the count handler and ClearProducts.
			get { return _selectedProducts.Any((x => x.Value > 0)); }
		}

		protected override IContentLoader<ObservableRangeCollection<INotifyPropertyChanged>> CreateContentLoader()
		{
			return new EnumerableContentLoader<INotifyPropertyChanged>(this.LoadContentAsync);
		}

		private async Task<IEnumerable<INotifyPropertyChanged>> LoadContentAsync()
		{
			// Awaiting a zero delay finishes at once, so the rest of the method runs
			// synchronously.
			await Task.Delay(0);

			var products = this._shopInventoryService.GetInventory();
			var localesCode = GlobalAppContext.Instance.CountryDetailsRepository.GetLocales().ToString();
			// With no inventory, or no product list for the locale code, nothing is returned, not
			// even the header.
			if (products == null || !products.Items.ContainsKey(localesCode))
			{
				return null;
			}

			var header = new ForeignOrderHeaderItemViewModel();
			var inventoryItems = this.GetShopItems(products, localesCode);

			var items = new List<INotifyPropertyChanged>();
			items.Add(header);
			items.AddRange(inventoryItems);

			return items;
		}

		private IList<INotifyPropertyChanged> GetShopItems(ShopInventory products, string localesCode)
		{
			var favouredProducts = this._serializationService.ReadList(FavouredProductsKey);
			if (favouredProducts == null)
			{
				favouredProducts = new List<string>();
			}

			// Example: products A, B and C with B favoured yield favourites header, B, inventory
			// header, A, B, C, so a favourite appears twice as the same item instance.
			var sections = this.CreateShopSections(products, localesCode, favouredProducts);
			var favourites = this.AddFavouriteSectionHeader(sections[Favourites]);
			var inventory = this.AddInventorySectionHeader(sections[Inventory]);

			var items = new List<INotifyPropertyChanged>();
			items.AddRange(favourites);
			items.AddRange(inventory);
			return items;
		}

		private IDictionary<string, IList<INotifyPropertyChanged>> CreateShopSections(ShopInventory products, string localesCode, IList<string> favourites)
		{
			var favouredInventoryItems = new List<INotifyPropertyChanged>();
			var inventoryItems = new List<INotifyPropertyChanged>();
			foreach (var product in products.Items[localesCode])
			{
				// Each product is recorded in _favouredProducts as true or false before placement;
				// favourites go into both lists.
				var isFavourite = favourites.Contains(product.Id);
				this._favouredProducts[product.Id] = isFavourite;
				var inventoryItem = this.GetInventoryItem(product, isFavourite);
				if (isFavourite)
				{
					favouredInventoryItems.Add(inventoryItem);
				}

				inventoryItems.Add(inventoryItem);
			}

			var sections = new Dictionary<string, IList<INotifyPropertyChanged>>();
			sections.Add(Favourites, favouredInventoryItems);
			sections.Add(Inventory, inventoryItems);

			return sections;
		}

		private ForeignOrderItemViewModel GetInventoryItem(ShopProduct product, bool isFavourite)
		{
			// Restoring the stored count lets a rebuilt list keep the user's choices.
			var count = _selectedProducts.ContainsKey(product.Id) ? _selectedProducts[product.Id] : 0;
			var inventoryItem = new ForeignOrderItemViewModel(product.Id, product.Title, product.Description, product.Image.Id, product.Packing, count, isFavourite);
			inventoryItem.OnCountChanged += this.Item_OnCountChanged;
			inventoryItem.OnFavouriteChanged += this.Item_OnFavouriteChanged;

			return inventoryItem;
		}

		private IList<INotifyPropertyChanged> AddFavouriteSectionHeader(IList<INotifyPropertyChanged> favouredInventoryItems)
		{
			// An empty favourites section gets no header, while the inventory section always gets
			// one.
			if (favouredInventoryItems.Count > 0)
			{
				favouredInventoryItems.Insert(0, new ForeignOrderSectionHeaderViewModel(SectionHeaderType.Favourite));
			}

			return favouredInventoryItems;
		}

		private IList<INotifyPropertyChanged> AddInventorySectionHeader(IList<INotifyPropertyChanged> inventoryItems)
		{
			inventoryItems.Insert(0, new ForeignOrderSectionHeaderViewModel(SectionHeaderType.Inventory));

			return inventoryItems;
		}

		private void Item_OnCountChanged(object sender, KeyValuePair<string, int> e)
		{
			this._selectedProducts[e.Key] = e.Value;
			base.OnPropertyChanged("ActionButtonEnabled");
			this.TriggerReload();
		}

		private void Item_OnFavouriteChanged(object sender, KeyValuePair<string, bool> e)
		{
			if (e.Value)
			{
				this._favouredProducts[e.Key] = e.Value;
			}
			else
			{
				this._favouredProducts.Remove(e.Key);
			}

			// Only true entries are saved, so the false entries recorded during loading never
			// reach storage.
			var favouredProductsIds = this._favouredProducts
				.Where(p => p.Value == true)
				.Select(p => p.Key)
				.ToList();
			this._serializationService.WriteList(ForeignOrderViewModel.FavouredProductsKey, favouredProductsIds);

			this.TriggerReload();
		}

		public IDictionary<string, int> GetProducts()
		{
			// Returns the live dictionary, so callers see later changes and may get products whose
			// count is zero.
			return this._selectedProducts;
		}

		public void ClearProducts()
		{
			// Items built afterwards start at zero, because GetInventoryItem reads counts from
			// this now empty dictionary.
			this._selectedProducts.Clear();
			this.TriggerReload();
			base.OnPropertyChanged("ActionButtonEnabled");
		}
	}
}
