/*
 * Connects the warming drawer appliance to the shared mobile-control base view model. The
 * constructor forwards the injected repository, REST client and toast service to the base, along
 * with the dispatcher, appliance connections and telemetry service from the global app context.
 * The appliance model and the observer registration are both resolved for the WarmingDrawerModel
 * type.
 */
using System.Runtime.Versioning;

using Torrito.Application.Base;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T25WarmingDrawer;
using Torrito.Core.Appliances.Model.Devices;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Appliances.Extensions;

namespace Torrito.Appliances.ViewModels.T25WarmingDrawer
{
    public sealed class WarmingDrawerViewModel : BaseMobileControlDeviceViewModel
    {
        public WarmingDrawerViewModel(
            IDeviceRepository deviceRepository,
            IRestClient restClient,
            IToastService toastService) : base(
                GlobalAppContext.Instance.MainThreadDispatcher,
                deviceRepository,
                restClient,
                GlobalAppContext.Instance.AppliancesConnections,
                GlobalAppContext.Instance.TelemetryService, toastService)
        {
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // A null result means this view model exposes no program selection list.
            return null;
        }

        /// <summary>
        /// The base class reads its appliance model here; it is fetched again through
        /// GetApplianceModel on each access rather than cached.
        /// </summary>
        internal override ApplianceModel ApplianceModel => WarmingDrawerModel;

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<WarmingDrawerModel>();
        }

        public ApplianceModel WarmingDrawerModel => GetApplianceModel<WarmingDrawerModel>();
    }
}
