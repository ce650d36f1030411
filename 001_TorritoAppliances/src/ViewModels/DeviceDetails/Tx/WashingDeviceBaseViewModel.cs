/*
 * Common base for washing and drying machine detail screens. On top of RemoteStatusDeviceViewModel
 * it adds section headers and field titles, leaving the consumables update to concrete screens.
 * The titles are get-only auto-properties, so each is localized once when the instance is created.
 * The base's label properties, by contrast, localize on every read.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Common.Localization;
using Torrito.Core.Model.Localization;
using Torrito.Core.Model.Devices;
using Torrito.Logging;
using Torrito.Core.Service;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.ObjectModel;
using WashingMachineDeviceModel = Torrito.Core.Model.Devices.WashingMachine;
using DryingMachineDeviceModel = Torrito.Core.Model.Devices.DryingMachine;
using Torrito.Core.Common.ShareProtocolWashingmachine;
using Torrito.Core;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Telemetry;
using Torrito.Core.Model.Extensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.Tx
{
    public abstract class WashingDeviceBaseViewModel: RemoteStatusDeviceViewModel
    {
        public string TemperatureTitle { get; } = "APP__TEMPERATUR".Localize();

        public string SpinSpeedTitle { get; } = "APP__WA_DREHZAHL".Localize();

        public string ModeWashingDryingTitle { get; } = "APP__WASHING_MACHINE_DETAILS_VIEW_OPERATIONAL_MODE_TITLE__INFO".Localize();

        public string DryingLevelTitle { get; } = "APP__TROCKNERTROCKENSTUFE".Localize();

        public string SectionHeaderFurtherOptions { get; } = "APP__EXTRAS".Localize();

        public string TwinDosCapDoseTitle { get; } = "APP__WASCHMITTEL".Localize();

        public string StainLevelTitle { get; } = "APP__WA_VERSCHMUTZUNG".Localize();

        public string SectionHeaderTime { get; } = "APP__DEVICE_START_TITLE".Localize();

        public string EcoStart { get; } = "APP__ECOSTART_TITLE".Localize();

        public string LoadTitle { get; } = "APP__BELADUNG".Localize();

        public string DosageTitle { get; } = "APP__BELADUNG_DOSIERUNG".Localize();

        public string WaterTitle { get; } = "APP__WASSER".Localize();

        public string SectionHeaderFillLevel { get; } = "APP__SETTINGS_FILL_LEVELS__INFO".Localize();

        public string OrderDetergentText { get; } = "APP__SHOP_MVP_FILL_LEVELS_BUTTON_ORDER_PRODUCTS__INFO".Localize();

        /// <summary>
        /// Although public, the constructor can only run as part of building a derived class, since
        /// the type is abstract. It passes its services straight to RemoteStatusDeviceViewModel.
        /// </summary>
        public WashingDeviceBaseViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {
        }
    }
}
