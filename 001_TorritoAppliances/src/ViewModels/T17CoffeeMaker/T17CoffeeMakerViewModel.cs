/*
 * Detail view model for a coffee maker that reads the device's extended details, exposes light
 * state and consumable countdowns as localized texts, and builds care-status widgets.
 * UpdateAppSpecAsync loads the CoffeeMaker details, stores them as the device details and rebuilds
 * VisibleWidgets from them. SwitchLight queues a device write followed by a refresh through the
 * base class's work queue. All readers go through CoffeeMakerDetails, which is null until details
 * of that type are stored.
 */
namespace Torrito.Appliances.ViewModels.T17CoffeeMaker
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Application.Base.Services;
    using Application.Base.ViewModels;
    using Core.Cloud.Interfaces;
    using Core.Model.Devices;
    using DeviceDetails.Tx;
    using Torrito.Appliances.Models.CoffeMaker;
    using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
    using Torrito.Application.Base.StringLocalizationExtensions;
    using Telemetry;

    public class T17CoffeeMakerViewModel : RemoteStatusDeviceViewModel
    {
        public const int FullDaysleft = 3;
        public const int FullCupsLeft = 48;

        /// <summary>
        /// Starts as an empty list, so VisibleWidgets is never null before the first update.
        /// </summary>
        IList<CareStatusWidgetItem> _visibleWidgets = new List<CareStatusWidgetItem>();

        public IList<CareStatusWidgetItem> VisibleWidgets => _visibleWidgets;

        /// <summary>
        /// Reads false until details are loaded, or when the light field has no value.
        /// </summary>
        public bool IsLightOn => CoffeeMakerDetails?.Light?.Value ?? false;

        public int CleaningPowderFillLevel => 0;
        public int DecalcFillLevel => 0;
        public int CleaningTabsFillLevel => 0;

        /// <summary>
        /// Both countdown texts localize the consumable's key with its FactorizedValue as argument.
        /// They fall back to an empty string when the consumable or its key is missing.
        /// </summary>
        public string DecalcMaintenanceTimeLeftText => CoffeeMakerDetails?.Consumables.CupsUntilDescale?.LocalizationKey.Localize(CoffeeMakerDetails?.Consumables.CupsUntilDescale?.FactorizedValue) ?? "";
        public string CleaningTabMaintenanceTimeLeftText => CoffeeMakerDetails?.Consumables.CupsUntilDegrease?.LocalizationKey.Localize(CoffeeMakerDetails?.Consumables.CupsUntilDegrease?.FactorizedValue) ?? "";
        public string LightTitle => "APP__LICHT".Localize();
        public string ConsumablesHeader => "APP__SHOP_CONNECT_TWO_SECTION_HEADER_CONSUMABLES__INFO".Localize();
        public string CleaningPowderTitle => "APP__SHOP_CONNECT_TITLE_CLEANING_POWDER__INFO".Localize();
        public string CleaningPowderMaintenanceUnitText => "APP__COFFEE_MACHINE_DETAILS_VIEW_DAYS_LEFT_UNTIL_CLEANING_MILK_LINES__INFO".Localize();
        public string DecalcTabTitle => "APP__SHOP_CONNECT_TITLE_DECALCIFICATION_TABLETS__INFO".Localize();
        public string DecalcMaintenanceUnitText => "APP__COFFEE_MACHINE_DETAILS_VIEW_CUPS_LEFT_UNTIL_DECALCIFYING__INFO".Localize();
        public string CleaningTabTitle => "APP__SHOP_CONNECT_TITLE_CLEANING_TABLETS__INFO".Localize();
        public string CleaningTabMaintenanceUnitText => "APP__COFFEE_MACHINE_DETAILS_VIEW_CUPS_LEFT_UNTIL_DEGREASING__INFO".Localize();
        public string CareStatusHeader => "%Care status%".Localize();

        /// <summary>
        /// Casts the shared DeviceDetails with as, so details of any other type read as null; the
        /// setter writes back into the same DeviceDetails storage.
        /// </summary>
        public CoffeeMaker CoffeeMakerDetails
        {
            get { return this.DeviceDetails as CoffeeMaker; }
            protected set { this.DeviceDetails = value; }
        }

        public T17CoffeeMakerViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }

        /// <summary>
        /// Only yields; the consumable values shown here arrive with the extended details loaded in
        /// UpdateAppSpecAsync.
        /// </summary>
        protected override async Task UpdateConsumablesAsync()
        {
            await Task.Yield();
        }

        protected override async Task UpdateAppSpecAsync()
        {
            var extendedDetailsAsync = await Connection.GetExtendedDetailsAsync<CoffeeMaker>().ConfigureAwait(false);
            CoffeeMakerDetails = extendedDetailsAsync;

            var visibleWidgets = CreateWidgets();
            _visibleWidgets = visibleWidgets;
            // The list reference is replaced rather than the old list being modified, and raising
            // VisibleWidgets lets bound views pick up the new set as a whole.
            OnPropertyChanged(nameof(VisibleWidgets));
        }

        private IList<CareStatusWidgetItem> CreateWidgets()
        {
            var careStatusWidgetViewModels = new List<CareStatusWidgetItem>();

            // A widget is added only when its consumable exists and IsVisible is exactly true; a
            // null or false flag skips it. The degrease widget always comes before the descale
            // widget.
            if (CoffeeMakerDetails?.Consumables.CupsUntilDegrease?.IsVisible == true)
            {
                // Each widget gets the current cup count with FullCupsLeft (48) as the full value,
                // for example a count of 24 against 48, plus the localized label and text.
                careStatusWidgetViewModels
                    .Add(new CareStatusWidgetItem(
                        CoffeeMakerDetails.Consumables.CupsUntilDegrease.Value,
                        FullCupsLeft,
                        CareStatusWidgetType.CupsLeft,
                        CoffeeMakerDetails.Consumables.CupsUntilDegrease.LabelLocalizationKey.Localize(),
                        CoffeeMakerDetails.Consumables.CupsUntilDegrease.LocalizationKey.Localize()
                    ));
            }

            if (CoffeeMakerDetails?.Consumables.CupsUntilDescale?.IsVisible == true)
            {
                careStatusWidgetViewModels
                    .Add(new CareStatusWidgetItem(
                        CoffeeMakerDetails.Consumables.CupsUntilDescale.Value,
                        FullCupsLeft,
                        CareStatusWidgetType.CupsLeft,
                        CoffeeMakerDetails.Consumables.CupsUntilDescale.LabelLocalizationKey.Localize(),
                        CoffeeMakerDetails.Consumables.CupsUntilDescale.LocalizationKey.Localize()
                    ));
            }

            return careStatusWidgetViewModels;
        }

        /// <summary>
        /// The write is queued before the UpdateAppSpec refresh, so the refresh comes after the new
        /// light state has been sent. Both items go through the base class's queue.
        /// </summary>
        public virtual void SwitchLight(bool enabled)
        {
            Enqueue(WorkItem.WriteToDevice, async () =>
            {
                await Connection.WriteAppSpecRequestAsync(CoffeeMakerDetails.Light.RestActions, enabled);
            }, true);
            Enqueue(WorkItem.UpdateAppSpec, this.ForceDeviceUpdateAsync, true);
            // The Device change is raised right after queuing, without waiting for either queued
            // item to finish.
            this.OnPropertyChanged(nameof(Device));
        }
    }
}
