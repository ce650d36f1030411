/*
 * Shows a dishwasher's consumable levels (tabs, salt, rinse aid and power disc) on the status tab.
 * Each level is read from the device's product list by access type and falls back to 0 when the
 * device, the list or the entry is missing. When the device updates, two work items are queued:
 * one refreshes the product list and one runs ConsumablesDelegate, which recomputes the visible
 * consumable fields. Setting TabCount sends the value to the appliance connection and then queues
 * a product-list refresh, because the getter reads the product list and not a stored field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs
{
	public class G7000StatusViewModel : BaseDeviceDetailsViewModel, ITabViewModel, ITabCountSelectable
	{
		readonly IDeviceRepository _deviceRepository;
		readonly IRestClient _restClient;

		int _tabCount;
		int _saltLevel;
		int _rinseAidLevel;
		bool _isTabSelected;
		IList<BaseMessageViewModel> _messages;

		/// <summary>
		/// Resolved through the base class and may be null, which UpdateFieldVisibilities checks
		/// before using it.
		/// </summary>
		internal G7000StatusModel G7000StatusModel => GetApplianceModel<G7000StatusModel>();
		internal override ApplianceModel ApplianceModel => G7000StatusModel;

		internal override void RegisterApplianceObserver()
		{
			RegisterApplianceObserver<G7000StatusModel>();
		}

		/// <summary>
		/// Scales the power disc percentage into cleanings: a level of 100 gives 20 cleanings.
		/// </summary>
		int _maxPowerDiscCleaningCounts = 20;

		public G7000StatusViewModel(
			IMainThreadDispatcher mainThreadDispatcher,
			IDeviceRepository deviceRepository,
			IRestClient restClient,
			IAppliancesConnections appliancesConnections,
			ITelemetryService telemetryService)
			: base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, false)
		{
			_deviceRepository = deviceRepository ?? throw new ArgumentNullException("deviceRepository");
			_restClient = restClient ?? throw new ArgumentNullException("restClient");
			Messages = new List<BaseMessageViewModel>();

			// The lambda contains no await, so it recomputes field visibility synchronously
			// whenever the UpdateConsumables work item runs it.
			ConsumablesDelegate = new Func<Task>(async () =>
			{
				UpdateFieldVisibilities();
			});
		}

		public string TabTitle => "APP__MOBILE_CONTROL_TAB_STATUS__INFO".Localize();
		public string FillLevelsHeader => "APP__SHOP_MVP_FILL_LEVELS_NAV_TITLE_LABEL__INFO".Localize();
		public string TabsTitle => "APP__SHOP_MVP_APPLIANCE_DETAIL_TABS__INFO".Localize();
		public string PowerDiscTitle => "APP__STOCK_LABEL_CONSUMABLE_POWERDISK__INFO".Localize();
		public string RinseAidTitle => "APP__SHOP_MVP_FILL_LEVELS_RINSEAID__INFO".Localize();
		public string SaltTitle => "APP__SHOP_MVP_APPLIANCE_DETAIL_SALT__INFO".Localize();
		public string DetergentTitle => "APP__SHOP_DISHWASHER_DETERGENT__INFO".Localize();

		/// <summary>
		/// Only a count of exactly 1 gets the singular label, so a count of 0 also uses the plural
		/// text.
		/// </summary>
		public string PowerDiscAdditionalText =>
			PowerDiscCleaningCount == 1 ?
				"APP_STOCK_COUNTER_CLEANINGS_LEFT_TEXT_SINGULAR_INFO".Localize() :
				"APP_STOCK_COUNTER_CLEANING_LEFT_TEXT_PLURAL_INFO".Localize();

		public string PowerDiscLevelText =>
			PowerDiscCleaningCount == 1 ?
				string.Format("APP__STOCK_COUNTER_CLEANING_LEFT__INFO".Localize(), PowerDiscCleaningCount) :
				string.Format("APP__STOCK_COUNTER_CLEANINGS_LEFT__INFO".Localize(), PowerDiscCleaningCount);

		public System.Windows.Input.ICommand TabSelectedCommand { get; set; }

		public bool? HasTabConsumable { get; set; }

		public Func<Task> ConsumablesDelegate { get; set; }

		public IList<BaseMessageViewModel> Messages
		{
			get => _messages;
			set => SetProperty(ref _messages, value);
		}

		public bool IsTabSelected
		{
			get => _isTabSelected;
			set => SetProperty(ref _isTabSelected, value);
		}

		public int TabCount
		{
			get => (int)(Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherTabsHome)?.Level ?? 0);

			// The setter starts SelectTabCount without awaiting it, so its result and any delay
			// are not seen by whoever assigns the value.
			set => SelectTabCount(value);
		}

		public int SaltLevel
		{
			get => Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherSaltHome)?.Level.RoundUpToDecimal() ?? 0;
		}

		public int RinseAidLevel
		{
			get => Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherRinseAidHome)?.Level.RoundUpToDecimal() ?? 0;
		}

		/// <summary>
		/// Multiplies before dividing so integer division keeps precision: a level of 37 gives 20 *
		/// 37 = 740, and 740 / 100 = 7 cleanings.
		/// </summary>
		public int PowerDiscCleaningCount => (_maxPowerDiscCleaningCounts * PowerDiscLevelPercent / 100);

		public int PowerDiscLevelPercent
		{
			get => (int)(Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishWasherPowerDisc)?.Level ?? 0);
		}

		public async Task<bool> SelectTabCount(int newTabCount)
		{
			try
			{
				await Connection.SetTabCount(newTabCount);

				// The refresh is queued only after SetTabCount completes without throwing. The
				// getter then shows the count reported back in the product list.
				Enqueue(WorkItem.UpdateProductList, UpdateProductListAsync, false);
			}
			catch (Exception e)
			{
				// On failure nothing is queued and the caller gets false, so the displayed count
				// stays at the last product-list value.
				LogService.Instance.Log("G7000statusViewModel", "Tabcount could not be set " + e.Message);
				return false;
			}

			return true;
		}

		public string GetLocalizedFillLevel(int level)
		{
			// Appends a percent sign without localizing anything, so 40 becomes "40%".
			return level + "%";
		}

		public override void UpdateFieldVisibilities()
		{
			if (G7000StatusModel == null)
			{
				return;
			}

			// Starts from the fields the appliance model reports and adds each consumable field
			// whose product is present in the product list.
			var fieldList = G7000StatusModel.GetVisibleFields();

			if (Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherRinseAidHome) != null)
			{
				fieldList.Add(Field.ConsumablesRinseAid);
			}

			if (Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherSaltHome) != null)
			{
				fieldList.Add(Field.ConsumablesSalt);
			}

			if (Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishwasherTabsHome) != null)
			{
				fieldList.Add(Field.ConsumablesTabs);
			}

			// Power disc works the other way round: it is never added here, only removed when no
			// matching product exists. It therefore appears only if the model already listed it.
			if (Device?.ProductList?.FirstOrDefault(item => item.AccessType == ShopProductAccessTypeEnum.DishWasherPowerDisc) == null)
			{
				fieldList.Remove(Field.ConsumablesPowerDisc);
			}

			VisibleFields = fieldList;
		}

		public override void DeviceDidUpdate(bool forceShowLoadingIndicator = false)
		{
			base.DeviceDidUpdate(forceShowLoadingIndicator);

			// The product-list refresh is queued before the consumables item, which reads that
			// list to decide visibility.
			Enqueue(WorkItem.UpdateProductList, UpdateProductListAsync, false);
			Enqueue(WorkItem.UpdateConsumables, ConsumablesDelegate, false);
		}

		public override void ResetDevice()
		{
			// Treats a reset as a full update that forces the loading indicator to show.
			DeviceDidUpdate(true);
		}
	}
}
