/*
 * Subclasses the dishwasher tab view model without adding or overriding any member. The
 * constructor only forwards its five dependencies, in the same order, to the base constructor, so
 * all behavior comes from the base class.
 */
namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
  using Torrito.Application.Base.Services;
  using Torrito.Appliances.Models;
  using Torrito.Core.Cloud.Interfaces;
  using Torrito.Core.Model.Model;
  using Torrito.Core.Appliances;
  using Torrito.Telemetry;

  public class G7000DishwasherDemoViewModel : G7000DishwasherTabViewModel
  {
    public G7000DishwasherDemoViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService)
        : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService)
    {
    }
  }
}
