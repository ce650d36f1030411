/*
 * Builds the status tab of a coffee maker as a list of column-aware cells: a care-status widget
 * with cups left until degreasing and descaling, then a consumables section with a descaling
 * cartridge card. Loading a device queues a cloud fetch of shop product lists, filtered by access
 * type into Consumables. That fetch, and any change of the appliance's State, CupsUntilDegrease or
 * CupsUntilDescale, restarts a rebuild. Each rebuild cancels the previous one, builds the cells at
 * once, waits (two seconds by default), then replaces Content and raises its notification. The
 * platform together with UseColumns and UseConsumableColumnLayoutForTablet decides each cell's
 * span and column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.Attributes;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Appliances.ViewModels.DeviceDetails.HeadingItems;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Heading;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Models;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Serialization;
using Torrito.Core.Model.Enums;
using Torrito.Telemetry;
using Newtonsoft.Json;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs
{
	public class CM7StatusViewModel : BaseMobileControlDeviceViewModel, ITabViewModel
    {
        private readonly IPlatformHelper _platformHelper;

        /// <summary>
        /// Starts as an empty list, so a rebuild that runs before the cloud fetch finishes finds no
        /// products and shows no consumables section.
        /// </summary>
        private List<ProductListItem> _consumables = new List<ProductListItem>();
        /// <summary>
        /// Source of the current rebuild; it is replaced on every StartDataLoading, so only the
        /// latest rebuild can get past its delay and publish Content.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        public ICommand<ProductListItem> ReorderButtonCommand { get; set; }
        
        public const int MilkCleaningFullDaysleft = 5;
        /// <summary>
        /// Full-scale values passed to the care widget: 100 cups for degreasing and 50 for
        /// descaling.
        /// </summary>
        public const int DegreasingFullCupsLeft = 100;
        public const int DescalingFullCupsLeft = 50;

        public System.Windows.Input.ICommand TabSelectedCommand { get; set; }
        private TimeSpan LoadDataTimeOut => TimeSpan.FromSeconds(2);
        private DescalingCartridgeItemViewModel _descalingViewModel;

        /// <summary>
        /// Only products with one of these access types are kept in Consumables; a new list is
        /// built on each read.
        /// </summary>
        private List<ShopProductAccessTypeEnum> AllowedProducts => new List<ShopProductAccessTypeEnum>
        {
            ShopProductAccessTypeEnum.TabBrewAssistantMobileAppArticle,
            ShopProductAccessTypeEnum.TabTfAppScale,
            ShopProductAccessTypeEnum.TabClaringWandMobileApp,
            ShopProductAccessTypeEnum.TabDegreasing
        };

        public List<ProductListItem> Consumables {
            get { return _consumables; }
            set { SetProperty(ref _consumables, value); }
        }

        public bool IsTabSelected
        {
            get { return _isTabSelected; }
            set { SetProperty(ref _isTabSelected, value); }
        }

        private bool _isTabSelected;

        public ObservableRangeCollection<IColumnPreferring> Content { get; private set; }

        public bool UseColumns { get; set; }

        public bool UseConsumableColumnLayoutForTablet { get; set; }

        public override bool OnlyShowGeneralInfo => false;

        private string GenericActionRequiredTitle => "APP__CM7_HEADER_STATUS_ACTION__INFO".Localize();

        private string GenericActionRequiredMessage => "APP__CM7_TOASTIFICATION_TEXT_ACTION__INFO".Localize();

        public string TabTitle => "APP__APPLIANCES_DEVICENAME_LIST1_ENTRY1__INFO".Localize();

        public CM7StatusViewModel(IMainThreadDispatcher mainThreadDispatcher,
                                  IDeviceRepository deviceRepository,
                                  IRestClient restClient,
                                  IAppliancesConnections appliancesConnections,
                                  ITelemetryService telemetryService,
                                  IToastService toastService,
                                  IPlatformHelper platformHelper)
                                  : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
		{
            _platformHelper = platformHelper ?? throw new ArgumentNullException(nameof(platformHelper));
            // Stays true until a rebuild publishes Content while Consumables is non-null.
            IsDataLoading = true;
		}

        /// <summary>
        /// Resolved through GetApplianceModel on every read, so the cells always use the currently
        /// observed model.
        /// </summary>
        public CM7StatusModel CM7StatusModel => GetApplianceModel<CM7StatusModel>();

		internal override ApplianceModel ApplianceModel => CM7StatusModel;

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<CM7StatusModel>();
        }

		protected override void _appliance_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base._appliance_PropertyChanged(sender, e);

            // Only these three properties trigger a rebuild; every other change is handled by the
            // base class alone.
            switch (e.PropertyName)
            {
                case ("State"):
                case (nameof(CM7StatusModel.CupsUntilDegrease)):
                case (nameof(CM7StatusModel.CupsUntilDescale)):
                    StartDataLoading();
                    break;
            }
        }

        /// <summary>
        /// A null waitTime falls back to two seconds. Calls in quick succession collapse into one:
        /// after a change at 0 s and another at 1 s, the first rebuild is cancelled during its
        /// delay and the second publishes at 3 s.
        /// </summary>
        public void StartDataLoading(TimeSpan? waitTime = null)
        {
            var token = CancelLoadData();
			LoadDataAsync((waitTime ?? LoadDataTimeOut), token).FireAndForget();
		}

        private CancellationToken CancelLoadData()
        {
            // Any token from a CancellationTokenSource can be cancelled, so an existing previous
            // source is always cancelled here; comparing with true covers the first call, when
            // _tokenSource is still null.
            if (true == _tokenSource?.Token.CanBeCanceled)
            {
                _tokenSource.Cancel();
            }
            _tokenSource = new CancellationTokenSource();
            return _tokenSource.Token;
        }

        /// <summary>
        /// A cancelled token makes Task.Delay throw TaskCanceledException, and LoadData throws the
        /// same exception; the catch swallows it, so a superseded rebuild ends without touching
        /// Content.
        /// </summary>
        private async Task LoadDataAsync(TimeSpan waitTime, CancellationToken token)
		{
			try
            {
                var items = LoadData(token);

				// The cells are already built before this wait, and a cancellation during it
				// discards them. With the default wait the delay is 2000 ms.
				await Task.Delay((int)waitTime.TotalMilliseconds, token);

                Content = items;
                OnPropertyChanged(nameof(Content));

                IsDataLoading = Consumables == null;
            }
            catch (TaskCanceledException)
            {
            }
		}

        /// <summary>
        /// The token is checked before and after each build step, so a newer rebuild stops this one
        /// early. Care status is built first, so its cells come before the consumables in Content.
        /// </summary>
        private ObservableRangeCollection<IColumnPreferring> LoadData(CancellationToken token)
		{
            var items = new List<IColumnPreferring>();

			if (token.IsCancellationRequested)
			{
				throw new TaskCanceledException();
			}

            TryAddCarestatus(items);

			if (token.IsCancellationRequested)
			{
				throw new TaskCanceledException();
			}

            TryAddConsumables(items);

			if (token.IsCancellationRequested)
			{
				throw new TaskCanceledException();
			}

            return new ObservableRangeCollection<IColumnPreferring>(items);
        }

        /// <summary>
        /// No care-status title on phones; on other platforms it sits in column 0 and spans the
        /// full width only when UseColumns is off.
        /// </summary>
        void TryAddCareStatusTitle(List<IColumnPreferring> items)
        {
            if(_platformHelper.Platform == PlatformEnum.Phone)
                return;
            
            items.Add(new StatusTabTitleCellViewModel("APP__CM7_HEADING_CARE_STATUS__INFO".Localize())
                      {
                          PrefersFullSpan = !UseColumns,
                          PreferredColumn = 0
                      });
        }

        void TryAddConsumablesTitle(List<IColumnPreferring> items)
        {

            // On phones the title goes in column 0 and its span follows
            // UseConsumableColumnLayoutForTablet; elsewhere it goes in column 1, beside care
            // status, and spans fully only without columns. Example: a tablet with UseColumns on
            // gives column 1 and no full span.
            items.Add(new StatusTabTitleCellViewModel("APP__SHOP_CONNECT_TWO_SECTION_HEADER_CONSUMABLES__INFO".Localize())
                      {
                          PrefersFullSpan = _platformHelper.Platform ==  PlatformEnum.Phone
                              ? !UseConsumableColumnLayoutForTablet 
                              : !UseColumns,
                          PreferredColumn = _platformHelper.Platform == PlatformEnum.Phone ? 0 : 1
                      });
        }

        void TryAddConsumables(List<IColumnPreferring> items)
        {
            var consumablesItems = new List<ConsumableItemViewModel>();
            // Only the first product with the TabDegreasing access type becomes a card here; the
            // other allowed products add no cell.
            var descalingProduct = Consumables.FirstOrDefault(o => o.AccessType == ShopProductAccessTypeEnum.TabDegreasing);

            if (descalingProduct != null)
            {
                // Each rebuild creates a new card, so the previous one is disposed before it is
                // replaced.
                _descalingViewModel?.Dispose();

                _descalingViewModel = new DescalingCartridgeItemViewModel(descalingProduct, CM7StatusModel)
                                      {
                                          PrefersFullSpan = _platformHelper.Platform == PlatformEnum.Phone
                              ? !UseConsumableColumnLayoutForTablet
                              : !UseColumns,
                                          PreferredColumn = _platformHelper.Platform == PlatformEnum.Phone ? 0 : 1,
                                          ReorderButtonCommand = ReorderButtonCommand
                                      };

                consumablesItems.Add(_descalingViewModel);
            }

            // The section title is added only when at least one card exists, so no header appears
            // without content.
            if (consumablesItems.Count > 0)
            {
                TryAddConsumablesTitle(items);
                items.AddRange(consumablesItems);
            }

        }

        void TryAddCarestatus(List<IColumnPreferring> items)
        {
            var cupList = new List<CareStatusWidgetItem>();

            // The null-conditional chain skips the entry when the model or the property is
            // missing, or when the property is not marked visible.
            if (CM7StatusModel?.CupsUntilDegrease?.IsVisible == true)
            {
                cupList.Add(new CareStatusWidgetItem(CM7StatusModel.CupsUntilDegrease.Value,
                                                           DegreasingFullCupsLeft,
                                                           CareStatusWidgetType.CupsLeft,
                                                           CM7StatusModel.CupsUntilDegrease.LabelLocalizationKey.Localize(),
                                                           CM7StatusModel.CupsUntilDegrease.LocalizationKey.Localize()));

            }

            if (CM7StatusModel?.CupsUntilDescale?.IsVisible == true)
            {
                // The descaling count is capped at the full-scale value, so 80 shows as 50 while
                // 30 stays 30; the degreasing count above is passed without a cap.
                var cupsUntilDescale = CM7StatusModel.CupsUntilDescale.Value <= DescalingFullCupsLeft
                    ? CM7StatusModel.CupsUntilDescale.Value
                    : (ushort)DescalingFullCupsLeft;

                cupList.Add(new CareStatusWidgetItem(cupsUntilDescale,
                                                           DescalingFullCupsLeft,
                                                           CareStatusWidgetType.CupsLeft,
                                                           CM7StatusModel.CupsUntilDescale.LabelLocalizationKey.Localize(),
                                                           CM7StatusModel.CupsUntilDescale.LocalizationKey.Localize()));

            }

            // The title and widget are added only when at least one counter is visible.
            if (cupList.Any())
            {
                var cupsViewModel = new CareStatusWidgetItemsViewModel(cupList)
                {
                    PrefersFullSpan = !UseColumns
                };

                TryAddCareStatusTitle(items);
                items.Add(cupsViewModel);
            }



        }

        public override void LoadDevice(string identifier)
        {
            base.LoadDevice(identifier);

            // The consumables fetch is queued only when the base class resolved a Device for the
            // identifier.
            if (Device != null)
            {
                Enqueue(WorkItem.UpdateConsumables, UpdateConsumablesAsync);
            }
        }

        /// <summary>
        /// Flattens the per-key product lists into one list in enumeration order, keeps the allowed
        /// access types, stores the result in Consumables and then starts a rebuild so the
        /// consumables section reflects it.
        /// </summary>
        private async Task UpdateConsumablesAsync()
        {
            var newItems = new List<ProductListItem>();

            var connection = CloudDeviceConnectionFactory.GetNewConnection(RestClient, Device);
            var products = await connection.GetAllProductListInformation();

            foreach (var product in products)
            {
                foreach (var productListItem in product.Value)
                {
                    if (AllowedProducts.Contains(productListItem.AccessType))
                    {
                        newItems.Add(productListItem);
                    }
                }
            }

            Consumables = newItems;
            StartDataLoading();
        }

        /// <summary>
        /// Both TabDegreasing and TabBrewAssistantMobileAppArticle map to BrewAssistentApp; any
        /// access type not listed falls back to Generic.
        /// </summary>
        public ProductType ProductTypeForItem(ProductListItem item)
        {
            switch (item.AccessType)
            {
                case ShopProductAccessTypeEnum.TabDegreasing:
                case ShopProductAccessTypeEnum.TabBrewAssistantMobileAppArticle:
                    return ProductType.BrewAssistentApp;

                case ShopProductAccessTypeEnum.TabTfAppScale:
                    return ProductType.ScaleHolder;

                case ShopProductAccessTypeEnum.TabClaringWandMobileApp:
                    return ProductType.Wand;

            }

            return ProductType.Generic;
        }

        /// <summary>
        /// The cartridge card is disposed and cleared before the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            _descalingViewModel?.Dispose();
            _descalingViewModel = null;
            base.Dispose();
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // Returns null; this status tab supplies no program selection view model.
            return null;
        }
	}
}
