/*
 * Abstract base for screens that list appliances: it holds an observable collection of appliance
 * rows, created empty at construction, which subclasses fill and bound views observe for changes.
 */
using System.Collections.ObjectModel;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Settings.ViewModels.Base
{
  public abstract class ApplianceListBaseViewModel : ViewModelBase
  {
    public ObservableCollection<ApplianceItemBaseViewModel> Devices { get; private set; } = new ObservableCollection<ApplianceItemBaseViewModel>();

    protected ApplianceListBaseViewModel(IMainThreadDispatcher mainThreadDispatcher) : base(mainThreadDispatcher)
    {
    }
  }
}
