/*
 * Abstract base for one appliance row in a list, exposing the device and its fabrication number,
 * hostname, host type and type text as virtual read-only properties for subclasses to override;
 * any not overridden stay null or default.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Enums;

namespace Torrito.Settings.ViewModels.Base
{
  public abstract class ApplianceItemBaseViewModel : ViewModelBase
  {
    public virtual Device MyAppliance { get; }

    public virtual string FabricationNumber { get; }

    public virtual string Hostname { get; }

    public virtual HostTypeEnum HostType { get; }

    public virtual string DeviceTypeText { get; }

    protected ApplianceItemBaseViewModel(IMainThreadDispatcher mainThreadDispatcher) : base(mainThreadDispatcher)
    {
    }
  }
}
